using System;

namespace Assets.MonkeyScript
{
	/// <summary>One notice shown at login: title, text and where it links to.</summary>
	public class NoticeInfo
	{
		public string title = string.Empty;
		public string content = string.Empty;
		public string strLink = string.Empty;
		public NoticeInfo.ELinkType eType = NoticeInfo.ELinkType.NoLink;

		/// <summary>What a notice links to; the server sends it as a number.</summary>
		public enum ELinkType
		{
			NoLink = 0
		}
	}
}
