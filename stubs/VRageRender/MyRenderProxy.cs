// Stand-in for the engine's renderer: debug drawing draws nothing.
using VRageMath;

namespace VRageRender
{
	public static class MyRenderProxy
	{
		/// <summary>
		/// Every argument is ignored here; the engine's version queues a debug-draw message for the
		/// renderer.
		/// </summary>
		public static void DebugDrawArrow3DDir(Vector3D posFrom, Vector3D direction, Color color, Color? colorHead = null, bool depthRead = false, double tipScale = 0.1, string text = null, float textSize = 0.5f, bool persistent = false)
		{
		}

		public static void DebugDrawSphere(Vector3D position, float radius, Color color, float alpha = 1f, bool depthRead = true, bool smooth = false, bool cull = true, bool alwaysVisible = false)
		{
		}

		public static void DebugDrawLine3D(Vector3D pointFrom, Vector3D pointTo, Color colorFrom, Color colorTo, bool persistent, bool depthRead = false)
		{
		}
	}
}
