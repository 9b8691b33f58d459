/*
 * Declares the managed contract through which .NET code calls a COM control. No member has a
 * managed body: the runtime turns each call into an IDispatch invocation that carries the member's
 * DispId and its arguments packed as VARIANTs. Strings cross as BSTRs, and ref parameters are
 * passed by reference so the control can write into the caller's variables. bool maps to
 * VARIANT_BOOL and short to a 16-bit integer. The interface keeps no state of its own, so whatever
 * one call leaves for a later call lives in the COM object behind it.
 */
namespace DOCCAMERAOCXLib
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Dispatch-only interface: every call goes through IDispatch::Invoke by DispId, not by vtable
    /// slot. Member order here does not matter, but each DispId must match the control's type library.
    /// </summary>
    [ComImport, Guid("995819D5-2AB1-4844-B6C8-8583423108E0"), TypeLibType(TypeLibTypeFlags.FHidden | TypeLibTypeFlags.FDispatchable), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _DDoccameraOcx
    {
        /// <summary>
        /// The bool result is the control's own return value, converted from VARIANT_BOOL. DispId 1
        /// starts the numbering.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bStopPlay();
        /// <summary>
        /// Whether DispId is written before or after MethodImpl has no effect on the binding.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(2)]
        bool bStartPlay();
        /// <summary>
        /// DispIds 1 to 3 take no arguments, so a wrong id would not surface as an argument error;
        /// a different operation would simply run.
        /// </summary>
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bPausePlay();
        /// <summary>
        /// Path and name travel as two separate BSTRs, and nothing here joins them. A null C#
        /// string arrives as a null BSTR rather than an empty one.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSaveBMP([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Same two-BSTR shape as bSaveBMP, on the next id.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(5)]
        bool bSaveJPG([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// DispIds 4 to 6 share one signature, so swapping two of these ids would still compile and
        /// dispatch.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(6)]
        bool bSavePNG([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// bSaveTIF uses DispId 7, while DispId 0x17 belongs to bSaveTIFEx further down. Each
        /// DispId must match the control's type library, so never renumber by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(7)]
        bool bSaveTIF([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// void return: the caller gets no result to check from this call.
        /// </summary>
        [DispId(8), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void displayVideoPara();
        /// <summary>
        /// Takes two ints by value. Its read counterpart is vGetDPI at DispId 11.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetDPI(int DPI_X, int DPI_Y);
        /// <summary>
        /// The four floats go in the order R, G, B, WB, the same order vGetTIFPara uses at DispId
        /// 12.
        /// </summary>
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetTIFPara(float fRPara, float fGPara, float fBPara, float fWBPara);
        /// <summary>
        /// Both ints are by-reference arguments. C# requires them to be assigned before the call,
        /// as in int x = 0, y = 0; vGetDPI(ref x, ref y); afterwards they hold whatever the control
        /// wrote.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        void vGetDPI(ref int DPI_X, ref int DPI_Y);
        /// <summary>
        /// Four by-reference floats that mirror vSetTIFPara. Every variable must be initialized
        /// before the call, and each one is overwritten with the control's value.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vGetTIFPara(ref float fRPara, ref float fGPara, ref float fBPara, ref float fWBPara);
        /// <summary>
        /// The value travels as a 16-bit short; iGetRotate at DispId 14 returns the same type.
        /// </summary>
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetRotate(short Rotate);
        /// <summary>
        /// Returns a short directly rather than through a ref argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(14)]
        short iGetRotate();
        /// <summary>
        /// All four arguments are strings in the order gray path, gray name, tif path, tif name.
        /// Swapping the pairs still compiles, so only the order protects the result.
        /// </summary>
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSaveGrayAndTIF([In, MarshalAs(UnmanagedType.BStr)] string grayPath, [MarshalAs(UnmanagedType.BStr), In] string grayName, [MarshalAs(UnmanagedType.BStr), In] string tifPath, [MarshalAs(UnmanagedType.BStr), In] string tifName);
        /// <summary>
        /// DispId 0x10 is 16 and continues straight on from the decimal 15 above. Ids in this
        /// interface mix decimal and hex notation.
        /// </summary>
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSaveTifToOCR([In, MarshalAs(UnmanagedType.BStr)] string tifPath, [MarshalAs(UnmanagedType.BStr), In] string tifName);
        /// <summary>
        /// The mode arrives as a short. Its meaning is defined by the control, not by this
        /// declaration.
        /// </summary>
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSetMode(short iMode);
        /// <summary>
        /// Four shorts, so each coordinate is limited to -32768 through 32767 unless the caller
        /// casts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x12)]
        bool bSetImageArea(short iX1, short iY1, short iX2, short iY2);
        /// <summary>
        /// Calls bind by DispId 0x13, not by the member name. Renaming this C# member would not
        /// change which control method runs, but changing the id would.
        /// </summary>
        [DispId(0x13), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSetIamgeXYZoom(float fImageXYZoom);
        /// <summary>
        /// DispId(20) is decimal for 0x14 and fills the gap between 0x13 and 0x15.
        /// </summary>
        [DispId(20), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetImageQuality(short sImageQuality);
        /// <summary>
        /// Getter paired with vSetImageQuality; both use short.
        /// </summary>
        [DispId(0x15), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        short sGetImageQuality();
        /// <summary>
        /// The window handle is passed as a 32-bit int. A caller converting an IntPtr with ToInt32
        /// gets an OverflowException if the handle value does not fit in 32 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x16)]
        bool bStartPlayEx(int hwnd);
        /// <summary>
        /// DispId 0x17 sits in sequence among the higher ids. Keep it paired with this method, not
        /// with bSaveTIF.
        /// </summary>
        [DispId(0x17), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSaveTIFEx([In, MarshalAs(UnmanagedType.BStr)] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName, short iMulPageFlag);
        /// <summary>
        /// Returns the flag that vSetSkewFlag at DispId 0x19 takes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x18)]
        bool bGetSkewFlag();
        /// <summary>
        /// The bool crosses as a VARIANT_BOOL.
        /// </summary>
        [DispId(0x19), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetSkewFlag(bool flag);
        /// <summary>
        /// Getter for the flag set through DispId 0x1b.
        /// </summary>
        [DispId(0x1a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bGetDelHBFlag();
        /// <summary>
        /// Setter matching bGetDelHBFlag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x1b)]
        void vSetDelHBFlag(bool bFlag);
        /// <summary>
        /// Takes the rotation as a short, like vSetRotate.
        /// </summary>
        [DispId(0x1c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bStartPlay2(short sRotate);
        /// <summary>
        /// Same as bStartPlay2 with an int handle added before the rotation, so argument order is
        /// handle first.
        /// </summary>
        [DispId(0x1d), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bStartPlay2Ex(int hwnd, short sRotate);
        /// <summary>
        /// DispId(30) equals 0x1e and keeps the sequence between 0x1d and 0x1f.
        /// </summary>
        [DispId(30), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetCapturePin();
        /// <summary>
        /// Two-BSTR path and name pair, like the other save calls.
        /// </summary>
        [DispId(0x1f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSaveGray([MarshalAs(UnmanagedType.BStr), In] string grayPath, [In, MarshalAs(UnmanagedType.BStr)] string grayName);
        /// <summary>
        /// DispId 0x20 is 32.
        /// </summary>
        [DispId(0x20), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSaveTifJPG([MarshalAs(UnmanagedType.BStr), In] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Takes one full path rather than a path and name pair, followed by a short rotation.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x21)]
        bool bRotateJpgImage([MarshalAs(UnmanagedType.BStr), In] string pathName, short Rotate);
        /// <summary>
        /// Single path argument. bDeleteFileForever at DispId 0x36 is a separate id with the same
        /// signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x22)]
        bool bDeleteFile([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        /// <summary>
        /// The destination comes before the source. Both are strings, so a swapped call compiles
        /// and copies the wrong way.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x23)]
        bool bCopyFile([In, MarshalAs(UnmanagedType.BStr)] string toPath, [MarshalAs(UnmanagedType.BStr), In] string fromPath);
        /// <summary>
        /// Same destination-then-source order as bCopyFile.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x24)]
        bool bMoveFile([MarshalAs(UnmanagedType.BStr), In] string toPath, [MarshalAs(UnmanagedType.BStr), In] string fromPath);
        /// <summary>
        /// Same destination-then-source order as bCopyFile and bMoveFile.
        /// </summary>
        [DispId(0x25), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bReNameFile([MarshalAs(UnmanagedType.BStr), In] string toPath, [MarshalAs(UnmanagedType.BStr), In] string fromPath);
        /// <summary>
        /// The port is a C# short, which holds -32768 to 32767. Port 8080 passes as is, while 40000
        /// must be sent as unchecked((short)40000), which is -25536 and carries the same 16 bits.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x26)]
        bool bUpLoadImage([MarshalAs(UnmanagedType.BStr), In] string fileName, [MarshalAs(UnmanagedType.BStr), In] string serverName, short usPort, [In, MarshalAs(UnmanagedType.BStr)] string objectName);
        /// <summary>
        /// Single BSTR argument with a bool result.
        /// </summary>
        [DispId(0x27), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bDispPath([MarshalAs(UnmanagedType.BStr), In] string path);
        /// <summary>
        /// DispId(40) is 0x28. The returned BSTR is converted into a managed string by the
        /// marshaler.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(40)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sGetBarCode([MarshalAs(UnmanagedType.BStr), In] string imagePath);
        /// <summary>
        /// The resolution selector is a short whose values are defined by the control.
        /// </summary>
        [DispId(0x29), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetResolution(short resolutionType);
        /// <summary>
        /// Takes no argument and returns its text as a BSTR converted to string.
        /// </summary>
        [DispId(0x2a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sGetBase64();
        /// <summary>
        /// DispId 0x2b is 43. Id 0x2c, which is 44, is skipped here and is used further down by
        /// sUpLoadImageEx2, which has the same six parameters.
        /// </summary>
        [DispId(0x2b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bUpLoadImageEx([MarshalAs(UnmanagedType.BStr), In] string fileName, [In, MarshalAs(UnmanagedType.BStr)] string serverName, short usPort, [MarshalAs(UnmanagedType.BStr), In] string objectName, bool bWaitUI, bool bRetUI);
        /// <summary>
        /// DispId 0x2d resumes the run after the skipped 0x2c.
        /// </summary>
        [DispId(0x2d), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bStartPlayRotate(short Rotate);
        /// <summary>
        /// Same BSTR return handling as sGetBase64, but selected by a short argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x2e)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sGetImageBase64(short imageType);
        /// <summary>
        /// Start of a run of ids from 0x2f to 0x32, which is 47 to 50, that ends with bSavePDFEnd.
        /// </summary>
        [DispId(0x2f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSavePDFStart([MarshalAs(UnmanagedType.BStr), In] string filePath, [In, MarshalAs(UnmanagedType.BStr)] string fileName);
        /// <summary>
        /// Takes no arguments, so whatever it acts on must already be held by the control.
        /// </summary>
        [DispId(0x30), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSavePDFColorPage();
        /// <summary>
        /// DispId 0x31 is 49, next to the colour-page call at 0x30.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x31)]
        bool bSavePDFBWPage();
        /// <summary>
        /// DispId(50) is decimal for 0x32, right after 0x31.
        /// </summary>
        [DispId(50), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bSavePDFEnd();
        /// <summary>
        /// Compression type is passed as a short and nothing is returned.
        /// </summary>
        [DispId(0x33), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetVideoCompressType(short compressType);
        /// <summary>
        /// void return, so success or failure cannot be read from this call. The arguments are a
        /// short followed by a path and name pair.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x34)]
        void AutoScan(short sImageType, [MarshalAs(UnmanagedType.BStr), In] string filePath, [MarshalAs(UnmanagedType.BStr), In] string fileName);
        /// <summary>
        /// Single directory path with a bool result.
        /// </summary>
        [DispId(0x35), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bCreateDir([In, MarshalAs(UnmanagedType.BStr)] string dirPath);
        /// <summary>
        /// Shares its signature with bDeleteFile but is a distinct id, 0x36, so the two dispatch to
        /// different control methods.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x36)]
        bool bDeleteFileForever([In, MarshalAs(UnmanagedType.BStr)] string pathName);
        /// <summary>
        /// Takes no arguments, unlike sGetBarCode at DispId 40, which takes an image path.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x37)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sGetBarCodeOnline();
        /// <summary>
        /// Two shorts sit between the two strings, so the order is source image, language, file
        /// type, output path.
        /// </summary>
        [DispId(0x38), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bOCRImage([In, MarshalAs(UnmanagedType.BStr)] string ImagePathName, short iLanguageType, short iFileType, [In, MarshalAs(UnmanagedType.BStr)] string filePathName);
        /// <summary>
        /// Mixes short, string and short arguments. Because the two flags are both shorts, swapping
        /// them compiles silently.
        /// </summary>
        [DispId(0x39), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetWaterPrint(short iWaterPrintFlag, [In, MarshalAs(UnmanagedType.BStr)] string sWaterPrintInfo, short iAddTimeFlag);
        /// <summary>
        /// Exposure travels as a 16-bit short.
        /// </summary>
        [DispId(0x3a), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetExposure(short iExposure);
        /// <summary>
        /// Returns a BSTR converted to string and takes the same language short as bOCRImage.
        /// </summary>
        [DispId(0x3b), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sOCRImageToString([MarshalAs(UnmanagedType.BStr), In] string ImagePathName, short iLanguageType);
        /// <summary>
        /// The port here is a string, so it has no 16-bit limit, unlike usPort in the upload calls.
        /// The result is a short code rather than a bool, and the seven strings must be given in
        /// the declared order.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(60)]
        short iUploadFileToFtp([In, MarshalAs(UnmanagedType.BStr)] string host, [In, MarshalAs(UnmanagedType.BStr)] string port, [In, MarshalAs(UnmanagedType.BStr)] string userName, [In, MarshalAs(UnmanagedType.BStr)] string password, [MarshalAs(UnmanagedType.BStr), In] string filePath, [MarshalAs(UnmanagedType.BStr), In] string ftpPath, [MarshalAs(UnmanagedType.BStr), In] string fileName);
        /// <summary>
        /// The font size is a short.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x3d)]
        void vSetWaterPrintFontSize(short fontSize);
        /// <summary>
        /// The colour is passed as a single 32-bit int.
        /// </summary>
        [DispId(0x3e), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetWaterPrintFontColor(int rgb);
        /// <summary>
        /// The position is two shorts, x then y.
        /// </summary>
        [DispId(0x3f), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetWaterPrintPos(short x, short y);
        /// <summary>
        /// DispIds 0x40 and 0x41 are 64 and 65 and pair this call with bStopRec.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x40)]
        bool bStartRec([MarshalAs(UnmanagedType.BStr), In] string aviPath);
        /// <summary>
        /// Takes no arguments.
        /// </summary>
        [DispId(0x41), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        bool bStopRec();
        /// <summary>
        /// Declared out of sequence but keeps id 0x2c, the gap left between 0x2b and 0x2d. It has
        /// the same six parameters as bUpLoadImageEx and returns a string instead of a bool.
        /// </summary>
        [DispId(0x2c), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sUpLoadImageEx2([MarshalAs(UnmanagedType.BStr), In] string fileName, [MarshalAs(UnmanagedType.BStr), In] string serverName, short usPort, [In, MarshalAs(UnmanagedType.BStr)] string objectName, bool bWaitUI, bool bRetUI);
        /// <summary>
        /// DispId 0x42 resumes after 0x41. It adds a short bit-depth argument to the bSaveGray
        /// signature.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x42)]
        bool bSaveGrayEx([In, MarshalAs(UnmanagedType.BStr)] string grayPath, [In, MarshalAs(UnmanagedType.BStr)] string grayName, short iGrayBpp);
        /// <summary>
        /// Brightness is a 16-bit short.
        /// </summary>
        [DispId(0x43), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetBrightness(short iBrightness);
        /// <summary>
        /// Contrast is a 16-bit short, like brightness.
        /// </summary>
        [DispId(0x44), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void vSetContrast(short iContrast);
        /// <summary>
        /// The bool crosses as a VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime), DispId(0x45)]
        void vSetA3To2A4Flag(bool flag);
        /// <summary>
        /// DispId(70) is 0x46, right after 0x45.
        /// </summary>
        [DispId(70), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string sGetDevicesId();
        /// <summary>
        /// -552 is the standard OLE DISPID_ABOUTBOX, the reserved id that controls use for their
        /// About box.
        /// </summary>
        [DispId(-552), MethodImpl(MethodImplOptions.InternalCall | MethodImplOptions.PreserveSig, MethodCodeType=MethodCodeType.Runtime)]
        void AboutBox();
    }
}
