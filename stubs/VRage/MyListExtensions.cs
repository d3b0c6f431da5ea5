// Stand-in for the engine library's list helpers: sorting a list in place.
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
