/*
 * Lists the component's error codes as a signed 32-bit enum, so a COMException.ErrorCode, which is
 * an int, can be cast to ImgX_Errors and compared or switched on directly. Nearly every member is
 * negative, the form a failure HRESULT takes when read as an int. Codes not listed here still cast
 * without error, and Enum.IsDefined reports whether a code is known.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members must keep these exact numbers, because codes coming back from the component are
    /// matched by value, not by name.
    /// </summary>
    [Guid("9E3764C8-6DB1-4917-A0E0-ED4A83E270C5")]
    public enum ImgX_Errors
    {
        ixeBadDescryption = -2147220804,
        ixeBadEncryption = -2147220803,
        ixeBadISParameter = -2147220847,
        ixeBadManager = -2147220814,
        ixeBadPAXPassword = -2147220809,
        ixeBadTIFFPage = -2147220587,
        ixeBitDepthMismatch = -2147220824,
        ixeBITBLTFailed = -2147220823,
        ixeBufferTooSmall = -2147220822,
        ixeCompressionFailed = -2147220802,
        ixeCompressedBMP = -2147220845,
        ixeCreateDIBitmapFailed = -2147220817,
        ixeCreateDIBSection = -2147220812,
        ixeCrtCmpBmpFail = -2147220829,
        ixeClientCertificateNeeded = -2147220589,
        ixeDecompressionFailed = -2147220801,
        ixeDeviceContextErr = -2147220842,
        ixeDisabledGIF = -2147220840,
        ixeFileOpenError = -2147220850,
        ixeFileReadError = -2147220849,
        ixeFileWriteError = -2147220848,
        ixeFontError = -2147220834,
        ixeGetDIBitsErr = -2147220841,
        /// <summary>
        /// This is a separate code from ixeGetDIBitsErr, so code that checks for GetDIBits failures
        /// needs to test both.
        /// </summary>
        ixeGetDIBitsErr2 = -2147220827,
        ixeGetWinMetaFileBits = -2147220810,
        ixeHTTPError = -2147220591,
        ixeInternalError = -2147220835,
        ixeInvalidBMP = -2147220846,
        ixeInvalidEXIFFormat = -2147220796,
        ixeInvalidGIF = -2147220844,
        ixeInvalidGIFVersion = -2147220818,
        /// <summary>
        /// Shares its value with ixeReadURL. ToString on that code may return either name, and a
        /// switch cannot list both as case labels.
        /// </summary>
        ixeInvalidInternetConnection = -2147220594,
        ixeInvalidIPTC = -2147220794,
        ixeInvalidJPG = -2147220843,
        ixeInvalidPAX = -2147220808,
        ixeInvalidPCD = -2147220789,
        ixeInvalidPCX = -2147220830,
        ixeInvalidParameter = 5,
        ixePCDIndex = -2147220788,
        ixeInvalidPhotoshopResource = -2147220785,
        ixeInvalidPNG = -2147220837,
        ixeInvalidPSD = -2147220806,
        ixeInvalidPSDSubFormat = -2147220805,
        ixeInvalidTGA = -2147220820,
        ixeInvalidTIF = -2147220832,
        ixeInvalidTLA = -2147220800,
        ixeInvalidURL = -2147220592,
        ixeInvalidUserOrPass = -2147220590,
        ixeInvalidWBMP = -2147220799,
        ixeInvalidWMF = -2147220825,
        ixeLZWNotActivated = -2147220816,
        ixeNoClipBoardBitmap = -2147220595,
        ixeNoError = -2147220852,
        ixeNoIPTCTag = -2147220793,
        ixeNoLines = -2147220828,
        ixeNoSupport = -2147220807,
        ixeNoTGAThumbnail = -2147220819,
        ixeTagDoesNotExist = -2147220588,
        ixeNoTIFLZW = -2147220831,
        ixeNoThreadLocaleStorage = -2147220797,
        ixeNoEXIFString = -2147220795,
        ixeNoXFormPoly = -2147220790,
        ixeNonConvexPoly = -2147220791,
        ixeObsolete = -2147220813,
        ixeOperationAborted = -2147220838,
        ixeOperationNotSupported = -2147220826,
        ixeOutOfMemory = -2147220851,
        ixePngInterlaced = -2147220792,
        ixePNGCreateError = -2147220836,
        /// <summary>
        /// Has the same value as ixeInvalidInternetConnection, so a check for one also matches the
        /// other.
        /// </summary>
        ixeReadURL = -2147220594,
        ixeReadURL2 = -2147220593,
        ixeResourceNotFound = -2147220839,
        ixeSelectObjectFailed = -2147220815,
        ixeSetWinMetaFileBits = -2147220811,
        ixeTIFError = -2147220833,
        ixeTooManyColors = -2147220821,
        ixeUnknownImage = -2147220596,
        ixeUnsupportedTIFTag = -2147220798
    }
}
