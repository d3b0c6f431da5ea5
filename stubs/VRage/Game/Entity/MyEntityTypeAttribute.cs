// Stand-in for the engine's attribute that ties an entity class to the object builder it is created from.
using System;

namespace VRage.Game.Entity
{
	[AttributeUsage(AttributeTargets.Class)]
	public class MyEntityTypeAttribute : Attribute
	{
		public readonly Type ObjectBuilderType;
		public readonly bool MainBuilder;

		public MyEntityTypeAttribute(Type objectBuilderType, bool mainBuilder = true)
		{
			ObjectBuilderType = objectBuilderType;
			MainBuilder = mainBuilder;
		}
	}
}
