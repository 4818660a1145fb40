/*
 * Declares the COM contracts through which managed code drives a TWAIN scanning component. They
 * consist of a dispatch interface, a source collection class that `foreach` can walk, and the
 * enums passed to their members. A caller reads or sets scan settings through the interface's
 * properties, chooses a device through the source list or the selection dialog, and then calls
 * `Acquire`. No logic runs in managed code: every member is an extern call into the component, and
 * failures come back as COM exceptions.
 */
namespace TORDEREL.Interop.ImgXTwain61 {
  using System;
  using System.Collections;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using ImgX6;


  /// <summary>
  /// `ComImport` means the runtime never creates this type itself. It is only a view cast onto a
  /// COM object, and each member is reached through its `DispId`, so the `DispId` values must stay
  /// unchanged for calls to land on the right member.
  /// </summary>
  [ComImport, Guid("37941EBE-49C9-47A5-B779-CCB2F2E3F01A"), TypeLibType((short) 16)]
  public interface ImgXTwain___v0
  {
    /// <summary>
    /// Read-only and marshaled as an interface pointer to the `ImgX` type from `ImgX6`, so managed
    /// code can read this link but cannot replace it.
    /// </summary>
    [DispId(1745027093)]
    ImgX ImgX { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027093)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    /// <summary>
    /// Paired getters and setters share one `DispId`, so reading and writing a setting go through
    /// the same dispatch member.
    /// </summary>
    [DispId(1745027092)]
    bool AutoBrightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027092)] 
      set; }

    [DispId(1745027091)]
    bool AutoFeed { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027091)] 
      set; }

    [DispId(1745027090)]
    int BitDepth { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027090)] 
      set; }

    [DispId(1745027089)]
    int Brightness { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027089)] 
      set; }

    [DispId(1745027088)]
    int Contrast { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027088)] 
      set; }

    /// <summary>
    /// The name travels as a BSTR both ways, and the setter's `In` marks the string as sent only,
    /// never read back.
    /// </summary>
    [DispId(1745027087)]
    string CurrentSource { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027087)] 
      [param: In, MarshalAs(UnmanagedType.BStr)] set; }

    [DispId(1745027086)]
    bool FeederEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027086)] 
      set; }

    /// <summary>
    /// Read-only like `PhysicalHeight`, `PhysicalWidth` and `TwainDLLExists` below: these report
    /// state and have no setter to change it.
    /// </summary>
    [DispId(1745027085)]
    bool FeederLoaded { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027085)] get; }

    [DispId(1745027084)]
    int FeederOrder { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027084)] 
      set; }

    [DispId(1745027083)]
    double Gamma { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027083)] 
      set; }

    [DispId(1745027082)]
    bool Indicators { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027082)] 
      set; }

    [DispId(1745027081)]
    int MaxCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027081)] 
      set; }

    [DispId(1745027080)]
    int PhysicalHeight { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027080)] get; }

    [DispId(1745027079)]
    int PhysicalWidth { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027079)] get; }

    /// <summary>
    /// Typed with `ImgXTwain_PixelTypes`, so only the four values declared in that enum are named
    /// here.
    /// </summary>
    [DispId(1745027078)]
    ImgXTwain_PixelTypes PixelType { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027078)] 
      set; }

    [DispId(1745027077)]
    int Resolution { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027077)] 
      set; }

    [DispId(1745027076)]
    double Scaling { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027076)] 
      set; }

    /// <summary>
    /// Returns the source collection as an interface, which `ImgXTwain_SourcesClass` implements
    /// together with `IEnumerable` for `foreach`.
    /// </summary>
    [DispId(1745027075)]
    ImgXTwain_Sources Sources { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027075)] [return: MarshalAs(UnmanagedType.Interface)] get; }

    [DispId(1745027074)]
    ImgXTwain_Units Units { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027074)] 
      set; }

    [DispId(1745027073)]
    int XFerCount { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027073)] 
      set; }

    [DispId(1745027072)]
    int ZoomFactor { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027072)] 
      set; }

    /// <summary>
    /// The strings go as BSTRs and the version parts as `short`, so a major or minor number above
    /// 32767 cannot be passed. Country and language are typed enums rather than raw codes.
    /// </summary>
    [DispId(1610809368)]
    void SetApplicationInformation([In, MarshalAs(UnmanagedType.BStr)] string Manufacturer, [In, MarshalAs(UnmanagedType.BStr)] string ProductFamily, [In, MarshalAs(UnmanagedType.BStr)] string ProductName, [In, MarshalAs(UnmanagedType.BStr)] string VersionInfo, [In] short VersionMajor, [In] short VersionMinor, [In] ImgXTwain_Countries Country, [In] ImgXTwain_Languages Language);
    /// <summary>
    /// The window handle is a 32-bit `int`. In a 64-bit process an `IntPtr` handle must be narrowed
    /// with `ToInt32`, which throws `OverflowException` if the value does not fit.
    /// </summary>
    [DispId(1610809369)]
    bool OpenTwain([In] int hWnd);
    [DispId(1610809370)]
    void CloseTwain();
    /// <summary>
    /// `hWnd` is optional with no default given, so a caller that omits it passes `0`.
    /// </summary>
    [DispId(1610809371)]
    void SelectSource([In, Optional] int hWnd);
    /// <summary>
    /// Omitting both arguments passes `HideInterface` as false, so the device dialog is shown, and
    /// `hWnd` as `0`. `InterfaceCanBeHidden` reports whether hiding can take effect.
    /// </summary>
    [DispId(1610809372)]
    void Acquire([In, Optional, DefaultParameterValue(false)] bool HideInterface, [In, Optional] int hWnd);
    [DispId(1610809373)]
    bool QuerySupport([In] ImgXTwain_Capabilities capID);
    /// <summary>
    /// All three values are `ref`, so the caller must assign them before the call. After it
    /// returns, they hold whatever the component wrote. For example, pass three zeros and read
    /// current, minimum and maximum back for `ixtrcBrightness`.
    /// </summary>
    [DispId(1610809374)]
    void GetCapRange([In] ImgXTwain_RangeCapabilities capType, [In, Out] ref int CurrentValue, [In, Out] ref int MinValue, [In, Out] ref int MaxValue);
    /// <summary>
    /// The array is passed by `ref`, so the component may hand back a different array. Read the
    /// values from the variable after the call instead of keeping an earlier reference.
    /// </summary>
    [DispId(1610809375)]
    int GetResolutionValues([In, Out] ref int[] resArray);
    /// <summary>
    /// `FeedPage`, `ClearPage` and `RewindPage` take no arguments and return nothing, so any error
    /// reaches the caller only as an exception.
    /// </summary>
    [DispId(1610809376)]
    void FeedPage();
    [DispId(1610809377)]
    void ClearPage();
    [DispId(1610809378)]
    void RewindPage();
    [DispId(1745027107)]
    bool TwainDLLExists { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027107)] get; }

    [DispId(1745027108)]
    int PendingTransfers { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027108)] get; }

    [DispId(1745027110)]
    bool DeviceOnline { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027110)] get; }

    [DispId(1745027109)]
    bool FeederControl { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027109)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027109)] 
      set; }

    /// <summary>
    /// Takes the same `ImgXTwain_Capabilities` argument as `QuerySupport` but is a separate
    /// dispatch member with its own `DispId`.
    /// </summary>
    [DispId(1610809385)]
    bool HasCapability([In] ImgXTwain_Capabilities capID);
    /// <summary>
    /// Settable, whereas `DuplexSupport` below is read-only and typed by its own enum.
    /// </summary>
    [DispId(1745027115)]
    bool DuplexEnabled { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027115)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027115)] 
      set; }

    [DispId(1745027114)]
    ImgXTwain_DuplexCapability DuplexSupport { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027114)] get; }

    [DispId(1745027116)]
    bool InterfaceCanBeHidden { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027116)] get; }

    /// <summary>
    /// The enumerable collection returned by `Sources` comes from the component, so a fresh read
    /// after this call is the way to see its current list.
    /// </summary>
    [DispId(1610809397)]
    void RefreshSources();
    [DispId(1745027126)]
    ImgXTwain_FrameSize FrameSize { [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027126)] get; [MethodImpl(MethodImplOptions.InternalCall), DispId(1745027126)] 
      set; }
  }

  /// <summary>
  /// `ClassInterface` with value zero generates no class interface of its own, so callers reach
  /// this class only through the interfaces it lists.
  /// </summary>
  [Guid("6025A9A3-A92F-49FA-A437-005FE2E8B366"), ComImport, ClassInterface((short) 0)]
  public class ImgXTwain_SourcesClass : _ImgXTwain_Sources, ImgXTwain_Sources, IEnumerable
  {
    /// <summary>
    /// `DispId` -4 is the standard COM id for a new enumerator. The custom marshaler wraps the
    /// returned `IEnumVARIANT` as an `IEnumerator`, which is what lets `foreach` walk the sources.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall), DispId(-4)] [return: MarshalAs(UnmanagedType.CustomMarshaler, MarshalType="System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
    public virtual extern IEnumerator GetEnumerator();
    public virtual extern int count { [MethodImpl(MethodImplOptions.InternalCall)] get; }
  }

  /// <summary>
  /// Several names are aliases that share a value, for example `TWLG_DAN` and `TWLG_DANISH` are
  /// both `0`. `ToString` on such a value may return either name, and a `switch` cannot list both
  /// aliases as separate cases.
  /// </summary>
  [Guid("3A826C4A-55C5-465B-AB80-9F0FF56D41D9")]
  public enum ImgXTwain_Languages
  {
    TWLG_DAN = 0,
    TWLG_DUT = 1,
    TWLG_ENG = 2,
    TWLG_FCF = 3,
    TWLG_FIN = 4,
    TWLG_FRN = 5,
    TWLG_GER = 6,
    TWLG_ICE = 7,
    TWLG_ITN = 8,
    TWLG_NOR = 9,
    TWLG_POR = 10,
    TWLG_SPA = 11,
    TWLG_SWE = 12,
    TWLG_USA = 13,
    /// <summary>
    /// `TWLG_USERLOCALE` is the only negative member, so code that assumes the values run from `0`
    /// upward must handle it separately.
    /// </summary>
    TWLG_USERLOCALE = -1,
    TWLG_AFRIKAANS = 14,
    TWLG_ALBANIA = 15,
    TWLG_ARABIC = 16,
    TWLG_ARABIC_ALGERIA = 17,
    TWLG_ARABIC_BAHRAIN = 18,
    TWLG_ARABIC_EGYPT = 19,
    TWLG_ARABIC_IRAQ = 20,
    TWLG_ARABIC_JORDAN = 21,
    TWLG_ARABIC_KUWAIT = 22,
    TWLG_ARABIC_LEBANON = 23,
    TWLG_ARABIC_LIBYA = 24,
    TWLG_ARABIC_MOROCCO = 25,
    TWLG_ARABIC_OMAN = 26,
    TWLG_ARABIC_QATAR = 27,
    TWLG_ARABIC_SAUDIARABIA = 28,
    TWLG_ARABIC_SYRIA = 29,
    TWLG_ARABIC_TUNISIA = 30,
    TWLG_ARABIC_UAE = 31,
    TWLG_ARABIC_YEMEN = 32,
    TWLG_BASQUE = 33,
    TWLG_BYELORUSSIAN = 34,
    TWLG_BULGARIAN = 35,
    TWLG_CATALAN = 36,
    TWLG_CHINESE = 37,
    TWLG_CHINESE_HONGKONG = 38,
    TWLG_CHINESE_PRC = 39,
    TWLG_CHINESE_SINGAPORE = 40,
    TWLG_CHINESE_SIMPLIFIED = 41,
    TWLG_CHINESE_TAIWAN = 42,
    TWLG_CHINESE_TRADITIONAL = 43,
    TWLG_CROATIA = 44,
    TWLG_CZECH = 45,
    /// <summary>
    /// From here, many names reuse the values of the short codes above, for example
    /// `TWLG_ENGLISH_USA` equals `TWLG_USA`, which is `13`. New values start again at `46`.
    /// </summary>
    TWLG_DANISH = 0,
    TWLG_DUTCH = 1,
    TWLG_DUTCH_BELGIAN = 46,
    TWLG_ENGLISH = 2,
    TWLG_ENGLISH_AUSTRALIAN = 47,
    TWLG_ENGLISH_CANADIAN = 48,
    TWLG_ENGLISH_IRELAND = 49,
    TWLG_ENGLISH_NEWZEALAND = 50,
    TWLG_ENGLISH_SOUTHAFRICA = 51,
    TWLG_ENGLISH_UK = 52,
    TWLG_ENGLISH_USA = 13,
    TWLG_ESTONIAN = 53,
    TWLG_FAEROESE = 54,
    TWLG_FARSI = 55,
    TWLG_FINNISH = 4,
    TWLG_FRENCH = 5,
    TWLG_FRENCH_BELGIAN = 56,
    TWLG_FRENCH_CANADIAN = 3,
    TWLG_FRENCH_LUXEMBOURG = 57,
    TWLG_FRENCH_SWISS = 58,
    TWLG_GERMAN = 6,
    TWLG_GERMAN_AUSTRIAN = 59,
    TWLG_GERMAN_LUXEMBOURG = 60,
    TWLG_GERMAN_LIECHTENSTEIN = 61,
    TWLG_GERMAN_SWISS = 62,
    TWLG_GREEK = 63,
    TWLG_HEBREW = 64,
    TWLG_HUNGARIAN = 65,
    TWLG_ICELANDIC = 7,
    TWLG_INDONESIAN = 66,
    TWLG_ITALIAN = 8,
    TWLG_ITALIAN_SWISS = 67,
    TWLG_JAPANESE = 68,
    TWLG_KOREAN = 69,
    TWLG_KOREAN_JOHAB = 70,
    TWLG_LATVIAN = 71,
    TWLG_LITHUANIAN = 72,
    TWLG_NORWEGIAN = 9,
    TWLG_NORWEGIAN_BOKMAL = 73,
    TWLG_NORWEGIAN_NYNORSK = 74,
    TWLG_POLISH = 75,
    TWLG_PORTUGUESE = 10,
    TWLG_PORTUGUESE_BRAZIL = 76,
    TWLG_ROMANIAN = 77,
    TWLG_RUSSIAN = 78,
    TWLG_SERBIAN_LATIN = 79,
    TWLG_SLOVAK = 80,
    TWLG_SLOVENIAN = 81,
    TWLG_SPANISH = 11,
    TWLG_SPANISH_MEXICAN = 82,
    TWLG_SPANISH_MODERN = 83,
    TWLG_SWEDISH = 12,
    TWLG_THAI = 84,
    TWLG_TURKISH = 85,
    TWLG_UKRANIAN = 86,
    TWLG_ASSAMESE = 87,
    TWLG_BENGALI = 88,
    TWLG_BIHARI = 89,
    TWLG_BODO = 90,
    TWLG_DOGRI = 91,
    TWLG_GUJARATI = 92,
    TWLG_HARYANVI = 93,
    TWLG_HINDI = 94,
    TWLG_KANNADA = 95,
    TWLG_KASHMIRI = 96,
    TWLG_MALAYALAM = 97,
    TWLG_MARATHI = 98,
    TWLG_MARWARI = 99,
    TWLG_MEGHALAYAN = 100,
    TWLG_MIZO = 101,
    TWLG_NAGA = 102,
    TWLG_ORISSI = 103,
    TWLG_PUNJABI = 104,
    TWLG_PUSHTU = 105,
    TWLG_SERBIAN_CYRILLIC = 106,
    TWLG_SIKKIMI = 107,
    TWLG_SWEDISH_FINLAND = 108,
    TWLG_TAMIL = 109,
    TWLG_TELUGU = 110,
    TWLG_TRIPURI = 111,
    TWLG_URDU = 112,
    TWLG_VIETNAMESE = 113
  }

  /// <summary>
  /// These are the values the `PixelType` property accepts.
  /// </summary>
  [Guid("E8A1A4FF-DA4E-400E-9FFA-129DDABEAE58")]
  public enum ImgXTwain_PixelTypes
  {
    TWPT_BW = 0,
    TWPT_GRAY = 1,
    TWPT_RGB = 2,
    TWPT_PALETTE = 3,
    ImgXTwain_PT_BW = TWPT_BW,
    ImgXTwain_PT_RGB = TWPT_RGB
  }

  /// <summary>
  /// The values are sparse and do not start at zero, so casting a small index such as `0` to this
  /// enum gives no named member. Pass the named members to `GetCapRange`.
  /// </summary>
  [Guid("9DE7AA61-92FB-4901-86A1-3C1943D86BC7")]
  public enum ImgXTwain_RangeCapabilities
  {
    ixtrcBrightness = 0x1101,
    ixtrcContrast = 0x1103,
    ixtrcScaling = 0x1124,
    ixtrcZoomFactor = 0x113e
  }

  /// <summary>
  /// Holds the units the `Units` property accepts, numbered `0` to `5` without gaps.
  /// </summary>
  [Guid("7B2E7E9D-B985-491D-B6E2-3ABC2AC3D3FF")]
  public enum ImgXTwain_Units
  {
    TWUN_INCHES = 0,
    TWUN_CENTIMETERS = 1,
    TWUN_PICAS = 2,
    TWUN_POINTS = 3,
    TWUN_TWIPS = 4,
    TWUN_PIXELS = 5
  }
}
