using System;

/// <summary>
/// Delegate types the device library calls back through. Global, because PrinterApi and
/// BarcodeScannerAPI both name it without a using.
/// </summary>
internal static class Callbacks
{
    /// <summary>
    /// Called with a pointer to a Layouts.DataBlock for each scan; it must return zero.
    /// </summary>
    public delegate int DataCallback(IntPtr lparam);
}
