using ProtoBuf;

namespace sg
{
	/// <summary>Request C2GS_Get_Player_Pay_Info_Req: the player's purchase counts.</summary>
	[ProtoContract]
	public class C2GS_Get_Player_Pay_Info_Req
	{
	}
}
