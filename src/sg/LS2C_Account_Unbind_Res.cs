using ProtoBuf;

namespace sg
{
	/// <summary>Login server: answer to an account unbinding.</summary>
	[ProtoContract]
	public class LS2C_Account_Unbind_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
