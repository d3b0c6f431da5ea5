// Stand-in for the engine's list extensions.
using System;
using System.Collections.Generic;

namespace VRage
{
	public static class MyListExtensions
	{
		public static void SortNoAlloc<T>(this List<T> list, Comparison<T> comparison)
		{
			list.Sort(comparison);
		}
	}
}
