using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to marking a mail read.</summary>
	[ProtoContract]
	public class GS2C_Mail_Read_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
