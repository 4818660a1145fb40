using System.Diagnostics;
using System.IO;

namespace TORDEREL.IXVORO.Contracts
{
	/// <summary>
	/// Different types of log writers.
	/// </summary>
	public enum Writers
	{
		/// <summary>
		/// DebugTrace
		/// </summary>
		DebugTrace,
		/// <summary>
		/// Normal file
		/// </summary>
		File,
		/// <summary>
		/// system EventLog
		/// </summary>
		EventLog
	}
}
