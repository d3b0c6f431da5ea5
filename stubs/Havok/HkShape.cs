// Stand-in for the physics engine's collision shapes: nothing collides.
namespace Havok
{
	public enum HkReferencePolicy
	{
		None,
	}

	public class HkShape
	{
	}

	public class HkListShape : HkShape
	{
		public HkListShape(HkShape[] shapes, int shapeCount, HkReferencePolicy policy)
		{
		}
	}
}
