/*
 * The interop declarations of the imaging component that the other files of this assembly and the
 * project code use but that no file held: the image object (ImgX, ImgXClass) with its page list,
 * import, export and effects, the page (ImgX_Image), the colour, palette and gradient objects,
 * ImgX_POINT and the enums. Only the members the code names are declared, enum members under the
 * names the code uses; the code names no class id for ImgXClass, so its Guid is a placeholder.
 */
namespace ImgX6
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    public interface ImgX
    {
        ImgX_Images Images { get; }
        ImgX_Import Import { get; }
        ImgX_Export Export { get; }
        ImgX_Effects Effects { get; }
        ImgX_TIFCompressionTypes TIFCompression { get; set; }
        void Register([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Code);
    }

    [ComImport, Guid("2D5C6B4E-6A1F-4E57-9C0B-5A0E1F3C7B21"), ClassInterface(ClassInterfaceType.None)]
    public class ImgXClass : ImgX
    {
        public virtual extern ImgX_Images Images { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern ImgX_Import Import { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern ImgX_Export Export { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern ImgX_Effects Effects { [MethodImpl(MethodImplOptions.InternalCall)] get; }
        public virtual extern ImgX_TIFCompressionTypes TIFCompression { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] set; }
        [MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Register([In, MarshalAs(UnmanagedType.BStr)] string Name, [In, MarshalAs(UnmanagedType.BStr)] string Code);
    }

    public interface ImgX_Images
    {
        int Count { get; }
        ImgX_Image this[int Index] { get; }
        void Add([In, Out, MarshalAs(UnmanagedType.Interface)] ref ImgX_Image Image, int Index = 0, bool MakeCurrent = true, [MarshalAs(UnmanagedType.BStr)] string UndoText = "");
        void Clear([MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }

    public interface ImgX_Image
    {
        int DotsPerInchX { get; }
        int Colors { get; }
        void set_ImageType([MarshalAs(UnmanagedType.BStr)] string UndoText, ImgX_ImageTypes Value);
    }

    public interface ImgX_Import
    {
        void FromFile([MarshalAs(UnmanagedType.BStr)] string FileName, int Page = 0, [MarshalAs(UnmanagedType.BStr)] string UndoText = "");
    }

    public interface ImgX_Export
    {
        void ToFile([MarshalAs(UnmanagedType.BStr)] string FileName, ImgX_FileSaveTypes FileType, int BitsPerPixel = 0, bool MultiPage = false);
    }

    public interface _ImgX_Effects : ImgX_Effects___v2 { }
    public interface __ImgX_Effects_Event { }
    public interface ImgX_Effects : _ImgX_Effects, __ImgX_Effects_Event { }
    public interface ImgX_Color { }
    public interface ImgX_Palette { }
    public interface ImgX_GradientColors { }

    public struct ImgX_POINT
    {
        public int x;
        public int y;
    }

    public enum ImgX_ImageTypes { imgSTDBlackAndWhite = 1, imgSTDRGB = 24 }
    public enum ImgX_FileSaveTypes { imgTIFF = 3, ImgXn_Tiff_G4 = 20 }
    public enum ImgX_TIFCompressionTypes { ImgXc_TIF_Packbits = 1, imgTIFCompressionLZW = 2 }
    public enum ImgX_ResizeMethods { ixrmDefault = 0, imgResizeConstrain = 1 }
    public enum ImgX_ColorChannels { ixcAll = 15 }
    public enum ImgX_AutoDeskewCropMode { FullCrop = 0 }
    public enum ImgX_Orientation { }
    public enum ImgX_GauzeModes { }
    public enum ImgX_StippleFilters { }
    public enum ImgX_ScribbleFilters { }
    public enum ImgX_MotionBlurStyle { }
}
