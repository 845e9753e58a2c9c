/*
 * Checks that scans written as lines to the port file reach BarcodeDataCallback in order and stop
 * after CancelBarcodeDataBack, and that the callback calls fail with the expected codes.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Text;
using ALVIRIO.SDK.PrinterDevice;
using Xunit;

namespace SPSWL_Cls.Tests
{
    /// <summary>
    /// Receiving scans through BarcodeScannerAPI on the stand-in, which reads each line of the
    /// port file as one scan.
    /// </summary>
    public class BarcodeScannerTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets its own scanner and its
        /// own empty temp file as port.
        /// </summary>
        private readonly BarcodeScannerAPI scanner = new BarcodeScannerAPI();
        private readonly string port = Path.GetTempFileName();

        [Fact]
        public void ScansArriveInOrderUntilCancelled()
        {
            BlockingCollection<BarcodeData> scans = new BlockingCollection<BarcodeData>();
            // The CRLF ending is stripped as well as the LF, so ABC-123 arrives with length 7.
            File.WriteAllText(port, "4901234567894\nABC-123\r\n");
            scanner.OpenMonPrinter(OpenType.TYPE_BARCODE_SCANNER, port);
            scanner.BarcodeDataCallback += scans.Add;
            Assert.Equal(ErrorCode.SUCCESS, scanner.SetBarcodeDataBack());
            // This line is written after SetBarcodeDataBack and is still expected, so new lines
            // are read while the callback is set.
            File.AppendAllText(port, "LATE\n");
            foreach (string code in new[] { "4901234567894", "ABC-123", "LATE" })
            {
                Assert.True(scans.TryTake(out BarcodeData scan, TimeSpan.FromSeconds(10)));
                Assert.Equal(code.Length, scan.length);
                Assert.Equal(code, Encoding.ASCII.GetString(scan.data));
            }
            Assert.Equal(ErrorCode.SUCCESS, scanner.CancelBarcodeDataBack());
            File.AppendAllText(port, "AFTER\n");
            // After cancelling, a line written to the port must produce no scan within 300 ms.
            Assert.False(scans.TryTake(out _, TimeSpan.FromMilliseconds(300)));
            Assert.Equal(ErrorCode.SUCCESS, scanner.CloseMonPrinter());
        }

        [Fact]
        public void ErrorPaths()
        {
            scanner.OpenMonPrinter(OpenType.TYPE_BARCODE_SCANNER, port);
            // With no handler on BarcodeDataCallback the call is rejected with ERR_PARAM, which
            // LastError then holds.
            Assert.Equal(ErrorCode.ERR_PARAM, scanner.SetBarcodeDataBack());
            Assert.Equal(ErrorCode.ERR_PARAM, scanner.LastError);
            Assert.Equal(ErrorCode.ERR_WITHOUT_CB, scanner.CancelBarcodeDataBack());
            scanner.BarcodeDataCallback += data => { };
            // With the port file gone, setting the callback fails with ERR_OFFLINE.
            File.Delete(port);
            Assert.Equal(ErrorCode.ERR_OFFLINE, scanner.SetBarcodeDataBack());
        }
    }
}
