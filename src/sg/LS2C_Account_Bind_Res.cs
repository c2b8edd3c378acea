using ProtoBuf;

namespace sg
{
	/// <summary>Login server: answer to an account binding.</summary>
	[ProtoContract]
	public class LS2C_Account_Bind_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
