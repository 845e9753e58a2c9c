/*
 * Carries one scanned barcode: its byte count, its copied bytes and the native flags value.
 */
namespace ALVIRIO.SDK.PrinterDevice
{
    public class BarcodeData
    {
        public int length = 0;
        public byte[] data = null;
        public uint reserved = 0;
    }
}
