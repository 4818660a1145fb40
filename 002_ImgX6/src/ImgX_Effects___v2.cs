/*
 * Declares the managed view of a COM interface that applies image effects held by the component's
 * object: crops, resizes, flips, rotations, warps, color and histogram changes, filters, generated
 * gradients and noise, and encryption. No managed code runs here. The runtime turns each call into
 * a COM call and marshals every argument as its MarshalAs attribute says. Every method ends with
 * an UndoText string sent as a BSTR.
 */
namespace ImgX6
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// ComImport means the runtime supplies no managed implementation. The Guid must match the
    /// native interface ID, or casting a COM object to this type throws InvalidCastException. With
    /// no InterfaceType attribute the interface is treated as dual, so early-bound calls go through
    /// the vtable in declaration order. Reordering, inserting or removing members shifts every
    /// later slot, and calls then reach the wrong native method.
    /// </summary>
    [ComImport, Guid("CAEB307D-32A9-4DED-83C6-FC03CEC63699"), TypeLibType((short) 0x10)]
    public interface ImgX_Effects___v2
    {
        /// <summary>
        /// InternalCall marks the body as supplied by the runtime, which forwards the call. The
        /// DispId is the member's IDispatch number for late-bound access and must stay as the
        /// component defines it. Both attributes repeat on every member below.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020000)]
        void Crop([In, MarshalAs(UnmanagedType.I4)] int CropL, [In, MarshalAs(UnmanagedType.I4)] int CropT, [In, MarshalAs(UnmanagedType.I4)] int CropW, [In, MarshalAs(UnmanagedType.I4)] int CropH, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// ImgX_Orientation is marshaled as I4, so the enum value crosses as a plain 32-bit
        /// integer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020001)]
        void Flip([In, MarshalAs(UnmanagedType.I4)] ImgX_Orientation Direction, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// BackColor is passed by ref with In and Out, so the caller must supply a variable, and
        /// the component may replace the reference it holds on return. Offsets are 0 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020002)]
        void ResizeCanvas([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [MarshalAs(UnmanagedType.Interface), Out, In] ref ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.I4)] int xOffset = 0, [In, MarshalAs(UnmanagedType.I4)] int yOffset = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Only Width is required. A C# caller that omits the rest sends a Height of 0 and
        /// ImgX_ResizeMethods.ixrmDefault, values the compiler writes into the call site.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020003)]
        void Resize([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height = 0, [In, MarshalAs(UnmanagedType.I4)] ImgX_ResizeMethods ResizeMethod = ImgX_ResizeMethods.ixrmDefault, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Degrees crosses as a 4-byte float (R4), unlike the doubles used by MotionBlur. BackColor
        /// is Optional with IDispatchConstant, so it may be omitted, and Fast goes out as a
        /// VARIANT_BOOL.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020004)]
        void Rotate([In, MarshalAs(UnmanagedType.R4)] float Degrees, [In, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.VariantBool)] bool Fast = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Tolerance is 1 when omitted, through DefaultParameterValue, which C# honors like a
        /// default value. Color may also be left out.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020005)]
        void AutoCrop([In, Optional, MarshalAs(UnmanagedType.R4), DefaultParameterValue(1f)] float Tolerance, [In, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ImgX_Color Color, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The palette is passed by ref in both directions, so a variable is required.
        /// DitherPalette stays false unless set.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020006)]
        void ApplyPalette([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Palette Palette, [In, MarshalAs(UnmanagedType.VariantBool)] bool DitherPalette = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Key goes out as a BSTR, the same form EnCrypt uses for its key.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020007)]
        void Decrypt([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Both flags default to true and cross as VARIANT_BOOL, where true is sent as -1 rather
        /// than 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020008)]
        void Dither([In, MarshalAs(UnmanagedType.I4)] int Colors, [In, MarshalAs(UnmanagedType.VariantBool)] bool PreserveAlpha = true, [In, MarshalAs(UnmanagedType.VariantBool)] bool FloydSteinberg = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Every argument is optional. DropShadow() from C# sends OffsetX 10, OffsetY 10, no
        /// ShadowColor, a BlurLevel of 255.0 as an 8-byte double, IncreaseCanvas true and the
        /// default UndoText.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020009)]
        void DropShadow([In, Optional, MarshalAs(UnmanagedType.I4), DefaultParameterValue(10)] int OffsetX, [In, Optional, MarshalAs(UnmanagedType.I4), DefaultParameterValue(10)] int OffsetY, [In, Optional, MarshalAs(UnmanagedType.Interface), IDispatchConstant] ImgX_Color ShadowColor, [In, Optional, MarshalAs(UnmanagedType.R8), DefaultParameterValue((double) 255.0)] double BlurLevel, [In, Optional, MarshalAs(UnmanagedType.VariantBool), DefaultParameterValue(true)] bool IncreaseCanvas, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002000a)]
        void EnCrypt([In, MarshalAs(UnmanagedType.BStr)] string Key, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Unlike Rotate, Skew requires BackColor and takes it by ref, so a variable must be
        /// supplied even when Fast is left false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002000b)]
        void Skew([In, MarshalAs(UnmanagedType.I4)] ImgX_Orientation Direction, [In, MarshalAs(UnmanagedType.I4)] int offset, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.VariantBool)] bool Fast = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Both colors are ref in/out. Omitted trailing arguments send a Tolerance of 100.0 and
        /// UseAlphaInTolerance false.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002000c)]
        void ReplaceColor([MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color OldColor, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color NewColor, [In, Optional, MarshalAs(UnmanagedType.R8), DefaultParameterValue((double) 100.0)] double Tolerance, [In, Optional, MarshalAs(UnmanagedType.VariantBool), DefaultParameterValue(false)] bool UseAlphaInTolerance, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// The defaults 0 and 0xff span 0 to 255, with ImgX_ColorChannels.ixcAll as the mask.
        /// HistogramStretch below takes the same three arguments with the same defaults.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002000d)]
        void HistogramEqualize([In, MarshalAs(UnmanagedType.I4)] int LowThreshold = 0, [In, MarshalAs(UnmanagedType.I4)] int HighThreshold = 0xff, [In, MarshalAs(UnmanagedType.I4)] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002000e)]
        void HistogramStretch([In, MarshalAs(UnmanagedType.I4)] int LowLimit = 0, [In, MarshalAs(UnmanagedType.I4)] int HighLimit = 0xff, [In, MarshalAs(UnmanagedType.I4)] ImgX_ColorChannels ChannelMask = ImgX_ColorChannels.ixcAll, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// All eight ImgX_POINT values are marshaled as structs by ref in both directions, so each
        /// must be a variable, and the component may write into any of them. The order is four
        /// source corners, then four destination corners, each group starting at bottom-left.
        /// Interpolation is a raw int that is 1 when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020010)]
        void PolygonWarp([MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT SourceBotLeft, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT SourceTopLeft, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT SourceTopRight, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT SourceBotRight, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT DestBottomleft, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT DestTopLeft, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT DestTopRight, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT DestBottomRight, [In, MarshalAs(UnmanagedType.I4)] int Interpolation = 1, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Uses the same corner order as the destination half of PolygonWarp: bottom-left,
        /// top-left, top-right, bottom-right.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020011)]
        void Perspective([MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT Bottomleft, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT TopLeft, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT TopRight, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT BottomRight, [In, MarshalAs(UnmanagedType.I4)] int Interpolation = 1, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020012)]
        void ResizeTiled([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020013)]
        void Warp([In, MarshalAs(UnmanagedType.I4)] int FromX, [In, MarshalAs(UnmanagedType.I4)] int FromY, [In, MarshalAs(UnmanagedType.I4)] int ToX, [In, MarshalAs(UnmanagedType.I4)] int ToY, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Mode is a raw int, not an enum, so nothing on the managed side limits which values can
        /// be sent.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020014)]
        void Crackle([In, MarshalAs(UnmanagedType.I4)] int Depth, [In, MarshalAs(UnmanagedType.I4)] int Mode, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020015)]
        void Gauze([In, MarshalAs(UnmanagedType.I4)] int Blur, [In, MarshalAs(UnmanagedType.I4)] int Sharpen, [In, MarshalAs(UnmanagedType.I4)] int Clarity, [In, MarshalAs(UnmanagedType.I4)] ImgX_GauzeModes Mode, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// FilterFirst is true when omitted. Scribble below has the same shape, with
        /// ImgX_ScribbleFilters in place of ImgX_StippleFilters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020016)]
        void Stipple([In, MarshalAs(UnmanagedType.I4)] int Size, [In, MarshalAs(UnmanagedType.I4)] ImgX_StippleFilters Filter, [In, MarshalAs(UnmanagedType.VariantBool)] bool FilterFirst = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020017)]
        void Scribble([In, MarshalAs(UnmanagedType.I4)] int LineDarkness, [In, MarshalAs(UnmanagedType.I4)] ImgX_ScribbleFilters Filter, [In, MarshalAs(UnmanagedType.VariantBool)] bool FilterFirst = true, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// StartPoint, EndPoint and Colors are ref, so all three need variables. Power is Optional
        /// and 1.0 when omitted, and SingleSide is false when omitted.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020018)]
        void GradientLinear([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [In, MarshalAs(UnmanagedType.I4)] ImgX_ImageTypes ImageType, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT StartPoint, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT EndPoint, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_GradientColors Colors, [In, Optional, MarshalAs(UnmanagedType.R8), DefaultParameterValue((double) 1.0)] double Power, [In, MarshalAs(UnmanagedType.VariantBool)] bool SingleSide = false, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Mirrors GradientLinear but uses one Center point and a double Radius in place of the two
        /// end points. It has no SingleSide flag.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020019)]
        void GradientRadial([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [In, MarshalAs(UnmanagedType.I4)] ImgX_ImageTypes ImageType, [MarshalAs(UnmanagedType.Struct), In, Out] ref ImgX_POINT Center, [In, MarshalAs(UnmanagedType.R8)] double Radius, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_GradientColors Colors, [In, Optional, MarshalAs(UnmanagedType.R8), DefaultParameterValue((double) 1.0)] double Power, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Every size and count is a required int, and only UndoText may be omitted. PerlinNoise
        /// below takes Width, Height and Size but no Octaves or Smoothness.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002001a)]
        void HugoNoise([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [In, MarshalAs(UnmanagedType.I4)] int Octaves, [In, MarshalAs(UnmanagedType.I4)] int Smoothness, [In, MarshalAs(UnmanagedType.I4)] int Size, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002001b)]
        void PerlinNoise([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [In, MarshalAs(UnmanagedType.I4)] int Size, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Distance and Angle are 8-byte doubles while Steps is an int. Style is an
        /// ImgX_MotionBlurStyle sent as I4.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002001c)]
        void MotionBlur([In, MarshalAs(UnmanagedType.R8)] double Distance, [In, MarshalAs(UnmanagedType.I4)] int Steps, [In, MarshalAs(UnmanagedType.R8)] double Angle, [In, MarshalAs(UnmanagedType.I4)] ImgX_MotionBlurStyle Style, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Smoothness is Optional with no DefaultParameterValue, so a C# caller that omits it sends
        /// default(double), which is 0.0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002001d)]
        void BevelEdge([In, MarshalAs(UnmanagedType.I4)] int Size, [In, MarshalAs(UnmanagedType.I4)] int LeftBrightPerc, [In, MarshalAs(UnmanagedType.I4)] int TopBrightPerc, [In, MarshalAs(UnmanagedType.I4)] int RightBrightPerc, [In, MarshalAs(UnmanagedType.I4)] int BottomBrightPerc, [In, Optional, MarshalAs(UnmanagedType.R8)] double Smoothness, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Both colors are required and passed by ref in both directions.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x6002001f)]
        void EmbossShape([In, MarshalAs(UnmanagedType.I4)] int Depth, [In, MarshalAs(UnmanagedType.I4)] int Angle, [In, MarshalAs(UnmanagedType.I4)] int Softness, [MarshalAs(UnmanagedType.Interface), In, Out] ref ImgX_Color ShadowColor, [In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Color HighlightColor, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// With every default, AutoDeskew() sends Precision 2, LimitAngle 4, CropMode FullCrop and
        /// an area of 0, 0, 0, 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020022)]
        void AutoDeskew([In, MarshalAs(UnmanagedType.I4)] int Precision = 2, [In, MarshalAs(UnmanagedType.I4)] int LimitAngle = 4, [In, MarshalAs(UnmanagedType.I4)] ImgX_AutoDeskewCropMode CropMode = ImgX_AutoDeskewCropMode.FullCrop, [In, MarshalAs(UnmanagedType.I4)] int AreaLeft = 0, [In, MarshalAs(UnmanagedType.I4)] int AreaTop = 0, [In, MarshalAs(UnmanagedType.I4)] int AreaWidth = 0, [In, MarshalAs(UnmanagedType.I4)] int AreaHeight = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        /// <summary>
        /// Takes the same arguments as ResizeCanvas, but BackColor is In and passed by value. A
        /// temporary or property result can therefore be passed, and the caller's own reference is
        /// never replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispIdAttribute(0x60020024)]
        void ResizeCanvasEx([In, MarshalAs(UnmanagedType.I4)] int Width, [In, MarshalAs(UnmanagedType.I4)] int Height, [In, MarshalAs(UnmanagedType.Interface)] ImgX_Color BackColor, [In, MarshalAs(UnmanagedType.I4)] int xOffset = 0, [In, MarshalAs(UnmanagedType.I4)] int yOffset = 0, [In, MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }
}
