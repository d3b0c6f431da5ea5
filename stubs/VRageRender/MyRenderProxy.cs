// Stand-in for the engine's renderer: debug drawing draws nothing.
using VRageMath;

namespace VRageRender
{
	public static class MyRenderProxy
	{
		public static void DebugDrawArrow3DDir(Vector3D posFrom, Vector3D direction, Color color, Color? colorHead = null, bool depthRead = false, double tipScale = 0.1, string text = null, float textSize = 0.5f, bool persistent = false)
		{
		}
	}
}
