using System.Windows.Forms;

namespace Logging
{
	/// <summary>
	/// Values start at 1, so default(LogType) is 0 and matches no named level.
	/// </summary>
	public enum LogType
	{
		Info = 1,
		Warning = 2,
		Error = 3,
		// Names the program's parts log under: an error or a caught exception as Error, a trace as Info.
		ERROR = Error,
		CATCH = Error,
		TRACE = Info
	}
}
