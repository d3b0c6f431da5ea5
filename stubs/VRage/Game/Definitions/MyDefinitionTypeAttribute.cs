// Stand-in for the engine's attribute that ties a definition class to the object builder type it loads from.
using System;

namespace VRage.Game.Definitions
{
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class MyDefinitionTypeAttribute : Attribute
	{
		public readonly Type ObjectBuilderType;
		public readonly Type PostProcessor;

		public MyDefinitionTypeAttribute(Type builder, Type postprocessor = null)
		{
			ObjectBuilderType = builder;
			PostProcessor = postprocessor;
		}
	}
}
