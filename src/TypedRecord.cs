/*
 * A serializable holder of one string whose GetObjectData adds no values and only sets the
 * serialized type to System.String, so Value itself is not written.
 */
using System;
using System.Runtime.Serialization;

public class TypedRecord : ISerializable
{
	public string Value;

	void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
	{
		TypedRecord.SetSerializedType(info, TypedRecord.GetTypeFromHandle(typeof(string).TypeHandle));
	}

	internal static Type GetTypeFromHandle(RuntimeTypeHandle handle)
	{
		return Type.GetTypeFromHandle(handle);
	}

	internal static void SetSerializedType(SerializationInfo info, Type type)
	{
		info.SetType(type);
	}
}
