/*
 * Stand-in for the viewer's COM interface IBEVI_Viewer (BEVIDISP interop, 016): only the member
 * the code calls through it. The viewer stand-in AxBEVIDISP.AxBEVI_Viewer implements it.
 */
namespace BEVIDISPLib
{
	public interface IBEVI_Viewer
	{
		BEVI_ErrorCodes DoCommand(BEVI_CommandIDs cmdID);
	}
}
