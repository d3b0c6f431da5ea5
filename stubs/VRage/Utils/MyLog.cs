// Stand-in for the engine's log: lines go to the console's error stream.
using System;

namespace VRage.Utils
{
	public class MyLog
	{
		public static MyLog Default = new MyLog();

		public void WriteLine(string message)
		{
			Console.Error.WriteLine(message);
		}

		public void WriteLine(Exception e)
		{
			Console.Error.WriteLine(e.ToString());
		}

		public void Warning(string format, params object[] args)
		{
			Log(MyLogSeverity.Warning, format, args);
		}

		public void Log(MyLogSeverity severity, string format, params object[] args)
		{
			WriteLine(severity + ": " + (args == null || args.Length == 0 ? format : string.Format(format, args)));
		}

		public void WriteToLogAndAssert(string message)
		{
			// Writes only; no assert fires here, unlike the engine's.
			WriteLine(message);
		}
	}

	public enum MyLogSeverity
	{
		Debug,
		Info,
		Warning,
		Error,
		Critical
	}
}
