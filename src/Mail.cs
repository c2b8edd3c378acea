using System;
using System.Collections.Generic;

/// <summary>
/// One mail of the player's mail box as the client keeps it (MailManager), filled from the game
/// server's Mail_Info. Attachments are (item id, amount) pairs; item 100 is tickets.
/// </summary>
public class Mail
{
	private readonly long mailID_;
	private readonly List<Mail.MailAwardItem> mailItemList_ = new List<Mail.MailAwardItem>();

	public Mail(long mailID)
	{
		mailID_ = mailID;
		Name = string.Empty;
		Text = string.Empty;
	}

	public long MailID
	{
		get { return mailID_; }
	}

	public int MailType { get; set; }

	/// <summary>Title shown in the mail list.</summary>
	public string Name { get; set; }

	public int Avatar { get; set; }

	public string Text { get; set; }

	/// <summary>Sending time from the server (milliseconds).</summary>
	public long SendTime { get; set; }

	public bool IsHaveItem { get; set; }

	public bool IsRead { get; set; }

	public List<Mail.MailAwardItem> MailItemList
	{
		get { return mailItemList_; }
	}

	/// <summary>One attachment: item id and amount.</summary>
	public class MailAwardItem
	{
		public int nLogicID;
		public int nItemAmount;
	}
}
