// Stand-in for the engine's network bit stream: an in-memory buffer of written strings, read back in order.
using System.IO;

namespace VRage.Library.Collections
{
	public class BitStream
	{
		private readonly MemoryStream m_stream = new MemoryStream();

		public void ResetRead()
		{
			m_stream.Position = 0;
		}

		public void WritePrefixLengthString(string value)
		{
			new BinaryWriter(m_stream).Write(value);
		}

		public string ReadPrefixLengthString()
		{
			return new BinaryReader(m_stream).ReadString();
		}
	}
}
