using ProtoBuf;

namespace sg
{
	/// <summary>Game server: pushed when a new mail arrives.</summary>
	[ProtoContract]
	public class GS2C_Mail_Recv_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public Mail_Info mail;
	}
}
