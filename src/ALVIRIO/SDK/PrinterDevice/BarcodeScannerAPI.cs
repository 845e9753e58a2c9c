using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace ALVIRIO.SDK.PrinterDevice
{
    /// <summary>
    /// This class's public methods are User API for Barcode Scanner.
    /// </summary>
    public class BarcodeScannerAPI
    {
        #region Instance Variables and Constructors

        /// <summary>
        /// This is a constructor of BarcodeScannerAPI
        /// </summary>
        public BarcodeScannerAPI()
        {
            // Create status class to manage error code
            statusApi = new StatusAPI();

            // Initialize dataCallback
            dataCallback = new Callbacks.DataCallback(OnBarcodeData);
            // Starts true so the first callback that arrives with no subscriber writes one
            // warning.
            reportMissingHandler = true;
        }
        private StatusAPI statusApi;
        /// <summary>
        /// Held in a field so the native side never calls into a delegate the garbage collector has
        /// collected; it must live as long as the registration.
        /// </summary>
        private Callbacks.DataCallback dataCallback;

        /// <summary>
        /// Multicast delegate behind BarcodeDataCallback; add and remove are synchronized on the
        /// instance.
        /// </summary>
        private BarcodeDataCallbackHandler barcodeDataHandlers;

        /// <summary>
        /// Stops the missing-handler warning from repeating on every scan; it is set again once a
        /// handler shows up.
        /// </summary>
        private bool reportMissingHandler;        
        #endregion

        #region Callback

        public delegate void BarcodeDataCallbackHandler(BarcodeData barcodeData);

        public event BarcodeDataCallbackHandler BarcodeDataCallback
        {
            // Synchronized locks this instance, so a subscribe or unsubscribe cannot interleave
            // with another one.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                barcodeDataHandlers += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                barcodeDataHandlers -= value;
            }
        }
        #endregion

        #region API METHODS

        /// <summary>
        /// This is a public method to read status code from Barcode Scanner.
        /// </summary>
        /// <returns></returns>
        public bool IsValid
        {
            get
            {
                return statusApi.IsValid;
            }
        }

        /// <summary>
        /// This is a public method to read status code from Barcode Scanner.
        /// </summary>
        /// <returns></returns>
        public ErrorCode LastError
        {
            get { return statusApi.LastError; }
        }

        /// <summary>
        /// This is a public method to open port.
        /// </summary>
        /// <param name="type">Specify Barcode Scanner's type.</param>
        /// <param name="name">Specify Port name.</param>
        /// <returns>ErrorCode</returns>
        public ErrorCode OpenMonPrinter(OpenType type, string name)
        {
            // Stays ERR_ABORT unless the branch below assigns a result.
            ErrorCode rc = ErrorCode.ERR_ABORT;
            // API check
            if (OpenType.TYPE_BARCODE_SCANNER == type)
            {
                // Only the barcode scanner type reaches the device; any other type gives ERR_TYPE
                // without touching the port.
                rc = statusApi.OpenMonPrinter(type, name);
            }
            else
            {
                // Error : Parameter
                rc = ErrorCode.ERR_TYPE;
            }

            // Return error code.
            return rc;
        }

        /// <summary>
        /// This is a public method to close port.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public ErrorCode CloseMonPrinter()
        {
            // API check
            ErrorCode rc = statusApi.CloseMonPrinter();

            // Return error code.
            return rc;
        }

        /// <summary>
        /// This is a public method to set barcode read event.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public ErrorCode SetBarcodeDataBack()
        {
            statusApi.TraceStart("");

            // Local Area
            ErrorCode rc = ErrorCode.ERR_ABORT;

            // API check
            if (barcodeDataHandlers != null)
            {
                if (dataCallback != null)
                {
                    try
                    {
                        statusApi.TraceCall("SetBarcodeDataBack({0})", statusApi.Handle);

                        // Call method in the Device Control Library
                        rc = (ErrorCode)PrinterInterop.PrinterApi.SetBarcodeDataBackFunction(statusApi.Handle, dataCallback);
                    }
                    catch (Exception e)
                    {
                        // Exception
                        statusApi.TraceError("SCatch:{0}", e.ToString());

                        rc = ErrorCode.ERR_ABORT;
                    }
                }
                else
                {
                    // Error : Excetion
                    statusApi.TraceError("Barcode Scanner Data Read Method is Invalid.");
                }

                // ERR_ABORT is skipped here because it comes from an exception that has already
                // been traced.
                if ((rc != ErrorCode.SUCCESS) && (rc != ErrorCode.ERR_ABORT))
                {
                    // Error : API Error
                    statusApi.TraceError("ErrorCode[0x{0:X}]", rc);
                }
            }
            else
            {
                statusApi.TraceError("Callback Method is invalid.");

                // Error : Parameter
                rc = ErrorCode.ERR_PARAM;
            }

            // LastErrorCode changes only on failure, so a success keeps the earlier error visible.
            if (rc != ErrorCode.SUCCESS)
            {
                statusApi.LastErrorCode = rc;
            }

            statusApi.TraceEnd("return {0}", rc);

            // Return error code.
            return rc;
        }
        
        /// <summary>
        /// This is a public method to delete barcode read event.
        /// </summary>
        /// <returns>ErrorCode</returns>
        public ErrorCode CancelBarcodeDataBack()
        {
            statusApi.TraceStart("");
            // Local Area
            ErrorCode rc = ErrorCode.ERR_ABORT;

            try
            {
                statusApi.TraceCall("CancelBarcodeDataBack({0})", statusApi.Handle);

                // Call method in the Device Control Library
                rc = (ErrorCode)PrinterInterop.PrinterApi.CancelBarcodeDataBack(statusApi.Handle);
            }
            catch (Exception e)
            {
                // Exception
                statusApi.TraceError("SCatch:{0}", e.ToString());

                rc = ErrorCode.ERR_ABORT;
            }

            // ERR_ABORT is skipped here because it comes from an exception that has already been
            // traced.
            if ((rc != ErrorCode.SUCCESS) && (rc != ErrorCode.ERR_ABORT))
            {
                // Error : API Error
                statusApi.TraceError("ErrorCode[0x{0:X}]", rc);
            }

            // LastErrorCode changes only on failure, so a success keeps the earlier error visible.
            if (rc != ErrorCode.SUCCESS)
            {
                statusApi.LastErrorCode = rc;
            }

            statusApi.TraceEnd("return {0}", rc);

            // Return error code.
            return rc;
        }
        #endregion

        #region CALLBACK

        /// <summary>
        /// Runs on the thread the native library calls from, not always the caller's thread; always
        /// returns 0.
        /// </summary>
        private int OnBarcodeData(IntPtr lparam)
        {
            // Reads the field once without locking it, so a subscriber removed at the same moment
            // may still receive this scan.
            BarcodeDataCallbackHandler handlers = barcodeDataHandlers;
            if(handlers != null)
            {
                if(reportMissingHandler == false)
                {
                    reportMissingHandler = true;
                }

                // The native buffer is valid only during this call, so it is copied into a managed
                // array before handlers run.
                Layouts.DataBlock param = (Layouts.DataBlock)Marshal.PtrToStructure(lparam, typeof(Layouts.DataBlock));
                byte[] buffer;

                // A size of zero or below gives an empty array rather than a copy; for example,
                // size 12 copies 12 bytes from param.Handle.
                if(param.Size > 0)
                {
                    buffer = new byte[param.Size];
                    Marshal.Copy(param.Handle, buffer, 0, param.Size);
                }
                else
                {
                    buffer = new byte[0];
                }

                // Any exception a handler throws goes back across the native boundary.
                handlers(new BarcodeData() { length = param.Size, data = buffer, reserved = param.Flags });
            }
            else
            {
                if(reportMissingHandler == true)
                {
                    statusApi.TraceWarning(
                        "Barcode Scanner Read Data Method is Unregisterd."
                    );
                    reportMissingHandler = false;
                }
            }

            return 0;
        }

        #endregion
    }
}
