using System;
using System.Web;
using System.Diagnostics;
using System.Security.Principal;
using System.Runtime.Serialization.Formatters;


namespace TORDEREL.IXVORO.Contracts
{
	/// <summary>
	/// Loglevel
	/// </summary>
	public enum LevTypes
	{
		/// <summary>
		/// no logging, use 0 for binary comatibillity.
		/// </summary>
		Off = 0,
		/// <summary>
		/// errors which ends the process
		/// </summary>
		Error = 10,
		/// <summary>
		/// important but not error informations for administrator
		/// </summary>
		Warning = 20,
		/// <summary>
		/// important informations for user (result of success)
		/// </summary>
		Information = 30,
		/// <summary>
		/// debug informations without programms feedback, for developers only
		/// </summary>
		Debug = 40,
		/// <summary>
		/// Users Base (user defined numbers)
		/// </summary>
		UserBase = 1000,
		/// <summary>
		/// maximum
		/// </summary>
		Max = Int32.MaxValue,
		// the same levels under the names the callers use
		error = Error, ERROR = Error, L_ERROR = Error, trcErr = Error, high = Error,
		L_NOTICE = Warning, Notify = Warning,
		Info = Information, info = Information, INF = Information, trcInfo = Information,
		DEBUG1 = Debug, debug = Debug, trcDebug = Debug, Nd = Debug
	};
}
