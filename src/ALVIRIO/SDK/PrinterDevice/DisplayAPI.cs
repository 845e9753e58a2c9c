/*
 * Wraps one StatusAPI and uses it for every printer call. OpenMonPrinter, CloseMonPrinter,
 * LockPrinter, UnlockPrinter and two of the DirectIOEx overloads hand their arguments straight to
 * it. The remaining methods call PrinterApi native functions with the StatusAPI's _printerHandle,
 * covering templates, slides, text attributes, barcode and QR data, registered objects, macros and
 * memory areas. These native-call methods share one shape: log the arguments, start from
 * ERR_ABORT, cast the native int result to ErrorCode, and turn any exception into ERR_ABORT. They
 * then log unexpected codes and write any failure into the StatusAPI's _lastError. The class keeps
 * no state besides that StatusAPI, so any ordering rules between calls live on the native side.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using PrinterInterop;

namespace ALVIRIO.SDK.PrinterDevice
{
    /// <summary>
    /// A facade over a StatusAPI instance. It allows opening only the display type, and adds native
    /// display calls that reuse the StatusAPI's handle, its log writers and its error slot.
    /// </summary>
    public class DisplayAPI
    {
        /// <summary>
        /// The only state this class holds. Its _printerHandle is passed to each PrinterApi call.
        /// Its _lastError receives the failure codes seen by the native-call methods. Its WriteLog,
        /// WriteDebugLog, WriteErrorLog and WriteResultLog record each call and its outcome.
        /// </summary>
        private StatusAPI _statusAPI;

        /// <summary>
        /// Each DisplayAPI creates its own StatusAPI, so two DisplayAPI objects never share a
        /// handle or an error slot through this field.
        /// </summary>
        public DisplayAPI()
        {
            _statusAPI = new StatusAPI();
        }

        /// <summary>
        /// Returns the StatusAPI's validity flag unchanged. This class never sets it, so its
        /// meaning is decided entirely by the StatusAPI.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return _statusAPI.IsValid;
            }
        }

        /// <summary>
        /// Forwarded to the StatusAPI. The native-call methods below write failures into the
        /// StatusAPI's _lastError and never clear it on success. What this property returns is
        /// decided by the StatusAPI.
        /// </summary>
        public ErrorCode LastError
        {
            get
            {
                return _statusAPI.LastError;
            }
        }

        /// <summary>
        /// Only OpenType.TYPE_DISPLAY reaches the StatusAPI. For that type, the StatusAPI's result
        /// is returned as is, and this method adds no logging or error recording of its own.
        /// </summary>
        public ErrorCode OpenMonPrinter(OpenType type, String name)
        {
            ErrorCode ret = ErrorCode.ERR_ABORT;
            if (type == OpenType.TYPE_DISPLAY)
            {
                ret = _statusAPI.OpenMonPrinter(type, name);
            }
            else
            {
                // Any other open type is refused here without contacting the StatusAPI. ERR_TYPE
                // is returned but is not stored in _lastError by this method.
                ret = ErrorCode.ERR_TYPE;
            }
            return ret;
        }

        /// <summary>
        /// Plain delegation. This class holds nothing else that would need resetting on close, so
        /// the StatusAPI's result is all there is to return.
        /// </summary>
        public ErrorCode CloseMonPrinter()
        {
            ErrorCode ret = _statusAPI.CloseMonPrinter();
            return ret;
        }

        /// <summary>
        /// The timeout is passed through unchanged. Its unit and the meaning of any special values
        /// are defined by the StatusAPI, not here.
        /// </summary>
        public ErrorCode LockPrinter(Int32 timeout)
        {
            ErrorCode ret = _statusAPI.LockPrinter(timeout);
            return ret;
        }

        /// <summary>
        /// Plain delegation like LockPrinter, with no logging or error recording in this class.
        /// </summary>
        public ErrorCode UnlockPrinter()
        {
            ErrorCode ret = _statusAPI.UnlockPrinter();
            return ret;
        }

        /// <summary>
        /// Raw overload: the caller chooses readFlag and supplies the buffer, which the StatusAPI
        /// may replace through ref. Nothing is added here, unlike the string overload below, which
        /// forces a read and post-processes the reply.
        /// </summary>
        public ErrorCode DirectIOEx(byte[] cmd, ref byte[] data, int timeout, bool readFlag, byte option)
        {
            ErrorCode ret = _statusAPI.DirectIOEx(cmd, ref data, timeout, readFlag, option);
            return ret;
        }

        /// <summary>
        /// Sends cmd with reading forced on and returns the reply as an ASCII string. Unlike the
        /// other two DirectIOEx overloads, it logs, catches exceptions and records failures itself,
        /// in the same way as the native-call methods. data is an empty string on any failure.
        /// </summary>
        public ErrorCode DirectIOEx(byte[] cmd, out string data, int timeout, byte option)
        {
            Int32 i;
            uint readSize;
            // The log branches on null so it can print the size without dereferencing a null
            // array. The null cmd itself is still passed on to the StatusAPI.
            if (cmd != null)
            {
                _statusAPI.WriteLog("DirectIOEx(byte[] cmd:size={0}, int timeout={1}, byte option={2})", cmd.Length, timeout, option);
            }
            else
            {
                _statusAPI.WriteLog("DirectIOEx(byte[] cmd:size=null, int timeout={0}, byte option={1})", timeout, option);
            }
            ErrorCode ret = ErrorCode.ERR_ABORT;
            // Assigned before the try so the out parameter has a defined value even when the call
            // fails or throws.
            data = "";
            byte[] readBuffer, asciiBytes;
            try
            {
                i = 0;
                // The initial reply buffer holds 4096 bytes and is handed to the StatusAPI by ref.
                // Whatever array comes back decides how many bytes are converted.
                readSize = 4096;
                readBuffer = new byte[readSize];
                // readFlag is always true in this overload, so a reply is requested. The timeout
                // and option go through unchanged.
                ret = _statusAPI.DirectIOEx(cmd, ref readBuffer, timeout, true, option);
                // The length is re-read after the call because readBuffer may have been replaced.
                // The copy below then covers exactly the returned bytes.
                readSize = (uint)readBuffer.Length;

                // On any failure code the buffer is ignored and data stays the empty string set
                // above.
                if (ret == ErrorCode.ERR_SUCCESS)
                {
                    // There is one output byte per reply byte. The pair rewrite keeps the length,
                    // so a 0x10 0x32 pair yields two output bytes, not one.
                    asciiBytes = new byte[readSize];
                    // The postfix decrement compares before decrementing, so a zero-length reply
                    // runs no passes. The unsigned counter wraps after the last comparison, but it
                    // is not read again.
                    while (readSize-- > 0)
                    {
                        // The i + 1 bound check stops a lone 0x10 in the last byte from reading
                        // past the array. When a pair matches, both bytes are overwritten in
                        // readBuffer itself. The next pass then copies the second one unchanged as
                        // 0x5F.
                        if (readBuffer[i] == 0x10 && i + 1 < readBuffer.Length && readBuffer[i + 1] == 0x32)
                        {
                            readBuffer[i] = 0x5F;
                            readBuffer[i + 1] = 0x5F;
                        }
                        // i indexes readBuffer and asciiBytes in step; readSize only counts the
                        // remaining passes.
                        asciiBytes[i] = readBuffer[i];
                        i++;
                    }
                    // Worked example: reply bytes 0x41 0x10 0x32 0x42 become 0x41 0x5F 0x5F 0x42,
                    // which decodes to "A__B". Encoding.ASCII turns bytes above 0x7F into '?'.
                    // Zero bytes become NUL characters inside the string rather than ending it.
                    data = System.Text.Encoding.ASCII.GetString(asciiBytes);
                }

            }
            catch (Exception e)
            {
                // Any exception, including one raised by the wrapped call, is logged with its full
                // text and becomes ERR_ABORT. The caller therefore gets a code instead of an
                // exception.
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            // ERR_ABORT is not logged here. When it comes from a caught exception, the exception
            // text was already written just above.
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            // Only failures are stored. A success leaves the previous _lastError in place, so the
            // stored code may belong to an earlier call.
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            // The result line is written on every path, after the error bookkeeping, so each
            // logged call ends with its return code.
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Overload with no reply buffer. The StatusAPI's result is returned without logging or
        /// error recording here.
        /// </summary>
        public ErrorCode DirectIOEx(byte[] cmd, int timeout)
        {
            ErrorCode ret = _statusAPI.DirectIOEx(cmd, timeout);
            return ret;
        }

        /// <summary>
        /// Selects by templateID and slideID with no managed range check; the native return code
        /// alone decides whether they are accepted. This is the first of the native-call methods
        /// that share one logging and error pattern.
        /// </summary>
        public ErrorCode SelectTemplate(int templateID, int slideID)
        {
            // The call is logged before any work, so the arguments appear in the log even when the
            // native call throws.
            _statusAPI.WriteLog("SelectTemplate(int templateID={0}, int slideID={1})", templateID, slideID);
            // ERR_ABORT is both the starting value and the value an exception leaves behind. Only
            // the error log tells an exception apart from a native ERR_ABORT.
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SelectTemplate(printer_handle:{0}, templateID:{1}, slideID:{2}) start.", _statusAPI._printerHandle, templateID, slideID);
                // The native int is cast to ErrorCode. A value with no named member still passes
                // through and is logged and returned as a number.
                ret = (ErrorCode)PrinterApi.DispSelectTemplate(_statusAPI._printerHandle, templateID, slideID);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            // Codes other than success and ERR_ABORT get their own error line. An ERR_ABORT from a
            // thrown exception has already been logged by the catch.
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            // Every failure, ERR_ABORT included, goes into the StatusAPI's _lastError. Success
            // writes nothing there, matching the DirectIOEx string overload.
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Both IDs go to the native side unchanged; no lookup or check happens in managed code.
        /// </summary>
        public ErrorCode SetTemplateImageData(int mapID, int imageID)
        {
            _statusAPI.WriteLog("SetTemplateImageData(int mapID={0}, int imageID={1})", mapID, imageID);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateImageData(printer_handle:{0}, mapID:{1}, imageID:{2}) start.", _statusAPI._printerHandle, mapID, imageID);
                ret = (ErrorCode)PrinterApi.DispSetTemplateImageData(_statusAPI._printerHandle, mapID, imageID);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Takes only a mapID. The text setters below take no mapID of their own, so any link
        /// between them and this selection exists only on the native side.
        /// </summary>
        public ErrorCode SelectTemplateTextObject(int mapID)
        {
            _statusAPI.WriteLog("SelectTemplateTextObject(int mapID={0})", mapID);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SelectTemplateTextObject(printer_handle:{0}, mapID:{1}) start.", _statusAPI._printerHandle, mapID);
                ret = (ErrorCode)PrinterApi.DispSelectTemplateTextObject(_statusAPI._printerHandle, mapID);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The text goes to the W entry point as a .NET string; any conversion is set by the
        /// PrinterApi declaration, not here. A null text is passed on as is.
        /// </summary>
        public ErrorCode SetTemplateTextData(string text)
        {
            _statusAPI.WriteLog("SetTemplateTextData(string text:)", text);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                // The debug line records the whole text, whereas the byte-array variant below logs
                // only a length.
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextData(printer_handle:{0}, text:{1}) start.", _statusAPI._printerHandle, text);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextDataW(_statusAPI._printerHandle, text);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Byte variant of the text setter. The array is pinned, and its address and length go to
        /// the native call, so the native side reads the caller's own bytes without a managed copy.
        /// </summary>
        public ErrorCode SetTemplateTextBData(byte[] data)
        {
            if (data != null)
            {
                _statusAPI.WriteLog("SetTemplateTextBData(byte[] data:size={0})", data.Length);
            }
            else
            {
                _statusAPI.WriteLog("SetTemplateTextBData(byte[] data:size=null)");
            }
            ErrorCode ret = ErrorCode.ERR_ABORT;
            // A null array gives length 0, which the native side receives next to the pinned
            // address.
            int length = data != null ? data.Length : 0;
            // Pinning happens before the try, so the finally only ever frees a handle that was
            // allocated. The pin stops the garbage collector from moving the array while native
            // code holds its address.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextBData(printer_handle:{0}, length:{1}, data) start.", _statusAPI._printerHandle, length);
                // The address stays valid only while the handle is pinned, which is why the call
                // sits inside the try whose finally frees the handle.
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextBData(_statusAPI._printerHandle, length, handle.AddrOfPinnedObject());
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            finally
            {
                // Runs on success, on a failure code and on an exception, releasing the pin every
                // time. The address must not be used after this point.
                handle.Free();
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The enum is cast to int for the native call, so any integer held in a PrintAlignment
        /// value is sent, whether or not it is a named member.
        /// </summary>
        public ErrorCode SetTemplateTextAlignment(PrintAlignment alignment)
        {
            // The {0:X} format writes the enum's underlying value in hex next to its name, which
            // shows unnamed values clearly in the log.
            _statusAPI.WriteLog("SetTemplateTextAlignment({0}(0x{0:X}))", alignment);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextAlignment(printer_handle:{0}, alignment:{1}(0x{1:X}))", _statusAPI._printerHandle, (int)alignment);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextAlignment(_statusAPI._printerHandle, (int)alignment);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The margin is sent as given. Negative or oversized values are not filtered here; only
        /// the native result code reports them.
        /// </summary>
        public ErrorCode SetTemplateTextLeftMargin(int margin)
        {
            _statusAPI.WriteLog("SetTemplateTextLeftMargin(int margin:{0})", margin);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextLeftMargin(printer_handle:{0}, margin:{1}) start.", _statusAPI._printerHandle, margin);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextLeftMargin(_statusAPI._printerHandle, margin);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The bool goes directly to the native function, and its marshalling is fixed by the
        /// PrinterApi declaration. The native code keeps the setting; this class stores nothing.
        /// </summary>
        public ErrorCode SetTemplateTextBold(bool bold)
        {
            _statusAPI.WriteLog("SetTemplateTextBold(bool bold:{0})", bold);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextBold(printer_handle:{0}, bold:{1}) start.", _statusAPI._printerHandle, bold);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextBold(_statusAPI._printerHandle, bold);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Same shape as SetTemplateTextBold, carrying the underline flag instead.
        /// </summary>
        public ErrorCode SetTemplateTextUnderline(bool underline)
        {
            _statusAPI.WriteLog("SetTemplateTextUnderline(bool underline:{0})", underline);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextUnderline(printer_handle:{0}, bold:{1}) start.", _statusAPI._printerHandle, underline);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextUnderline(_statusAPI._printerHandle, underline);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The horizontal and vertical scales are sent separately, in that order, with no managed
        /// check on their values.
        /// </summary>
        public ErrorCode SetTemplateTextSize(int horizontalScale, int verticalScale)
        {
            _statusAPI.WriteLog("SetTemplateTextSize(int horizontalScale:{0}, int verticalScale:{1})", horizontalScale, verticalScale);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextSize(printer_handle:{0}, horizontalScale:{1}, int verticalScale:{2}) start.", _statusAPI._printerHandle, horizontalScale, verticalScale);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextSize(_statusAPI._printerHandle, horizontalScale, verticalScale);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// This setter takes a CharacterFont, while the next takes a RegisteredFont. Each is cast
        /// to int and sent to its own native function.
        /// </summary>
        public ErrorCode SetTemplateTextFont(CharacterFont font)
        {
            _statusAPI.WriteLog("SetTemplateTextFont(CharacterFont font:{0})", font);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextFont(printer_handle:{0}, font:{1}) start.", _statusAPI._printerHandle, (int)font);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextFont(_statusAPI._printerHandle, (int)font);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Same shape as SetTemplateTextFont, but it calls the native registered-font function with
        /// the RegisteredFont value as an int.
        /// </summary>
        public ErrorCode SetTemplateTextRegisteredFont(RegisteredFont font)
        {
            _statusAPI.WriteLog("SetTemplateTextRegisteredFont(RegisteredFont font:{0})", font);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextRegisteredFont(printer_handle:{0}, font:{1}) start.", _statusAPI._printerHandle, (int)font);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextRegisteredFont(_statusAPI._printerHandle, (int)font);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The code page enum is cast to int. No local state records the active code page, so each
        /// call simply sends the new value.
        /// </summary>
        public ErrorCode SetCodePage(CodePage codePage)
        {
            _statusAPI.WriteLog("SetCodePage(CodePage codePage:{0})", codePage);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetCodePage(printer_handle:{0}, codePage:{1}) start.", _statusAPI._printerHandle, (int)codePage);
                ret = (ErrorCode)PrinterApi.DispSetCodePage(_statusAPI._printerHandle, (int)codePage);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Cast to int like the other enum setters. The parameter type is used exactly as declared.
        /// </summary>
        public ErrorCode SetInternationalCharacter(InternationalCharactor internationalCharacter)
        {
            _statusAPI.WriteLog("SetInternationalCharacter(InternationalCharactor internationalCharacter:{0})", internationalCharacter);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("SetInternationalCharacter(printer_handle:{0}, internationalCharacter:{1}) start.", _statusAPI._printerHandle, (int)internationalCharacter);
                ret = (ErrorCode)PrinterApi.DispSetInternationalCharacter(_statusAPI._printerHandle, (int)internationalCharacter);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The spacing value is passed unchanged; its unit and valid range are defined by the
        /// native side.
        /// </summary>
        public ErrorCode SetTemplateTextRightSpacing(int spacing)
        {
            _statusAPI.WriteLog("SetTemplateTextRightSpacing(int spacing={0})", spacing);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextRightSpacing(printer_handle:{0}, spacing:{1}) start.", _statusAPI._printerHandle, spacing);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextRightSpacing(_statusAPI._printerHandle, spacing);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The colour is an unsigned 32-bit value passed unchanged. How its bits are read is
        /// decided by the native function.
        /// </summary>
        public ErrorCode SetTemplateTextColor(UInt32 color)
        {
            _statusAPI.WriteLog("SetTemplateTextColor(uint color={0})", color);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextColor(printer_handle:{0}, color:{1}) start.", _statusAPI._printerHandle, color);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextColor(_statusAPI._printerHandle, color);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Same shape as SetTemplateTextRightSpacing, sending the line spacing to its own native
        /// function.
        /// </summary>
        public ErrorCode SetTemplateTextLineSpacing(int spacing)
        {
            _statusAPI.WriteLog("SetTemplateTextLineSpacing(int spacing={0})", spacing);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateTextLineSpacing(printer_handle:{0}, spacing:{1}) start.", _statusAPI._printerHandle, spacing);
                ret = (ErrorCode)PrinterApi.DispSetTemplateTextLineSpacing(_statusAPI._printerHandle, spacing);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Uses the same pinning scheme as SetTemplateTextBData, plus a mapID. The native call
        /// receives the mapID, then the length, then the data address.
        /// </summary>
        public ErrorCode SetTemplateBarcodeData(int mapID, byte[] data)
        {
            if (data != null)
            {
                _statusAPI.WriteLog("SetTemplateBarcodeData(int mapID={0}, byte[] data:size={1}))", mapID, data.Length);
            }
            else
            {
                _statusAPI.WriteLog("SetTemplateBarcodeData(int mapID={0}, byte[] data:size=null))", mapID);
            }
            ErrorCode ret = ErrorCode.ERR_ABORT;
            int length = data != null ? data.Length : 0;
            // As in the text variant, the pin is taken before the try so the finally below frees
            // only an allocated handle.
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateBarcodeData(printer_handle:{0}, mapID:{1}, length:{2}, data) start.", _statusAPI._printerHandle, mapID, length);
                ret = (ErrorCode)PrinterApi.DispSetTemplateBarcodeData(_statusAPI._printerHandle, mapID, length, handle.AddrOfPinnedObject());
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            finally
            {
                handle.Free();
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Four QR settings plus the quiet-zone flag travel with the pinned data in one native
        /// call. The three enums are cast to int, and both log branches record every setting, even
        /// when data is null.
        /// </summary>
        public ErrorCode SetTemplateQrCodeData(int mapID, ModuleSize moduleSize, ErrorCorrection errorCorrection, QrDataMode mode, bool qrQuietZoneFlag, byte[] data)
        {
            if (data != null)
            {
                _statusAPI.WriteLog("SetTemplateQrCodeData(int mapID={0}, ModuleSize moduleSize={1}, ErrorCorrection errorCorrection={2}, QrDataMode mode={3}, bool qrQuietZoneFlag={4}, byte[] data:size={5}))", mapID, moduleSize, errorCorrection, mode, qrQuietZoneFlag, data.Length);
            }
            else
            {
                _statusAPI.WriteLog("SetTemplateQrCodeData(int mapID={0}, ModuleSize moduleSize={1}, ErrorCorrection errorCorrection={2}, QrDataMode mode={3}, bool qrQuietZoneFlag={4}, byte[] data:size=null))", mapID, moduleSize, errorCorrection, mode, qrQuietZoneFlag);
            }
            ErrorCode ret = ErrorCode.ERR_ABORT;
            int length = data != null ? data.Length : 0;
            GCHandle handle = GCHandle.Alloc(data, GCHandleType.Pinned);
            try
            {
                _statusAPI.WriteDebugLog("DSP_SetTemplateQrCodeData(printer_handle:{0}, mapID:{1}, moduleSize:{2}, errorCorrection:{3}, mode:{4}, qrQuietZoneFlag:{5}, length:{6}, data) start.", _statusAPI._printerHandle, mapID, (int)moduleSize, (int)errorCorrection, (int)mode, qrQuietZoneFlag, length);
                // Argument order is fixed by the native function: handle, mapID, module size,
                // error correction, mode, quiet-zone flag, length, then the data address.
                ret = (ErrorCode)PrinterApi.DispSetTemplateQrCodeData(_statusAPI._printerHandle, mapID, (int)moduleSize, (int)errorCorrection, (int)mode, qrQuietZoneFlag, length, handle.AddrOfPinnedObject());
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            finally
            {
                handle.Free();
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// time_ms is sent as is; what zero or negative durations mean is up to the native side.
        /// </summary>
        public ErrorCode ShowTemplate(int time_ms)
        {
            _statusAPI.WriteLog("ShowTemplate({0})", time_ms);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_ShowTemplate(printer_handle:{0},time_ms:{1}) start.", _statusAPI._printerHandle, time_ms);
                ret = (ErrorCode)PrinterApi.DispShowTemplate(_statusAPI._printerHandle, time_ms);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Passes the slide ID and duration unchanged, in that order. There is no local check that
        /// the slide was registered through RegisterSlideData.
        /// </summary>
        public ErrorCode ShowSlide(int slideID, int time_ms)
        {
            _statusAPI.WriteLog("ShowSlide(int slideID={0}, int time_ms={1})", slideID, time_ms);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_ShowSlide(printer_handle:{0},slideID:{1},time_ms:{2}) start.", _statusAPI._printerHandle, slideID, time_ms);
                ret = (ErrorCode)PrinterApi.DispShowSlide(_statusAPI._printerHandle, slideID, time_ms);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The single flag chooses the screen state on the native side. The same call serves both
        /// switching on and switching off.
        /// </summary>
        public ErrorCode TurnOnScreen(bool turnon)
        {
            _statusAPI.WriteLog("TurnOnScreen({0})", turnon);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_TurnOnScreen(printer_handle:{0},turnon:{1}) start.", _statusAPI._printerHandle, turnon);
                ret = (ErrorCode)PrinterApi.DispTurnOnScreen(_statusAPI._printerHandle, turnon);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Takes no argument besides the handle. The native result is handled with the same logging
        /// and error pattern as the other calls.
        /// </summary>
        public ErrorCode EnterStandbyMode()
        {
            _statusAPI.WriteLog("EnterStandbyMode()");
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_EnterStandbyMode(printer_handle:{0}) start.", _statusAPI._printerHandle);
                ret = (ErrorCode)PrinterApi.DispEnterStandbyMode(_statusAPI._printerHandle);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Fills data with one RegisteredState for each byte the native call reports. data starts
        /// as an empty array, so callers get a non-null array on every failure path.
        /// </summary>
        public ErrorCode GetRegisteredStateList(ObjectType type, out RegisteredState[] data)
        {
            _statusAPI.WriteLog("GetRegisteredStateList(ObjectType type={0})", type);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            Int32 length, i;
            data = new RegisteredState[0];
            // 255 is both the buffer size and the capacity sent to the native side. The call
            // overwrites length with the number of bytes it filled.
            length = 255;
            byte[] rawData = new byte[length];
            // Pinned for the same reason as in the byte setters: native code writes into rawData
            // through its address, and the finally below releases the pin.
            GCHandle handle = GCHandle.Alloc(rawData, GCHandleType.Pinned);
            try
            {
                _statusAPI.WriteDebugLog("DSP_GetRegisteredStateList(printer_handle:{0}, type:{1}, length:{2}, data) start.", _statusAPI._printerHandle, (int)type, length);
                // length goes by ref: it carries the capacity in and the count of valid bytes in
                // rawData out.
                ret = (ErrorCode)PrinterApi.DispGetRegisteredStateList(_statusAPI._printerHandle, (int)type, ref length, handle.AddrOfPinnedObject());
                if (ret == ErrorCode.ERR_SUCCESS)
                {
                    // Sized from the returned count. For example, a count of 3 gives three entries
                    // taken from rawData[0], rawData[1] and rawData[2].
                    data = new RegisteredState[length];
                    i = 0;
                    while (length-- > 0)
                    {
                        // Each raw byte becomes one enum value by a direct cast, so a byte with no
                        // named RegisteredState member still appears in the array.
                        data[i] = (RegisteredState)rawData[i];
                        i++;
                    }
                }
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            finally
            {
                handle.Free();
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The label and file name go to the W entry point as .NET strings and are logged in full.
        /// This class does not open the file; only its name is passed.
        /// </summary>
        public ErrorCode RegisterTemplate(int templateID, String label, String fileName)
        {
            _statusAPI.WriteLog("RegisterTemplate(int templateID={0}, string label={1}, string fileName={2})", templateID, label, fileName);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_RegisterTemplate(printer_handle:{0}, templateID:{1}, label:{2}, fileName:{3}) start.", _statusAPI._printerHandle, templateID, label, fileName);
                ret = (ErrorCode)PrinterApi.DispRegisterTemplateW(_statusAPI._printerHandle, templateID, label, fileName);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Removes by templateID alone. No label or file name is needed, and the ID is not checked
        /// locally.
        /// </summary>
        public ErrorCode UnregisterTemplate(int templateID)
        {
            _statusAPI.WriteLog("UnregisterTemplate(int templateID={0})", templateID);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_UnregisterTemplate(printer_handle:{0}, templateID:{1}) start.", _statusAPI._printerHandle, templateID);
                ret = (ErrorCode)PrinterApi.DispUnregisterTemplate(_statusAPI._printerHandle, templateID);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Reads a label into a StringBuilder whose capacity is sent by ref as the available
        /// length. On success the builder's text becomes data. The count the native side writes
        /// back into length is not used afterwards.
        /// </summary>
        public ErrorCode GetObjectLabel(ObjectType type, Int32 objectID, out String data)
        {
            _statusAPI.WriteLog("GetObjectLabel(ObjectType type={0}, Int32 objectID={1})", type, objectID);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            data = "";
            // The capacity of 64 is also the size reported to the native call through length.
            StringBuilder rawData = new StringBuilder(64);
            int length = rawData.Capacity;
            try
            {
                _statusAPI.WriteDebugLog("DSP_GetObjectLabel(printer_handle:{0}, type:{1}, objectID:{2}, length:{3}, data) start.", _statusAPI._printerHandle, (int)type, objectID, length);
                ret = (ErrorCode)PrinterApi.DispGetObjectLabelW(_statusAPI._printerHandle, (int)type, objectID, ref length, rawData);
                if (ret == ErrorCode.ERR_SUCCESS)
                {
                    // Only reached on success, so data stays the empty string set above whenever
                    // the call fails or throws.
                    data = rawData.ToString();
                }
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Image counterpart of RegisterTemplate, with the same argument order: ID, label, file
        /// name.
        /// </summary>
        public ErrorCode RegisterImageData(int imageID, String label, String fileName)
        {
            _statusAPI.WriteLog("RegisterImageData(int imageID={0}, string label={1}, string fileName={2})", imageID, label, fileName);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_RegisterImageData(printer_handle:{0}, imageID:{1}, label:{2}, fileName:{3}) start.", _statusAPI._printerHandle, imageID, label, fileName);
                ret = (ErrorCode)PrinterApi.DispRegisterImageDataW(_statusAPI._printerHandle, imageID, label, fileName);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Removes an image by ID only, in the same way as UnregisterTemplate.
        /// </summary>
        public ErrorCode UnregisterImageData(int imageID)
        {
            _statusAPI.WriteLog("UnregisterImageData(int imageID={0})", imageID);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_UnregisterImageData(printer_handle:{0}, imageID:{1}) start.", _statusAPI._printerHandle, imageID);
                ret = (ErrorCode)PrinterApi.DispUnregisterImageData(_statusAPI._printerHandle, imageID);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Slide counterpart of RegisterTemplate and RegisterImageData, taking an ID, a label and a
        /// file name.
        /// </summary>
        public ErrorCode RegisterSlideData(int slideID, String label, String fileName)
        {
            _statusAPI.WriteLog("RegisterSlideData(int slideID={0}, string label={1}, string fileName={2})", slideID, label, fileName);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_RegisterSlideData(printer_handle:{0}, slideID:{1}, label:{2}, fileName:{3}) start.", _statusAPI._printerHandle, slideID, label, fileName);
                ret = (ErrorCode)PrinterApi.DispRegisterSlideDataW(_statusAPI._printerHandle, slideID, label, fileName);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Removes a slide by ID only. The pattern matches the other unregister calls.
        /// </summary>
        public ErrorCode UnregisterSlideData(int slideID)
        {
            _statusAPI.WriteLog("UnregisterSlideData(int slideID={0})", slideID);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_UnregisterSlideData(printer_handle:{0}, slideID:{1}) start.", _statusAPI._printerHandle, slideID);
                ret = (ErrorCode)PrinterApi.DispUnregisterSlideData(_statusAPI._printerHandle, slideID);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// startcode, endcode, width and height are sent unchecked together with the file name.
        /// There is no managed check that startcode is not above endcode, or that the sizes are
        /// positive.
        /// </summary>
        public ErrorCode RegisterOptionFont(Int32 startcode, Int32 endcode, Int32 width, Int32 height, String fileName)
        {
            _statusAPI.WriteLog("RegisterOptionFont(Int32 startcode={0}, Int32 endcode={1}, Int32 width={2}, Int32 height={3}, String fileName={4})", startcode, endcode, width, height, fileName);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_RegisterOptionFont(printer_handle:{0}, startcode:{1}, endcode:{2}, width:{3}, height:{4}, fileName:{5}) start.", _statusAPI._printerHandle, startcode, endcode, width, height, fileName);
                ret = (ErrorCode)PrinterApi.DispRegisterOptionFontW(_statusAPI._printerHandle, startcode, endcode, width, height, fileName);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Takes no identifier, so the native call receives only the handle and decides what is
        /// removed.
        /// </summary>
        public ErrorCode UnregisterOptionFont()
        {
            _statusAPI.WriteLog("UnregisterOptionFont()");
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_UnregisterOptionFont(printer_handle:{0}) start.", _statusAPI._printerHandle);
                ret = (ErrorCode)PrinterApi.DispUnregisterOptionFont(_statusAPI._printerHandle);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Only a file name is passed. As with the other register calls, the file is not opened in
        /// managed code.
        /// </summary>
        public ErrorCode RegisterUserDefinedCharacter(String fileName)
        {
            _statusAPI.WriteLog("RegisterUserDefinedCharacter(string fileName={0})", fileName);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_RegisterUserDefinedCharacter(printer_handle:{0}, fileName:{1}) start.", _statusAPI._printerHandle, fileName);
                ret = (ErrorCode)PrinterApi.DispRegisterUserDefinedCharacterW(_statusAPI._printerHandle, fileName);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Like UnregisterOptionFont, the native call receives only the handle.
        /// </summary>
        public ErrorCode UnregisterUserDefinedCharacter()
        {
            _statusAPI.WriteLog("UnregisterUserDefinedCharacter()");
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_UnregisterUserDefinedCharacter(printer_handle:{0}) start.", _statusAPI._printerHandle);
                ret = (ErrorCode)PrinterApi.DispUnregisterUserDefinedCharacter(_statusAPI._printerHandle);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// MemoryArea is cast to int for the native call, in the same way as in GetMemory and
        /// Defragment.
        /// </summary>
        public ErrorCode InitializeMemoryArea(MemoryArea area)
        {
            _statusAPI.WriteLog("InitializeMemoryArea(MemoryArea area={0}", area);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_InitializeMemoryArea(printer_handle:{0}, area=(1)) start.", _statusAPI._printerHandle, (int)area);
                ret = (ErrorCode)PrinterApi.DispInitializeMemoryArea(_statusAPI._printerHandle, (int)area);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The control enum chooses the registration action for macroID. Both values are passed
        /// through, with control cast to int.
        /// </summary>
        public ErrorCode ControlMacroRegistration(int macroID, MacroRegistrationFunction control)
        {
            _statusAPI.WriteLog("ControlMacroRegistration(int macroID={0}, MacroRegistrationFunction control={1})", macroID, control);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_ControlMacroRegistration(printer_handle:{0}, macroID:{1}, control:{2}) start.", _statusAPI._printerHandle, macroID, (int)control);
                ret = (ErrorCode)PrinterApi.DispControlMacroRegistration(_statusAPI._printerHandle, macroID, (int)control);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// repeatCount is sent unchanged; zero or negative counts are not filtered here.
        /// </summary>
        public ErrorCode ExecuteMacro(int macroID, int repeatCount)
        {
            _statusAPI.WriteLog("ExecuteMacro(int macroID={0}, int repeatCount={1})", macroID, repeatCount);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_ExecuteMacro(printer_handle:{0}, macroID:{1}, repeatCount:{2}) start.", _statusAPI._printerHandle, macroID, repeatCount);
                ret = (ErrorCode)PrinterApi.DispExecuteMacro(_statusAPI._printerHandle, macroID, repeatCount);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// The call returns only after the native function does, bounded by the timeout it is
        /// given. The id is not checked locally.
        /// </summary>
        public ErrorCode GetResponseRequest(int id, int timeout)
        {
            _statusAPI.WriteLog("GetResponseRequest(int id={0}, int timeout={1})", id, timeout);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_GetResponseRequest(printer_handle:{0}, id:{1}, timeout:{2}) start.", _statusAPI._printerHandle, id, timeout);
                ret = (ErrorCode)PrinterApi.DispGetResponseRequest(_statusAPI._printerHandle, id, timeout);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        public ErrorCode GetMemory(MemoryArea area, out uint size)
        {
            // Set to 0 first, so the out parameter is assigned before it is logged and stays 0 if
            // an exception occurs before the native call.
            size = 0;
            _statusAPI.WriteLog("GetMemory(MemoryArea area={0}, out size={1})", area, size);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_GetMemory(printer_handle:{0}, area:{1}, size) start.", _statusAPI._printerHandle, (int)area, size);
                // The native call writes size through out. After a failure code, size holds
                // whatever the native side left there, so it is meaningful only with ERR_SUCCESS.
                ret = (ErrorCode)PrinterApi.DispGetMemory(_statusAPI._printerHandle, (int)area, out size);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }

        /// <summary>
        /// Same area cast and error pattern as InitializeMemoryArea, and, unlike GetMemory, no
        /// value is returned besides the code.
        /// </summary>
        public ErrorCode Defragment(MemoryArea area)
        {
            _statusAPI.WriteLog("Defragment(MemoryArea area={0}", area);
            ErrorCode ret = ErrorCode.ERR_ABORT;
            try
            {
                _statusAPI.WriteDebugLog("DSP_Defragment(printer_handle:{0}, area:{1}) start.", _statusAPI._printerHandle, (int)area);
                ret = (ErrorCode)PrinterApi.DispDefragment(_statusAPI._printerHandle, (int)area);
            }
            catch (Exception e)
            {
                _statusAPI.WriteErrorLog("Exception error. {0}", e.ToString());
                ret = ErrorCode.ERR_ABORT;
            }
            if (ret != ErrorCode.ERR_SUCCESS && ret != ErrorCode.ERR_ABORT)
            {
                _statusAPI.WriteErrorLog("Result code={0}", ret);
            }
            if (ret != ErrorCode.ERR_SUCCESS)
            {
                _statusAPI._lastError = ret;
            }
            _statusAPI.WriteResultLog("return {0}", ret);
            return ret;
        }
    }
}
