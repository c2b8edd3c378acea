using ProtoBuf;

namespace sg
{
	/// <summary>Login server: SRP-6 challenge, the server's public value B and the salt (big-endian bytes).</summary>
	[ProtoContract]
	public class LS2C_Login_Challenge_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public byte[] b;
		[ProtoMember(3)]
		public byte[] salt;
	}
}
