using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to a save-record deletion.</summary>
	[ProtoContract]
	public class GS2C_OSS_Del_Bucket_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public int operateId;
	}
}
