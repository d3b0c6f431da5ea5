// Stand-in for the engine's helper that names a member through an expression.
using System;
using System.Linq.Expressions;
using System.Reflection;

namespace VRage
{
	public static class MemberHelper
	{
		public static MemberInfo GetMember<TValue>(Expression<Func<TValue>> selector)
		{
			return ((MemberExpression)selector.Body).Member;
		}
	}
}
