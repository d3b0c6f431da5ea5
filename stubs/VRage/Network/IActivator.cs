// Stand-in for the engine's reflection-free factory interfaces that definition classes nest.
namespace VRage.Network
{
	public interface IActivator
	{
		object CreateInstance();
	}

	public interface IActivator<T>
	{
		T CreateInstance();
	}
}
