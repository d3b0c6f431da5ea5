// Stand-in for the engine's model dummy: a named point of a model, with its local matrix.
using VRageMath;

namespace VRageRender.Import
{
	public class MyModelDummy
	{
		public Matrix Matrix;
	}
}
