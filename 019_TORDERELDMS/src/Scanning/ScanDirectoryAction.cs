/*
 * What ScanDirectory reports about a folder: entering it or leaving it.
 */
namespace TORDEREL.DMS.Scanning
{
	public enum ScanDirectoryAction
	{
		Enter,
		Leave
	}
}
