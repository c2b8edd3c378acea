using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>Login server: the bulletins shown at login, pushed after a good proof.</summary>
	[ProtoContract]
	public class LS2C_Login_Game_Notify_Res
	{
		[ProtoMember(1)]
		public int errorCode;
		[ProtoMember(2)]
		public List<LS2C_Login_Game_Notify_Res.Bulletin> bulletins = new List<LS2C_Login_Game_Notify_Res.Bulletin>();

		/// <summary>One login bulletin; linkModelId is a NoticeInfo.ELinkType.</summary>
		[ProtoContract]
		public class Bulletin
		{
			[ProtoMember(1)]
			public string title = string.Empty;
			[ProtoMember(2)]
			public string content = string.Empty;
			[ProtoMember(3)]
			public string linkUrl = string.Empty;
			[ProtoMember(4)]
			public int linkModelId;
		}
	}
}
