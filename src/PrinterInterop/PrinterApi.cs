/*
 * Declares the P/Invoke bindings through which the SDK reaches the native SPSWL_API.dll, plus one
 * Kernel32 import. Most entries take the integer device handle first and return an int result that
 * callers cast to ErrorCode, as BarcodeScannerAPI does with the barcode callback pair and
 * StatusAPI.Handle. Parameters marked LPWStr, or strings under CharSet.Unicode, cross as
 * null-terminated UTF-16 copies that last only for the call. Entries written as "#n" bind by
 * export ordinal rather than by name, so for them the managed method name is only a local label.
 */
using System;
using System.Runtime.InteropServices;

# pragma warning disable 0626

namespace PrinterInterop
{
  /// <summary>
  /// This class is Direct Link between User applcation and API .dll library.
  /// </summary>
  internal class PrinterApi
  {
    /// <summary>
    /// The port name is marshaled into a temporary UTF-16 buffer that is freed when the call
    /// returns, so the native side must copy it if it keeps it.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "OpenMonPrinterW", CharSet = CharSet.Unicode)]
      public static extern int    OpenMonPrinterW(int handle, [MarshalAs(UnmanagedType.LPWStr)] string name);
    /// <summary>
    /// Takes only the handle; the int result is the status to check.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "CloseMonPrinter")]
      public static extern int    CloseMonPrinter(int handle);
    /// <summary>
    /// timeOut is passed by value as an unsigned 32-bit number, so a negative managed value cannot
    /// be supplied here.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "LockPrinter")]
      public static extern int    LockPrinter(int handle, uint timeOut);
    [DllImport("SPSWL_API.dll", EntryPoint = "UnlockPrinter")]
      public static extern int    UnlockPrinter(int handle);
    /// <summary>
    /// opSend and opRcv are raw pointers, so the caller owns both unmanaged buffers and must keep
    /// them allocated until the call returns. opSendLen is passed by reference so the native side
    /// can write a length back, while opRcvLen only goes in. The unattributed bool is marshaled as
    /// a 4-byte Win32 BOOL.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DirectIOEx")]
      public static extern int    DirectIOEx(int handle, uint op, IntPtr opSend, ref uint opSendLen, IntPtr opRcv, uint opRcvLen, bool flag, byte bPadding);
    [DllImport("SPSWL_API.dll", EntryPoint = "Reset")]
      public static extern int    Reset(int handle);
    /// <summary>
    /// status is a ref uint, so the caller's variable is overwritten with what the native side
    /// writes, separately from the int result code.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "GetStatus")]
      public static extern int    GetStatus(int handle, ref uint status);
    /// <summary>
    /// The delegate is turned into a native function pointer that stays callable only while the
    /// managed delegate is reachable. The caller must hold its own reference for as long as the
    /// callback is registered.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "SetStatusBackFunction")]
      public static extern int    SetStatusBackFunction(int handle, ALVIRIO.SDK.PrinterDevice.FncCbStatus func);
    [DllImport("SPSWL_API.dll", EntryPoint = "CancelStatusBack")]
      public static extern int    CancelStatusBack(int handle);
    /// <summary>
    /// Like Reset, this takes only the handle and reports success or failure through the returned
    /// int.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "PowerOff")]
      public static extern int    PowerOff(int handle);
    /// <summary>
    /// id is a 16-bit selector, and the counter value comes back through ref val.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "GetCounter")]
      public static extern int    GetCounter(int handle, ushort id, ref int val);
    [DllImport("SPSWL_API.dll", EntryPoint = "ResetCounter")]
      public static extern int    ResetCounter(int handle, ushort id);
    /// <summary>
    /// Binds the native "GetType" export under a different managed name. Each of the four ref byte
    /// parameters receives one byte written by the native side.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "GetType")]
      public static extern int    GetPrinterType(int handle, ref byte hIf, ref byte hMd, ref byte hRv, ref byte fileVer);
    /// <summary>
    /// buffer is a raw pointer with no length passed alongside it, so the caller must supply an
    /// area large enough for what the native side writes for the given type. level is both read and
    /// written.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "GetPrnCapability")]
      public static extern int    GetPrnCapability(int handle, byte type, ref byte level, IntPtr buffer);
    [DllImport("SPSWL_API.dll", EntryPoint = "OpenDrawer")]
      public static extern int    OpenDrawer(int handle, byte bDrawerNo, byte bPulse);
    /// <summary>
    /// Both values are plain 32-bit ints; their meaning depends on the type byte.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "ControlFeature")]
      public static extern int    ControlFeature(int handle, byte type, int val, int val2);
    [DllImport("SPSWL_API.dll", EntryPoint = "SendDataFileW", CharSet = CharSet.Unicode)]
      public static extern int    SendDataFileW(int handle, [MarshalAs(UnmanagedType.LPWStr)] string path);
    /// <summary>
    /// opSend and opRcv are both marshaled in as UTF-16 strings. Output comes back through ref
    /// opRcvLen and through the caller-owned opRcv2 area, whose size is given by opRcv2Len.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DirectSendReadW", CharSet = CharSet.Unicode)]
      public static extern int    DirectSendReadW(int handle, [MarshalAs(UnmanagedType.LPWStr)] string opSend, [MarshalAs(UnmanagedType.LPWStr)] string opRcv, ref uint opRcvLen, IntPtr opRcv2, uint opRcv2Len, bool flag);
    /// <summary>
    /// opq and pbuff are raw pointers owned by the caller. PrmLen is passed by reference so the
    /// native side can report a length back.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "GetProperty")]
      public static extern int    GetProperty(int handle, IntPtr opq, byte id, IntPtr pbuff, ref uint PrmLen);
    /// <summary>
    /// SetProperty also takes PrmLen by reference, so the length variable may come back changed
    /// even on a set.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "SetProperty")]
      public static extern int    SetProperty(int handle, IntPtr opq, byte id, IntPtr pbuff, ref uint PrmLen);
    // Display
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSelectTemplate")]
      public static extern int    DispSelectTemplate(int handle, int iId, int iDevMemId);
    /// <summary>
    /// Has the same shape as DispSelectTemplate: an id followed by a device memory id.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateImageData")]
      public static extern int    DispSetTemplateImageData(int handle, int iId, int iDevMemId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSelectTemplateTextObject")]
      public static extern int    DispSelectTemplateTextObject(int handle, int iPageId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextDataW", CharSet = CharSet.Unicode)]
      public static extern int    DispSetTemplateTextDataW(int handle, [MarshalAs(UnmanagedType.LPWStr)] string pszTextData);
    /// <summary>
    /// iSize is paired with the raw pBuff pointer, which must stay valid for the whole call.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextBData")]
      public static extern int    DispSetTemplateTextBData(int handle, int iSize, IntPtr pBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextAlignment")]
      public static extern int    DispSetTemplateTextAlignment(int handle, int iAlign);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextLeftMargin")]
      public static extern int    DispSetTemplateTextLeftMargin(int handle, int iLen);
    /// <summary>
    /// MarshalAs(Bool) states the 4-byte Win32 BOOL explicitly; it matches the default for bool.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextBold")]
      public static extern int    DispSetTemplateTextBold(int handle, [MarshalAs(UnmanagedType.Bool)] bool fBold);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextUnderline")]
      public static extern int    DispSetTemplateTextUnderline(int handle, [MarshalAs(UnmanagedType.Bool)] bool fUnderline);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextSize")]
      public static extern int    DispSetTemplateTextSize(int handle, int iWidth, int iHeight);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextFont")]
      public static extern int    DispSetTemplateTextFont(int handle, int iFontId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextRegisteredFont")]
      public static extern int    DispSetTemplateTextRegisteredFont(int handle, int iRegId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetCodePage")]
      public static extern int    DispSetCodePage(int handle, int iId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetInternationalCharacter")]
      public static extern int    DispSetInternationalCharacter(int handle, int iId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextRightSpacing")]
      public static extern int    DispSetTemplateTextRightSpacing(int handle, int iLen);
    /// <summary>
    /// The colour travels as one unsigned 32-bit value.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextColor")]
      public static extern int    DispSetTemplateTextColor(int handle, uint uiColor);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateTextLineSpacing")]
      public static extern int    DispSetTemplateTextLineSpacing(int handle, int iLen);
    /// <summary>
    /// The barcode payload is a caller-owned pointer whose extent is given by iSize.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateBarcodeData")]
      public static extern int    DispSetTemplateBarcodeData(int handle, int iType, int iSize, IntPtr pBuff);
    /// <summary>
    /// No length accompanies pBuff, so the extent of the QR payload is decided on the native side.
    /// The flag is marshaled as a 4-byte BOOL.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispSetTemplateQrCodeData")]
      public static extern int    DispSetTemplateQrCodeData(int handle, int iType1, int iType2, int iCorrectLevel, int iCellSize, [MarshalAs(UnmanagedType.Bool)] bool fExyendFlag, int iVersion, IntPtr pBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispShowTemplate")]
      public static extern int    DispShowTemplate(int handle, int iId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispShowSlide")]
      public static extern int    DispShowSlide(int handle, int iCarryStart, int iInterval);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispTurnOnScreen")]
      public static extern int    DispTurnOnScreen(int handle, [MarshalAs(UnmanagedType.Bool)] bool fOn);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispEnterStandbyMode")]
      public static extern int    DispEnterStandbyMode(int handle);
    /// <summary>
    /// iDataNum goes in and comes back by reference. pDataBuff is a caller-allocated area the
    /// native side fills.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispGetRegisteredStateList")]
      public static extern int    DispGetRegisteredStateList(int handle, int iType, [In, Out]  ref int iDataNum, [Out] IntPtr pDataBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispRegisterTemplateW", CharSet = CharSet.Unicode)]
      public static extern int    DispRegisterTemplateW(int handle, int iPageId, [MarshalAs(UnmanagedType.LPWStr)] string pszTextData, [MarshalAs(UnmanagedType.LPWStr)] string pszImageName);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispUnregisterTemplate")]
      public static extern int    DispUnregisterTemplate(int handle, int iPageId);
    /// <summary>
    /// The StringBuilder is passed as a writable UTF-16 buffer sized by its Capacity. Its Capacity
    /// should be at least pBuffLen, which also comes back by reference.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispGetObjectLabelW", CharSet = CharSet.Unicode)]
      public static extern int    DispGetObjectLabelW(int handle, int iPageId, int iObjId, [In, Out]  ref int pBuffLen, [Out] [MarshalAs(UnmanagedType.LPWStr)] System.Text.StringBuilder pLabel);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispRegisterImageDataW", CharSet = CharSet.Unicode)]
      public static extern int    DispRegisterImageDataW(int handle, int iImageId, [MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [MarshalAs(UnmanagedType.LPWStr)] string pszBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispUnregisterImageData")]
      public static extern int    DispUnregisterImageData(int handle, int iImageId);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispRegisterSlideDataW", CharSet = CharSet.Unicode)]
      public static extern int    DispRegisterSlideDataW(int handle, int iSlideId, [In][MarshalAs(UnmanagedType.LPWStr)] string pszFileName, [In][MarshalAs(UnmanagedType.LPWStr)] string pszBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispUnregisterSlideData")]
      public static extern int    DispUnregisterSlideData(int handle, int iSlideId);
    /// <summary>
    /// pszFileName has no MarshalAs attribute, but CharSet.Unicode still sends it as a UTF-16
    /// pointer.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispRegisterOptionFontW", CharSet = CharSet.Unicode)]
      public static extern int    DispRegisterOptionFontW(int handle, int iFontId, int iLattice, int iLatticeVertical, int iDevMemId, string pszFileName);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispUnregisterOptionFont")]
      public static extern int    DispUnregisterOptionFont(int handle);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispRegisterUserDefinedCharacterW", CharSet = CharSet.Unicode)]
      public static extern int    DispRegisterUserDefinedCharacterW(int handle, [MarshalAs(UnmanagedType.LPWStr)] string pszFileName);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispUnregisterUserDefinedCharacter")]
      public static extern int    DispUnregisterUserDefinedCharacter(int handle);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispInitializeMemoryArea")]
      public static extern int    DispInitializeMemoryArea(int handle, int iType);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispControlMacroRegistration")]
      public static extern int    DispControlMacroRegistration(int handle, int iPageId, int iFlag);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispExecuteMacro")]
      public static extern int    DispExecuteMacro(int handle, int iPageId, int iFlag);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispGetResponseRequest")]
      public static extern int    DispGetResponseRequest(int handle, int iFunc, int iDataId);
    /// <summary>
    /// uiCapacity is an out parameter, so the caller needs no initial value and reads whatever the
    /// native side writes.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "DispGetMemory")]
      public static extern int    DispGetMemory(int handle, int iType, out uint uiCapacity);
    [DllImport("SPSWL_API.dll", EntryPoint = "DispDefragment")]
      public static extern int    DispDefragment(int handle, int iType);
    /// <summary>
    /// BarcodeScannerAPI creates its Callbacks.DataCallback once in its constructor and keeps it in
    /// a field, so the pointer handed over here stays valid. When the native side calls back with a
    /// DataBlock pointer, OnBarcodeData copies the bytes before returning. For example, a Size of
    /// 12 yields a 12-byte array, while a Size of 0 or below yields an empty array with length
    /// still set to Size.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "SetBarcodeDataBackFunction")]
      public static extern int    SetBarcodeDataBackFunction(int handle, Callbacks.DataCallback func);
    /// <summary>
    /// BarcodeScannerAPI casts this result to ErrorCode and stores any non-SUCCESS value as the
    /// last error.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "CancelBarcodeDataBack")]
      public static extern int    CancelBarcodeDataBack(int handle);
    [DllImport("SPSWL_API.dll", EntryPoint = "SelectSmartLabelFileW", CharSet = CharSet.Unicode)]
      public static extern int    SelectSmartLabelFileW(int handle, [MarshalAs(UnmanagedType.LPWStr)] string pszFileName);
    [DllImport("SPSWL_API.dll", EntryPoint = "ReplaceSmartLabelTextDataW", CharSet = CharSet.Unicode)]
      public static extern int    ReplaceSmartLabelTextDataW(int handle, int iId, [MarshalAs(UnmanagedType.LPWStr)] string pszBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "ReplaceSmartLabelBarcodeDataW", CharSet = CharSet.Unicode)]
      public static extern int    ReplaceSmartLabelBarcodeDataW(int handle, int iId, [MarshalAs(UnmanagedType.LPWStr)] string pszBuff);
    [DllImport("SPSWL_API.dll", EntryPoint = "ReplaceSmartLabelImageDataW", CharSet = CharSet.Unicode)]
      public static extern int    ReplaceSmartLabelImageDataW(int handle, int iId, [MarshalAs(UnmanagedType.LPWStr)] string pszFileName);
    [DllImport("SPSWL_API.dll", EntryPoint = "PrintSmartLabelImageData")]
      public static extern int    PrintSmartLabelImageData(int handle, int iId, byte bCheckVolatilize);
    [DllImport("SPSWL_API.dll", EntryPoint = "GetPrintSmartLabelMode")]
      public static extern int    GetPrintSmartLabelMode(int handle, ref uint pulSmartLabelMode);
    [DllImport("SPSWL_API.dll", EntryPoint = "SetPrintSmartLabelMode")]
      public static extern int    SetPrintSmartLabelMode(int handle, uint pulSmartLabelMode);
    /// <summary>
    /// Uses Cdecl, so the caller clears the stack. The bool result is read as a 4-byte BOOL.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#40", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
      public static extern bool IsSmartLabelFileValid(string fileName);
    /// <summary>
    /// Has the same convention and result marshaling as the ordinal 40 binding.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#41", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
      public static extern bool IsPrintFileValid(string fileName);
    /// <summary>
    /// With no CallingConvention given, this uses the platform default (StdCall on Windows), unlike
    /// the Cdecl ordinal bindings beside it. It returns nothing.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#42")]
      public static extern void SetDefaultParameters(uint field0, uint field1, uint field2);
    /// <summary>
    /// The marshaler copies the returned UTF-16 text into a managed string and frees the native
    /// buffer with CoTaskMemFree, so the export must allocate that buffer with CoTaskMemAlloc.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#43", CharSet = CharSet.Unicode)]
      public static extern string GetLibraryVersion();
    /// <summary>
    /// Passes all four strings as UTF-16 under Cdecl. The call returns no status, so failures
    /// cannot be seen from here.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#44", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
      public static extern void RegisterSmartLabelFormat(uint field0, string field1, string field2, string field3, int field4, uint field5, uint field6, string field7);

    /// <summary>
    /// The byte[] is passed as a pointer to its first element and pinned for the call, so the bytes
    /// the native side writes land in the caller's array.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#45", CharSet = CharSet.Unicode)]
      public static extern void ReadFileBytes(string str, [In, Out] byte[] field1, long field2);

    /// <summary>
    /// Uses Cdecl and returns void, so the caller gets no result to check.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#46", CharSet = CharSet.Unicode, CallingConvention = CallingConvention.Cdecl)]
      public static extern void DeleteSmartLabelFile(string fileName);

    /// <summary>
    /// Uses the default calling convention and has no result, unlike the Cdecl file helpers.
    /// </summary>
    [DllImport("SPSWL_API.dll", EntryPoint = "#48", CharSet = CharSet.Unicode)]
      public static extern void LoadSmartLabelFile(string src);

    /// <summary>
    /// ExactSpelling stops the marshaler from probing A or W variants of the name. The value is the
    /// operating-system thread id, which differs from the managed thread id.
    /// </summary>
    [DllImport("Kernel32", EntryPoint = "GetCurrentThreadId", ExactSpelling = true)]
      public static extern int GetCurrentThreadId(); // DllImport for using the GetCurrentThreadId method in kernel32.dll
  }
}
