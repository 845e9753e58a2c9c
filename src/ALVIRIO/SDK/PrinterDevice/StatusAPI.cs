using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using PrinterInterop;

namespace ALVIRIO.SDK.PrinterDevice
{
    /// <summary>
    /// Holds one port's printer handle and last error, writes the log, and makes the calls every
    /// device type shares: opening, closing, locking and DirectIOEx. DisplayAPI and
    /// BarcodeScannerAPI each own one.
    /// </summary>
    internal class StatusAPI
    {
        /// <summary>
        /// The last handle given out. Shared by all instances, so no two open ports share one.
        /// </summary>
        private static int _handleCounter;

        /// <summary>
        /// The handle passed to every native call; 0 while no port is open.
        /// </summary>
        internal int _printerHandle;

        /// <summary>
        /// The most recent non-success code. A later success does not reset it.
        /// </summary>
        internal ErrorCode _lastError;

        public int Handle
        {
            get
            {
                return _printerHandle;
            }
            set
            {
                _printerHandle = value;
            }
        }

        public ErrorCode LastErrorCode
        {
            get
            {
                return _lastError;
            }
            set
            {
                _lastError = value;
            }
        }

        public bool IsValid
        {
            get
            {
                return _printerHandle != 0;
            }
        }

        public ErrorCode LastError
        {
            get
            {
                return _lastError;
            }
        }

        /// <summary>
        /// Each log call writes one line through System.Diagnostics.Trace, marked with its kind.
        /// </summary>
        private static void WriteLine(string kind, string format, object[] args)
        {
            Trace.WriteLine(String.Format(format, args), kind);
        }

        public void WriteLog(string format, params object[] args)
        {
            WriteLine("Call", format, args);
        }

        public void WriteDebugLog(string format, params object[] args)
        {
            WriteLine("Debug", format, args);
        }

        public void WriteErrorLog(string format, params object[] args)
        {
            WriteLine("Error", format, args);
        }

        public void WriteResultLog(string format, params object[] args)
        {
            WriteLine("Result", format, args);
        }

        public void TraceStart(string format, params object[] args)
        {
            WriteLine("Start", format, args);
        }

        public void TraceCall(string format, params object[] args)
        {
            WriteLine("Call", format, args);
        }

        public void TraceError(string format, params object[] args)
        {
            WriteLine("Error", format, args);
        }

        public void TraceWarning(string format, params object[] args)
        {
            WriteLine("Warning", format, args);
        }

        public void TraceEnd(string format, params object[] args)
        {
            WriteLine("Result", format, args);
        }

        /// <summary>
        /// Opens the port name with a new handle, which is kept only on success. The type is
        /// checked by the caller.
        /// </summary>
        public ErrorCode OpenMonPrinter(OpenType type, String name)
        {
            WriteLog("OpenMonPrinter(OpenType type={0}, string name={1})", type, name);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            int handle = Interlocked.Increment(ref _handleCounter);
            try
            {
                WriteDebugLog("OpenMonPrinterW(printer_handle:{0}, name:{1}) start.", handle, name);
                ret = (ErrorCode)PrinterApi.OpenMonPrinterW(handle, name);
                if (ret == ErrorCode.ERR_SUCCESS)
                {
                    _printerHandle = handle;
                }
            }
            catch (Exception e)
            {
                WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _lastError = ret;
            }
            WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Closes the port; on success the handle goes back to 0 and IsValid turns false.
        /// </summary>
        public ErrorCode CloseMonPrinter()
        {
            WriteLog("CloseMonPrinter()");
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                WriteDebugLog("CloseMonPrinter(printer_handle:{0}) start.", _printerHandle);
                ret = (ErrorCode)PrinterApi.CloseMonPrinter(_printerHandle);
                if (ret == ErrorCode.ERR_SUCCESS)
                {
                    _printerHandle = 0;
                }
            }
            catch (Exception e)
            {
                WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _lastError = ret;
            }
            WriteResultLog("return {0}", ret);
            return ret;
        }

        public ErrorCode LockPrinter(Int32 timeout)
        {
            WriteLog("LockPrinter(Int32 timeout={0})", timeout);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                WriteDebugLog("LockPrinter(printer_handle:{0}, timeout:{1}) start.", _printerHandle, timeout);
                ret = (ErrorCode)PrinterApi.LockPrinter(_printerHandle, (uint)timeout);
            }
            catch (Exception e)
            {
                WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _lastError = ret;
            }
            WriteResultLog("return {0}", ret);
            return ret;
        }

        public ErrorCode UnlockPrinter()
        {
            WriteLog("UnlockPrinter()");
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                WriteDebugLog("UnlockPrinter(printer_handle:{0}) start.", _printerHandle);
                ret = (ErrorCode)PrinterApi.UnlockPrinter(_printerHandle);
            }
            catch (Exception e)
            {
                WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _lastError = ret;
            }
            WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Sends cmd and, with readFlag, reads the reply into data. Both arrays stay pinned for
        /// the call. The native side writes the count it received back into the send length;
        /// after a successful read, data is cut to that count.
        /// </summary>
        public ErrorCode DirectIOEx(byte[] cmd, ref byte[] data, int timeout, bool readFlag, byte option)
        {
            WriteLog("DirectIOEx(byte[] cmd:size={0}, byte[] data:size={1}, int timeout={2}, bool readFlag={3}, byte option={4})", cmd != null ? cmd.Length : 0, data != null ? data.Length : 0, timeout, readFlag, option);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            uint length = cmd != null ? (uint)cmd.Length : 0;
            uint readSize = data != null ? (uint)data.Length : 0;
            // Both pins are taken before the try, so the finally always has handles to release.
            GCHandle cmdHandle = GCHandle.Alloc(cmd, GCHandleType.Pinned);
            GCHandle dataHandle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                WriteDebugLog("DirectIOEx(printer_handle:{0}, timeout:{1}, length:{2}, readSize:{3}, readFlag:{4}, option:{5}) start.", _printerHandle, timeout, length, readSize, readFlag, option);
                ret = (ErrorCode)PrinterApi.DirectIOEx(_printerHandle, (uint)timeout, cmdHandle.AddrOfPinnedObject(), ref length, dataHandle.AddrOfPinnedObject(), readSize, readFlag, option);
                if (ret == ErrorCode.ERR_SUCCESS && readFlag)
                {
                    Array.Resize(ref data, (int)length);
                }
            }
            catch (Exception e)
            {
                WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            finally
            {
                cmdHandle.Free();
                dataHandle.Free();
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _lastError = ret;
            }
            WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Sends cmd with no receive buffer.
        /// </summary>
        public ErrorCode DirectIOEx(byte[] cmd, int timeout)
        {
            byte[] data = null;
            return DirectIOEx(cmd, ref data, timeout, false, 0);
        }
    }
}
