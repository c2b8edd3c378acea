/*
 * Reads and writes uint fields for protobuf-net. Read ignores the incoming value and returns the
 * decoded number, because the serializer reports that it needs no old value.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
	sealed class UInt32Serializer : IProtoSerializer
	{
		private static readonly System.Type expectedType = typeof(uint);
		
		bool IProtoSerializer.RequiresOldValue { get { return false; } }
		bool IProtoSerializer.ReturnsValue { get { return true; } }

		public System.Type ExpectedType { get { return expectedType; } }

		public UInt32Serializer(TypeModel model)
		{
		}
		public object Read(object value, ProtoReader source)
		{
			return source.ReadUInt32();
		}

		public void Write(object value, ProtoWriter dest)
		{
			// The unboxing cast throws unless value is a boxed uint.
			ProtoWriter.WriteUInt32((uint)value, dest);
		}
	}
}
