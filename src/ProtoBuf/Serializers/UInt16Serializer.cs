/*
 * Reads and writes ushort fields for protobuf-net through ProtoReader and ProtoWriter. It holds no
 * state, ignores the old value and returns what it reads.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
	internal class UInt16Serializer : IProtoSerializer
	{
		private static readonly System.Type expectedType = typeof(ushort);

		bool IProtoSerializer.RequiresOldValue
		{
			get
			{
				return false;
			}
		}

		bool IProtoSerializer.ReturnsValue
		{
			get
			{
				return true;
			}
		}

		public virtual System.Type ExpectedType
		{
			get
			{
				return expectedType;
			}
		}

		public UInt16Serializer(TypeModel model)
		{
		}

		public virtual object Read(object value, ProtoReader source)
		{
			return source.ReadUInt16();
		}

		public virtual void Write(object value, ProtoWriter dest)
		{
			// The unboxing cast throws InvalidCastException unless value is a boxed ushort.
			ProtoWriter.WriteUInt16((ushort)value, dest);
		}
	}
}
