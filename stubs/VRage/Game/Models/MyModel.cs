// Stand-in for the engine's models: no model files ship, so a model has no mesh, no collision shapes and empty bounds.
using System.Collections.Generic;
using Havok;
using VRageMath;

namespace VRage.Game.Models
{
	public class MyModel
	{
		public MyModel(string assetName)
		{
			AssetName = assetName;
		}

		public string AssetName { get; }

		public BoundingBox BoundingBox { get; } = new BoundingBox(Vector3.Zero, Vector3.Zero);

		public Vector3 BoundingBoxSizeHalf => BoundingBox.HalfExtents;

		public HkShape[] HavokCollisionShapes { get; } = new HkShape[0];
	}

	public static class MyModels
	{
		private static readonly Dictionary<string, MyModel> m_models = new Dictionary<string, MyModel>();

		public static MyModel GetModelOnlyData(string modelAsset)
		{
			if (modelAsset == null)
				return null;
			MyModel model;
			if (!m_models.TryGetValue(modelAsset, out model))
				m_models[modelAsset] = model = new MyModel(modelAsset);
			return model;
		}
	}
}
