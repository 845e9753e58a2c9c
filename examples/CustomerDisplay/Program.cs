using System;
using System.Text;
using ALVIRIO.SDK.PrinterDevice;

namespace CustomerDisplay
{
    /// <summary>
    /// Shows each barcode scan on the customer display, as a point of sale uses the SDK.
    /// Arguments: the display's port, the scanner's port and a template file. Enter ends it.
    /// </summary>
    public static class Program
    {
        private static DisplayAPI display = new DisplayAPI();
        private static BarcodeScannerAPI scanner = new BarcodeScannerAPI();

        public static void Main(string[] args)
        {
            if (args.Length != 3)
            {
                Console.Error.WriteLine("usage: CustomerDisplay <display port> <scanner port> <template file>");
                Environment.Exit(2);
            }
            Check("OpenMonPrinter", display.OpenMonPrinter(OpenType.TYPE_DISPLAY, args[0]));
            Check("RegisterTemplate", display.RegisterTemplate(1, "Scan", args[2]));
            Check("OpenMonPrinter", scanner.OpenMonPrinter(OpenType.TYPE_BARCODE_SCANNER, args[1]));
            scanner.BarcodeDataCallback += Show;
            Check("SetBarcodeDataBack", scanner.SetBarcodeDataBack());
            Console.WriteLine("Showing each scan on the display; press Enter to end.");
            Console.ReadLine();
            Check("CancelBarcodeDataBack", scanner.CancelBarcodeDataBack());
            Check("CloseMonPrinter", scanner.CloseMonPrinter());
            Check("CloseMonPrinter", display.CloseMonPrinter());
        }

        /// <summary>
        /// Puts the scanned code on the template's text object 1 and shows it.
        /// </summary>
        private static void Show(BarcodeData barcodeData)
        {
            Check("SelectTemplate", display.SelectTemplate(1, 0));
            Check("SelectTemplateTextObject", display.SelectTemplateTextObject(1));
            Check("SetTemplateTextData", display.SetTemplateTextData(Encoding.ASCII.GetString(barcodeData.data)));
            Check("ShowTemplate", display.ShowTemplate(0));
        }

        /// <summary>
        /// A call that fails prints its ErrorCode and stops the program with a non-zero code.
        /// </summary>
        private static void Check(string call, ErrorCode ret)
        {
            if (ret != ErrorCode.SUCCESS)
            {
                Console.Error.WriteLine("{0} failed: {1}", call, ret);
                Environment.Exit(1);
            }
        }
    }
}
