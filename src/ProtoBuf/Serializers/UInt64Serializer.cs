/*
 * Reads and writes ulong fields for protobuf-net. Read ignores the incoming value and returns the
 * decoded number, because the serializer reports that it needs no old value.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
	sealed class UInt64Serializer : IProtoSerializer
	{
		private static readonly System.Type expectedType = typeof(ulong);
		
		bool IProtoSerializer.RequiresOldValue { get { return false; } }
		bool IProtoSerializer.ReturnsValue { get { return true; } }

		public System.Type ExpectedType { get { return expectedType; } }

		public UInt64Serializer(TypeModel model)
		{
		}
		public object Read(object value, ProtoReader source)
		{
			return source.ReadUInt64();
		}

		public void Write(object value, ProtoWriter dest)
		{
			// The unboxing cast throws unless value is a boxed ulong.
			ProtoWriter.WriteUInt64((ulong)value, dest);
		}
	}
}
