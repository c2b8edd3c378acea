using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to sending a mail.</summary>
	[ProtoContract]
	public class GS2C_Mail_Send_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
