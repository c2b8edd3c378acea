/*
 * Protobuf-net contract for one mail; the ProtoMember numbers, not field order or names, identify
 * each field on the wire, so changing one breaks decoding.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace sg
{
	/// <summary>One mail as the game server sends it.</summary>
	[ProtoContract]
	public class Mail_Info
	{
		[ProtoMember(1)]
		public long mailId;
		[ProtoMember(2)]
		public int mailType;
		[ProtoMember(3)]
		public string title = string.Empty;
		[ProtoMember(4)]
		public int admiralAvatar;
		[ProtoMember(5)]
		public string context = string.Empty;
		[ProtoMember(6)]
		public long sendtime;
		[ProtoMember(7)]
		public bool isHaveItem;
		[ProtoMember(8)]
		public bool isRead;
		/// <summary>
		/// Starts as an empty list, so a mail sent without attachments still has a non-null items.
		/// </summary>
		[ProtoMember(9)]
		public List<RewardItem> items = new List<RewardItem>();
	}
}
