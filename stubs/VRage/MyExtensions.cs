// Stand-in for the engine's small extension helpers on delegates and string builders.
using System;
using System.Text;

namespace VRage
{
	public static class MyExtensions
	{
		public static void InvokeIfNotNull(this Action action)
		{
			action?.Invoke();
		}

		public static void InvokeIfNotNull<T>(this Action<T> action, T arg)
		{
			action?.Invoke(arg);
		}

		/// <summary>
		/// Removes the given number of characters from the end.
		/// </summary>
		public static StringBuilder TrimEnd(this StringBuilder text, int count)
		{
			return text.Remove(text.Length - count, count);
		}
	}

	/// <summary>
	/// Thrown where code reaches a branch that it never expects.
	/// </summary>
	public class InvalidBranchException : Exception
	{
	}
}
