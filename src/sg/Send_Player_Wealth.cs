using ProtoBuf;

namespace sg
{
	/// <summary>Game server: wealth push after a recharge state change.</summary>
	[ProtoContract]
	public class Send_Player_Wealth
	{
	}
}
