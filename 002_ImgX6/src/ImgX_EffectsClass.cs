/*
 * Declares a wrapper class through which managed code creates the component's effects object and
 * calls its image operations. Every method is an extern with no managed body: the runtime forwards
 * each call through COM and matches it to the component's method by its dispatch ID. Strings
 * travel as BSTRs and colour, palette and gradient arguments travel as COM interface pointers. The
 * class declares no fields, so any state carried from one call to the next lives inside the COM
 * object. Nearly every method ends with an optional UndoText that defaults to an empty string.
 */
namespace ImgX6
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport with this Guid makes `new ImgX_EffectsClass()` create the COM object registered
    /// under that CLSID, and the instance is a runtime-callable wrapper. ClassInterfaceType.None
    /// means no class interface is generated, so callers reach members through the implemented
    /// interfaces. The ComSourceInterfaces string uses the attribute's null-separated list format:
    /// a single event interface name, ended by a double null.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComSourceInterfaces("ImgX6.__ImgX_Effects\0\0")]
    [Guid("C734A3C2-FF22-44C1-8953-516BE10A1F7C")]
    [ComImport()]
    public class ImgX_EffectsClass : _ImgX_Effects, ImgX_Effects, __ImgX_Effects_Event
    {
        
        /// <summary>
        /// The DispId is the number late-bound callers use to reach this member, and it must match
        /// the component's type library or calls go to the wrong method. For example, Crop(10, 20,
        /// 100, 50) sends those four integers as they are, plus an empty UndoText.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809344)]
        public virtual extern void Crop([In] int CropL, [In] int CropT, [In] int CropW, [In] int CropH, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Direction is an enum value passed to the component as an integer. UndoText may be
        /// omitted, in which case an empty BSTR is sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809345)]
        public virtual extern void Flip([In] ImgX_Orientation Direction, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// BackColor is a ref parameter marked In/Out, so the component may hand back a different
        /// colour object and the caller's variable is updated after the call. A caller that has no
        /// variable to pass by ref can use ResizeCanvasEx instead. An omitted xOffset or yOffset is
        /// sent as 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809346)]
        public virtual extern void ResizeCanvas([In] int Width, [In] int Height, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color BackColor, [In] [Optional] [DefaultParameterValue(0)] int xOffset, [In] [Optional] [DefaultParameterValue(0)] int yOffset, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// If a C# caller gives only Width, Height goes as 0 and ResizeMethod goes as ixrmDefault.
        /// For example, Resize(800) sends (800, 0, ixrmDefault, "").
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809347)]
        public virtual extern void Resize([In] int Width, [In] [Optional] [DefaultParameterValue(0)] int Height, [In] [Optional] [DefaultParameterValue(ImgX_ResizeMethods.ixrmDefault)] ImgX_ResizeMethods ResizeMethod, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// BackColor is optional and has no default value. Because of IDispatchConstant, the C#
        /// compiler passes a dispatch wrapper around null when the caller omits it. Fast defaults
        /// to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809348)]
        public virtual extern void Rotate([In] float Degrees, [In] [Optional] [MarshalAs(UnmanagedType.Interface)] [IDispatchConstant] ImgX_Color BackColor, [In] [Optional] [DefaultParameterValue(false)] bool Fast, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// An omitted Tolerance is sent as 1.0f. An omitted Color is sent as a null dispatch
        /// wrapper, the same way as Rotate's BackColor.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809349)]
        public virtual extern void AutoCrop([In] [Optional] [DefaultParameterValue(1f)] float Tolerance, [In] [MarshalAs(UnmanagedType.Interface)] [Optional] [IDispatchConstant] ImgX_Color Color, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// The palette is passed by ref as an In/Out interface, so the component may replace the
        /// caller's palette reference. DitherPalette defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809350)]
        public virtual extern void ApplyPalette([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Palette Palette, [In] [Optional] [DefaultParameterValue(false)] bool DitherPalette, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Key is required and is marshalled as a BSTR. It has the same shape as EnCrypt, which
        /// shares this parameter list.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809351)]
        public virtual extern void Decrypt([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Colors is required. If omitted, both PreserveAlpha and FloydSteinberg are sent as true.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809352)]
        public virtual extern void Dither([In] int Colors, [In] [Optional] [DefaultParameterValue(true)] bool PreserveAlpha, [In] [Optional] [DefaultParameterValue(true)] bool FloydSteinberg, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// The defaults for an omitted argument are an offset of 10 by 10, a null-dispatch
        /// ShadowColor, BlurLevel 255.0 and IncreaseCanvas true. So DropShadow() sends (10, 10,
        /// null wrapper, 255.0, true, "").
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809353)]
        public virtual extern void DropShadow([In] [Optional] [DefaultParameterValue(10)] int OffsetX, [In] [Optional] [DefaultParameterValue(10)] int OffsetY, [In] [MarshalAs(UnmanagedType.Interface)] [Optional] [IDispatchConstant] ImgX_Color ShadowColor, [In] [Optional] [DefaultParameterValue(255d)] double BlurLevel, [In] [Optional] [DefaultParameterValue(true)] bool IncreaseCanvas, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// The name keeps its capital C, and late-bound callers still reach it by the DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809354)]
        public virtual extern void EnCrypt([In] [MarshalAs(UnmanagedType.BStr)] string Key, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// BackColor is required and passed by ref, like ResizeCanvas, so the caller must hold it
        /// in a variable. Fast defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809355)]
        public virtual extern void Skew([In] ImgX_Orientation Direction, [In] int offset, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color BackColor, [In] [Optional] [DefaultParameterValue(false)] bool Fast, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Both colours are ref interface parameters, and either may be replaced on return.
        /// Tolerance defaults to 100.0 and UseAlphaInTolerance defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809356)]
        public virtual extern void ReplaceColor([In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color OldColor, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color NewColor, [In] [Optional] [DefaultParameterValue(100d)] double Tolerance, [In] [Optional] [DefaultParameterValue(false)] bool UseAlphaInTolerance, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// With no arguments, the call sends thresholds 0 and 255 and a channel mask of ixcAll,
        /// which spans the full 8-bit range on every channel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809357)]
        public virtual extern void HistogramEqualize([In] [Optional] [DefaultParameterValue(0)] int LowThreshold, [In] [Optional] [DefaultParameterValue(255)] int HighThreshold, [In] [Optional] [DefaultParameterValue(ImgX_ColorChannels.ixcAll)] ImgX_ColorChannels ChannelMask, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Takes the same argument shape and defaults as HistogramEqualize: limits 0 and 255 and
        /// mask ixcAll.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809358)]
        public virtual extern void HistogramStretch([In] [Optional] [DefaultParameterValue(0)] int LowLimit, [In] [Optional] [DefaultParameterValue(255)] int HighLimit, [In] [Optional] [DefaultParameterValue(ImgX_ColorChannels.ixcAll)] ImgX_ColorChannels ChannelMask, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// All eight points are value structs passed by ref with In/Out. Each struct is copied to
        /// the component and copied back, so the caller's point variables can change after the
        /// call. The source corners come first, then the destination corners, each in the order
        /// bottom-left, top-left, top-right, bottom-right. Interpolation defaults to 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809360)]
        public virtual extern void PolygonWarp([In] [Out] ref ImgX_POINT SourceBotLeft, [In] [Out] ref ImgX_POINT SourceTopLeft, [In] [Out] ref ImgX_POINT SourceTopRight, [In] [Out] ref ImgX_POINT SourceBotRight, [In] [Out] ref ImgX_POINT DestBottomleft, [In] [Out] ref ImgX_POINT DestTopLeft, [In] [Out] ref ImgX_POINT DestTopRight, [In] [Out] ref ImgX_POINT DestBottomRight, [In] [Optional] [DefaultParameterValue(1)] int Interpolation, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Takes four corners in the same bottom-left, top-left, top-right, bottom-right order as
        /// the destination group of PolygonWarp. Interpolation also defaults to 1 here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809361)]
        public virtual extern void Perspective([In] [Out] ref ImgX_POINT Bottomleft, [In] [Out] ref ImgX_POINT TopLeft, [In] [Out] ref ImgX_POINT TopRight, [In] [Out] ref ImgX_POINT BottomRight, [In] [Optional] [DefaultParameterValue(1)] int Interpolation, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Width and Height are both required, unlike Resize, where Height may be omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809362)]
        public virtual extern void ResizeTiled([In] int Width, [In] int Height, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Takes two integer coordinates, a from-point and a to-point, passed by value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809363)]
        public virtual extern void Warp([In] int FromX, [In] int FromY, [In] int ToX, [In] int ToY, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809364)]
        public virtual extern void Crackle([In] int Depth, [In] int Mode, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Mode is an enum that crosses to the component as its integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809365)]
        public virtual extern void Gauze([In] int Blur, [In] int Sharpen, [In] int Clarity, [In] ImgX_GauzeModes Mode, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// FilterFirst defaults to true, as in Scribble, which shares this parameter layout.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809366)]
        public virtual extern void Stipple([In] int Size, [In] ImgX_StippleFilters Filter, [In] [Optional] [DefaultParameterValue(true)] bool FilterFirst, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809367)]
        public virtual extern void Scribble([In] int LineDarkness, [In] ImgX_ScribbleFilters Filter, [In] [Optional] [DefaultParameterValue(true)] bool FilterFirst, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// StartPoint, EndPoint and Colors are all In/Out refs, so they can be rewritten by the
        /// component. Power defaults to 1.0 and SingleSide defaults to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809368)]
        public virtual extern void GradientLinear([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In] [Out] ref ImgX_POINT StartPoint, [In] [Out] ref ImgX_POINT EndPoint, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_GradientColors Colors, [In] [Optional] [DefaultParameterValue(1.0)] double Power, [In] [Optional] [DefaultParameterValue(false)] bool SingleSide, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Radius is passed by value, while Center and Colors are refs that may come back changed.
        /// Power defaults to 1.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809369)]
        public virtual extern void GradientRadial([In] int Width, [In] int Height, [In] ImgX_ImageTypes ImageType, [In] [Out] ref ImgX_POINT Center, [In] double Radius, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_GradientColors Colors, [In] [Optional] [DefaultParameterValue(1.0)] double Power, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// All five integers are required, and only UndoText is optional.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809370)]
        public virtual extern void HugoNoise([In] int Width, [In] int Height, [In] int Octaves, [In] int Smoothness, [In] int Size, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809371)]
        public virtual extern void PerlinNoise([In] int Width, [In] int Height, [In] int Size, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Distance and Angle are doubles and Steps is an integer. Style is an enum sent as its
        /// integer value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809372)]
        public virtual extern void MotionBlur([In] double Distance, [In] int Steps, [In] double Angle, [In] ImgX_MotionBlurStyle Style, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Smoothness is marked Optional but has no DefaultParameterValue. When a C# caller omits
        /// it, the compiler passes default(double), which is 0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809373)]
        public virtual extern void BevelEdge([In] int Size, [In] int LeftBrightPerc, [In] int TopBrightPerc, [In] int RightBrightPerc, [In] int BottomBrightPerc, [In] [Optional] double Smoothness, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// ShadowColor and HighlightColor are both required ref interfaces and may be replaced on
        /// return.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809375)]
        public virtual extern void EmbossShape([In] int Depth, [In] int Angle, [In] int Softness, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color ShadowColor, [In] [Out] [MarshalAs(UnmanagedType.Interface)] ref ImgX_Color HighlightColor, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// The defaults are Precision 2, LimitAngle 4, CropMode FullCrop and an area of 0, 0, 0, 0.
        /// So AutoDeskew() sends (2, 4, FullCrop, 0, 0, 0, 0, "").
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809378)]
        public virtual extern void AutoDeskew([In] [Optional] [DefaultParameterValue(2)] int Precision, [In] [Optional] [DefaultParameterValue(4)] int LimitAngle, [In] [Optional] [DefaultParameterValue(ImgX_AutoDeskewCropMode.FullCrop)] ImgX_AutoDeskewCropMode CropMode, [In] [Optional] [DefaultParameterValue(0)] int AreaLeft, [In] [Optional] [DefaultParameterValue(0)] int AreaTop, [In] [Optional] [DefaultParameterValue(0)] int AreaWidth, [In] [Optional] [DefaultParameterValue(0)] int AreaHeight, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);

        /// <summary>
        /// Matches ResizeCanvas except that BackColor is passed by value. The caller can therefore
        /// pass an expression, and its own reference is never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610809380)]
        public virtual extern void ResizeCanvasEx([In] int Width, [In] int Height, [In] [MarshalAs(UnmanagedType.Interface)] ImgX_Color BackColor, [In] [Optional] [DefaultParameterValue(0)] int xOffset, [In] [Optional] [DefaultParameterValue(0)] int yOffset, [In] [MarshalAs(UnmanagedType.BStr)] [Optional] [DefaultParameterValue("")] string UndoText);
    }
}
