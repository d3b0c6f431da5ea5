// Stand-in for the engine's render proxy: debug drawing draws nothing.
using VRageMath;

namespace VRageRender
{
	public static class MyRenderProxy
	{
		public static void DebugDrawSphere(Vector3D position, float radius, Color color, float alpha = 1f, bool depthRead = true, bool smooth = false, bool cull = true, bool alwaysVisible = false)
		{
		}

		public static void DebugDrawLine3D(Vector3D pointFrom, Vector3D pointTo, Color colorFrom, Color colorTo, bool persistent, bool depthRead = false)
		{
		}
	}
}
