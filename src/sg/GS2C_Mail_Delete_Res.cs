using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to deleting a mail.</summary>
	[ProtoContract]
	public class GS2C_Mail_Delete_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public long mailId;
	}
}
