using ProtoBuf;

namespace sg
{
	/// <summary>Game server: pushed when the same account enters from elsewhere.</summary>
	[ProtoContract]
	public class GS2C_Multiple_Login_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
