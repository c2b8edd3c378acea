using ProtoBuf;

namespace sg
{
	/// <summary>Request PAY_GETMEDAL_REQ: paid goods waiting for the player.</summary>
	[ProtoContract]
	public class C2GS_Pay_GetMedal_Req
	{
	}
}
