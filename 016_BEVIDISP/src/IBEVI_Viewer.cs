/*
 * The viewer interface of the type library, as BEVI_ViewerClass implements it explicitly.
 */
namespace BEVIDISPLib
{
	/// <summary>
	/// Every method reports its outcome through the returned BEVI_ErrorCodes, where BEVI_OK (0)
	/// means success.
	/// </summary>
	public interface IBEVI_Viewer
	{
		BEVI_ErrorCodes Init();
		BEVI_ErrorCodes ShowDocument(string sPathName, int lPage, BEVI_FileLocationIDs fileLocationID, BEVI_ControlIDs controlID);
		/// <summary>
		/// The requested information comes back through the ref object, selected by vitType.
		/// </summary>
		BEVI_ErrorCodes GetViewInfo(BEVI_VIEW_INFO_TYPES vitType, ref object vInfo);
		BEVI_ErrorCodes GetFileInfo(string sPathName, BEVI_VIEW_INFO_TYPES vitType, ref object vInfo);
		BEVI_ErrorCodes Terminate();
		BEVI_ErrorCodes DoCommand(BEVI_CommandIDs cmdID);
		/// <summary>
		/// The three ref flags receive whether the command is enabled, visible and checked.
		/// </summary>
		BEVI_ErrorCodes GetCommandState(BEVI_CommandIDs cmdID, ref bool bIsEnabled, ref bool bIsVisible, ref bool bIsChecked);
		BEVI_ErrorCodes SetFileType(BEVI_FileTypeIDs fileTypeID);
	}
}
