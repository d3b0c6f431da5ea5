using VRage.Utils;

namespace Sandbox.Game.GUI
{
	/// <summary>
	/// A value that the HUD shows: it calls Update every frame and shows CurrentValue or ToString.
	/// </summary>
	public abstract class MyStatBase
	{
		public MyStringHash Id { get; protected set; }

		public float CurrentValue { get; protected set; }

		public virtual void Update()
		{
		}

		public override string ToString()
		{
			return CurrentValue.ToString();
		}
	}
}
