/*
 * Stores a Uri as text by wrapping another serializer. Write hands the absolute URI string to
 * Tail, and Read turns the string from Tail back into a Uri.
 */
using System;
using ProtoBuf.Meta;

namespace ProtoBuf.Serializers
{
	sealed class UriDecorator : ProtoDecoratorBase
	{
		private static readonly System.Type expectedType = typeof(Uri);

		public override System.Type ExpectedType { get { return expectedType; } }

		public override bool RequiresOldValue{ get { return false; } }
		public override bool ReturnsValue { get { return true; } }

		public UriDecorator(TypeModel model, IProtoSerializer tail) : base(tail)
		{
		}

		public override void Write(object value, ProtoWriter dest)
		{
			Tail.Write(((Uri)value).AbsoluteUri, dest);
		}

		public override object Read(object value, ProtoReader source)
		{
			// remember that "ReturnsValue" is true, so the
			// value we return here is what the user sees
			string s = (string)Tail.Read(null, source);
			// An empty string reads back as null, and a string that is not a valid URI makes the
			// Uri constructor throw.
			return s.Length == 0 ? null : new Uri(s);
		}
	}
}
