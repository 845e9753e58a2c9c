using System;
using System.Runtime.InteropServices;

/// <summary>
/// Native structures the device library hands over. Global, because BarcodeScannerAPI names it
/// without a using.
/// </summary>
internal static class Layouts
{
    /// <summary>
    /// One block of data: Size bytes at Handle, which stay valid only during the callback.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct DataBlock
    {
        public int Size;
        public IntPtr Handle;
        public uint Flags;
    }
}
