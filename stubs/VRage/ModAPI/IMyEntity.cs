// Stand-in for the engine's entity interface.
namespace VRage.ModAPI
{
	public interface IMyEntity
	{
		long EntityId { get; set; }
	}
}
