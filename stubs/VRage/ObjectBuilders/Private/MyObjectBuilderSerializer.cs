// Stand-in for the engine's object-builder serializer settings: builders go over the network as the class they are.
using VRage.Serialization;

namespace VRage.ObjectBuilders.Private
{
	public static class MyObjectBuilderSerializer
	{
		public static readonly MySerializeInfo Dynamic = new MySerializeInfo(true);
	}
}
