using System.IO;

/// <summary>
/// Thin protobuf-net wrapper used for the socket envelope and every message body.
/// </summary>
public static class Serializer
{
	/// <summary>
	/// Writes obj by its runtime type, so a body passed as IExtensible is serialized as its real
	/// message class.
	/// </summary>
	public static byte[] serialize<T>(T obj)
	{
		using (MemoryStream stream = new MemoryStream())
		{
			global::ProtoBuf.Serializer.NonGeneric.Serialize(stream, obj);
			return stream.ToArray();
		}
	}

	/// <summary>
	/// Reads a T from the bytes. Empty data gives a T with every field at its default.
	/// Malformed data throws (ProtoBuf.ProtoException or an IO exception).
	/// </summary>
	public static T deserialize<T>(byte[] data)
	{
		using (MemoryStream stream = new MemoryStream(data))
		{
			return global::ProtoBuf.Serializer.Deserialize<T>(stream);
		}
	}
}
