// Stand-in for the engine's network serializer: a value is written as XML, after its class name when the
// serialization is dynamic, so that it is read back as the class it was.
using System;
using System.IO;
using System.Xml.Serialization;
using VRage.Library.Collections;

namespace VRage.Serialization
{
	public class MySerializeInfo
	{
		public readonly bool IsDynamic;

		public MySerializeInfo(bool isDynamic)
		{
			IsDynamic = isDynamic;
		}
	}

	public static class MySerializer
	{
		public static void Write<T>(BitStream stream, ref T value, MySerializeInfo info = null)
		{
			Type type = info != null && info.IsDynamic ? value.GetType() : typeof(T);
			if (info != null && info.IsDynamic)
				stream.WritePrefixLengthString(type.FullName);
			var writer = new StringWriter();
			new XmlSerializer(type).Serialize(writer, value);
			stream.WritePrefixLengthString(writer.ToString());
		}

		public static T CreateAndRead<T>(BitStream stream, MySerializeInfo info = null)
		{
			Type type = info != null && info.IsDynamic ? typeof(MySerializer).Assembly.GetType(stream.ReadPrefixLengthString()) : typeof(T);
			return (T)new XmlSerializer(type).Deserialize(new StringReader(stream.ReadPrefixLengthString()));
		}
	}
}
