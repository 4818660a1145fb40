/*
 * Interop declarations of the viewer's type library (BEVIDISPLib) that the viewer wrappers and the
 * scanning module name: the result codes, the command IDs and the IDs for file location, control
 * set, toolbar visibility, file type, view info and document changes, and the IBEVI_Viewer
 * interface. Members are the ones the code uses; numbers are only compared within this program.
 * The viewer stand-in (stubs/BEVIDISP) compiles this same file, so both agree on every value.
 */
namespace BEVIDISPLib
{
	public enum BEVI_ErrorCodes
	{
		BEVI_OK = 0,
		BEVI_ERROR
	}

	public enum BEVI_CommandIDs
	{
		CmdBEVI_FileOpen,
		CmdBEVI_FileClose,
		CmdBEVI_FileSaveAs,
		CmdBEVI_ShowThumbNails,
		CmdBEVI_ThumbnailSelected,
		CmdBEVI_RemoveImageFromFileOrFileList,
		CmdBEVI_MoveImageInFile,
		CmdBEVI_InsertImageIntoFile,
		CmdBEVI_AppendThumbnailSelectedImageToFile,
		// ScanForm names the close command in the BEVI_CI_ style; it is the same command.
		BEVI_CI_All_Close = CmdBEVI_FileClose
	}

	public enum BEVI_FileLocationIDs
	{
		BEVI_FILE_LOCAL
	}

	public enum BEVI_ControlIDs
	{
		ALL
	}

	public enum BEVI_ToolbarVisibleIDs
	{
		BEVI_TVI_Invisible
	}

	public enum BEVI_FileTypeIDs
	{
	}

	public enum BEVI_VIEW_INFO_TYPES
	{
	}

	public enum BEVI_DocumentChangedIDs
	{
	}
}
