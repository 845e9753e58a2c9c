/*
 * Checks the calls every device type shares: opening with the right and the wrong OpenType,
 * closing, locking and DirectIOEx, each with its success and error codes.
 */
using System.IO;
using ALVIRIO.SDK.PrinterDevice;
using Xunit;

namespace SPSWL_Cls.Tests
{
    /// <summary>
    /// Opening, closing, locking and DirectIOEx, through DisplayAPI and BarcodeScannerAPI on the
    /// stand-in for the device library.
    /// </summary>
    public class DeviceTests
    {
        [Fact]
        public void OpeningAndClosingTheDisplay()
        {
            DisplayAPI display = new DisplayAPI();
            // Opening a display with the scanner type fails with ERR_TYPE and keeps no handle, so
            // IsValid stays false.
            Assert.Equal(ErrorCode.ERR_TYPE, display.OpenMonPrinter(OpenType.TYPE_BARCODE_SCANNER, Path.GetTempFileName()));
            Assert.False(display.IsValid);
            Assert.Equal(ErrorCode.SUCCESS, display.OpenMonPrinter(OpenType.TYPE_DISPLAY, Path.GetTempFileName()));
            Assert.True(display.IsValid);
            Assert.Equal(ErrorCode.SUCCESS, display.CloseMonPrinter());
            Assert.False(display.IsValid);
            // Closing set the handle back to 0, so a later call on it fails with ERR_HANDLE.
            Assert.Equal(ErrorCode.ERR_HANDLE, display.LockPrinter(0));
            Assert.Equal(ErrorCode.ERR_HANDLE, display.LastError);
        }

        [Fact]
        public void OpeningAndClosingTheScanner()
        {
            BarcodeScannerAPI scanner = new BarcodeScannerAPI();
            Assert.Equal(ErrorCode.ERR_TYPE, scanner.OpenMonPrinter(OpenType.TYPE_DISPLAY, Path.GetTempFileName()));
            Assert.Equal(ErrorCode.SUCCESS, scanner.OpenMonPrinter(OpenType.TYPE_BARCODE_SCANNER, Path.GetTempFileName()));
            Assert.True(scanner.IsValid);
            Assert.Equal(ErrorCode.SUCCESS, scanner.CloseMonPrinter());
            Assert.False(scanner.IsValid);
            // A second close finds handle 0 and fails with ERR_HANDLE.
            Assert.Equal(ErrorCode.ERR_HANDLE, scanner.CloseMonPrinter());
            Assert.Equal(ErrorCode.ERR_HANDLE, scanner.LastError);
        }

        [Fact]
        public void LockingAndUnlocking()
        {
            DisplayAPI display = new DisplayAPI();
            display.OpenMonPrinter(OpenType.TYPE_DISPLAY, Path.GetTempFileName());
            Assert.Equal(ErrorCode.SUCCESS, display.LockPrinter(1000));
            // Locking twice on the same handle fails with ERR_LOCKED, and unlocking twice fails
            // with ERR_UNLOCKED.
            Assert.Equal(ErrorCode.ERR_LOCKED, display.LockPrinter(1000));
            Assert.Equal(ErrorCode.SUCCESS, display.UnlockPrinter());
            Assert.Equal(ErrorCode.ERR_UNLOCKED, display.UnlockPrinter());
            display.CloseMonPrinter();
        }

        [Fact]
        public void DirectIOExSendsAndReadsTheReply()
        {
            DisplayAPI display = new DisplayAPI();
            display.OpenMonPrinter(OpenType.TYPE_DISPLAY, Path.GetTempFileName());
            byte[] data = new byte[16];
            // The reply echoes the three command bytes, so the 16-byte buffer is cut to the 3
            // bytes the native side reports.
            Assert.Equal(ErrorCode.SUCCESS, display.DirectIOEx(new byte[] { 0x1B, 0x40, 0x0A }, ref data, 1000, true, 0));
            Assert.Equal(new byte[] { 0x1B, 0x40, 0x0A }, data);
            // The overload with an out string returns the reply as text; here four bytes give the
            // four characters A__B.
            Assert.Equal(ErrorCode.SUCCESS, display.DirectIOEx(new byte[] { 0x41, 0x10, 0x32, 0x42 }, out string text, 1000, 0));
            Assert.Equal("A__B", text);
            // The two-argument overload sends without reading a reply.
            Assert.Equal(ErrorCode.SUCCESS, display.DirectIOEx(new byte[] { 0x1B, 0x40 }, 1000));
            display.CloseMonPrinter();
        }
    }
}
