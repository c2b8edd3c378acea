using ProtoBuf;

namespace sg
{
	/// <summary>Game server: role push after a recharge.</summary>
	[ProtoContract]
	public class Send_Player_Role
	{
	}
}
