// Stand-in for the engine's models: no model files ship, so a model has no mesh, no collision shapes and empty bounds.
using Havok;
using VRageMath;

namespace VRage.Game.Models
{
	public class MyModel
	{
		public BoundingBox BoundingBox { get; } = new BoundingBox(Vector3.Zero, Vector3.Zero);

		public Vector3 BoundingBoxSizeHalf => BoundingBox.HalfExtents;

		public HkShape[] HavokCollisionShapes { get; } = new HkShape[0];
	}

	public static class MyModels
	{
		public static MyModel GetModelOnlyData(string modelAsset)
		{
			return modelAsset == null ? null : new MyModel();
		}
	}
}
