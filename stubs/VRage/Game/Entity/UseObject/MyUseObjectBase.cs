// Stand-in for the engine's use objects: the base that a use object overrides, its actions and hint, its attribute,
// and the factory that creates the use object registered for a detector's name.
using System;
using System.Linq;
using System.Reflection;
using VRage.ModAPI;
using VRage.Utils;
using VRageMath;
using VRageRender.Import;

namespace VRage.Game.Entity.UseObject
{
	[Flags]
	public enum UseActionEnum
	{
		None = 0,
		Manipulate = 1,
	}

	public struct MyActionDescription
	{
		public MyStringId Text;
		public object[] FormatParams;
		public bool IsTextControlHint;
		public object[] JoystickFormatParams;
		public bool ShowForGamepad;
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class MyUseObjectAttribute : Attribute
	{
		public readonly string DetectorName;

		public MyUseObjectAttribute(string detectorName)
		{
			DetectorName = detectorName;
		}
	}

	public abstract class MyUseObjectBase
	{
		public MyUseObjectBase(IMyEntity owner, MyModelDummy dummyData)
		{
		}

		public abstract float InteractiveDistance { get; }

		public abstract MatrixD ActivationMatrix { get; }

		public abstract MatrixD WorldMatrix { get; }

		public abstract uint RenderObjectID { get; }

		public abstract int InstanceID { get; }

		public abstract bool ShowOverlay { get; }

		public abstract UseActionEnum SupportedActions { get; }

		public abstract UseActionEnum PrimaryAction { get; }

		public abstract UseActionEnum SecondaryAction { get; }

		public abstract bool ContinuousUsage { get; }

		public abstract bool PlayIndicatorSound { get; }

		public abstract void Use(UseActionEnum actionEnum, IMyEntity user);

		public abstract MyActionDescription GetActionInfo(UseActionEnum actionEnum);

		public abstract bool HandleInput();

		public abstract void OnSelectionLost();
	}

	public static class MyUseObjectFactory
	{
		/// <summary>
		/// Creates the use object whose class is registered for the detector's name; null when none is.
		/// </summary>
		public static MyUseObjectBase CreateUseObject(string detectorName, IMyEntity owner, string dummyName, MyModelDummy dummyData, uint shapeKey)
		{
			Type type = typeof(MyUseObjectFactory).Assembly.GetTypes()
				.FirstOrDefault(t => t.GetCustomAttribute<MyUseObjectAttribute>()?.DetectorName == detectorName);
			return type == null ? null : (MyUseObjectBase)Activator.CreateInstance(type, owner, dummyName, dummyData, shapeKey);
		}
	}
}
