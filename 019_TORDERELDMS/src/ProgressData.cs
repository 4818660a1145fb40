/*
 * One step of a progress dialog (ProgressManager): the text shown while it runs.
 */
namespace TORDEREL.DMS.Scanning
{
	public class ProgressData
	{
		public string Text;

		public ProgressData(string text)
		{
			Text = text;
		}
	}
}
