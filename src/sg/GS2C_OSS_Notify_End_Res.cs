using ProtoBuf;

namespace sg
{
	/// <summary>Game server: answer to the upload-finished notice.</summary>
	[ProtoContract]
	public class GS2C_OSS_Notify_End_Res
	{
		[ProtoMember(1)]
		public int errorCode;
	}
}
