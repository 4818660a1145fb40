/*
 * The scan dialog as Scan.exe opens it without a stack: ScanForm under the name the program uses.
 */
namespace TORDEREL.DMS.Scanning
{
	public class TORDERELScan : ScanForm
	{
	}
}
