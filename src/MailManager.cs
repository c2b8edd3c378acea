/*
 * Keeps two per-component lists of Mail, the inbox and the report list, and lets other code add,
 * remove and mark mail as read. Both lists are created in Start, so calls made before Start runs
 * find null lists. Item fetching runs on static flags: a caller sets GetMailID and NeedCheckMail,
 * and the next Update sends one GetMailItem request through NetSender, then resets both flags.
 */
using System.Collections.Generic;
using UnityEngine;
using Assets.Scripts.data;
public class MailManager : MonoBehaviour
{
	public static List<MailManager.PlayerMailGoods> MailsData = new List<MailManager.PlayerMailGoods>();
	private List<Mail> _InBoxMailList;
	private List<Mail> _ReportList;
	private MailManager.MailState _mailState;
	public static bool NeedCheckMail = false;
	private int _NewMailCount;
	private bool _isBagFull;
	public static int MailsDataGet = 0;
	/// <summary>
	/// -1 means no fetch is pending; only IDs above zero trigger a request in Update.
	/// </summary>
	public static long GetMailID = -1L;
	public List<Mail> InBoxMailList
	{
		get
		{
			return this._InBoxMailList;
		}
	}
	public List<Mail> ReportList
	{
		get
		{
			return this._ReportList;
		}
	}
	public MailManager.MailState mailState
	{
		get
		{
			return this._mailState;
		}
		set
		{
			this._mailState = value;
		}
	}
	public int NewMailCount
	{
		get
		{
			return this._NewMailCount;
		}
		set
		{
			this._NewMailCount = value;
		}
	}
	public bool IsBagFull
	{
		get
		{
			return this._isBagFull;
		}
		set
		{
			this._isBagFull = value;
		}
	}
	private void Start()
	{
		this._InBoxMailList = new List<Mail>();
		this._ReportList = new List<Mail>();
	}
	protected void Update()
	{
		// Both flags are reset in the same frame, so one setting of GetMailID sends at most one
		// request; setting NeedCheckMail with no ID just clears the flag.
		if (MailManager.NeedCheckMail)
		{
			if (MailManager.GetMailID > 0L)
			{
				NetSender.Instance.GetMailItem(MailManager.GetMailID, false);
				MailManager.GetMailID = -1L;
			}
			MailManager.NeedCheckMail = false;
		}
	}
	public void AddInBoxMail(Mail mail, bool bInsertForFront = false)
	{
		// A mail whose MailID is already listed is ignored, so re-adding it leaves the list and
		// its order unchanged.
		for (int i = 0; i < this._InBoxMailList.Count; i++)
		{
			if (this._InBoxMailList[i].MailID == mail.MailID)
			{
				return;
			}
		}
		// Front insertion copies, clears and rebuilds the list so the new mail sits at index 0;
		// e.g. [A, B] plus C gives [C, A, B].
		if (bInsertForFront)
		{
			List<Mail> list = new List<Mail>();
			for (int i = 0; i < this._InBoxMailList.Count; i++)
			{
				list.Add(this._InBoxMailList[i]);
			}
			this._InBoxMailList.Clear();
			this._InBoxMailList.Add(mail);
			for (int i = 0; i < list.Count; i++)
			{
				this._InBoxMailList.Add(list[i]);
			}
		}
		else
		{
			this._InBoxMailList.Add(mail);
		}
	}
	public void ClearBoxMail()
	{
		this._InBoxMailList.Clear();
	}
	public void RemoveInBoxMail(Mail mail)
	{
		this._InBoxMailList.Remove(mail);
	}
	public void RemoveInBoxMail(long nMailID)
	{
		// Removing during foreach works here only because break leaves the loop before the
		// enumerator advances; only the first match is removed.
		foreach (Mail current in this._InBoxMailList)
		{
			if (current.MailID == nMailID)
			{
				this._InBoxMailList.Remove(current);
				break;
			}
		}
	}
	private List<int> testList = new List<int>(10);
	public void Arraytest()
	{
		foreach (int i in this.testList)
		{
			this.testList.Remove(i);
		}
	}
	public void SetRead(long nMailID)
	{
		foreach (Mail current in this._InBoxMailList)
		{
			if (current.MailID == nMailID)
			{
				current.IsRead = true;
				break;
			}
		}
	}
	public void SetRead()
	{
		foreach (Mail current in this._InBoxMailList)
		{
			current.IsRead = true;
		}
	}
	public void AddReportMail(Mail mail)
	{
		this._ReportList.Add(mail);
	}
	public void RemoveReportMail(Mail mail)
	{
		this._ReportList.Remove(mail);
	}
	public void RemoveReportMail(long nMailID)
	{
		foreach (Mail current in this._ReportList)
		{
			if (current.MailID == nMailID)
			{
				this._ReportList.Remove(current);
				break;
			}
		}
	}
	public enum MailState
	{
		EMS_HaveNewMailNeedGet,
		EMS_Nomal
	}
	public enum EMailType
	{
		PAY = 1,
		VIP = 2
	}
	public class PlayerMailGoods
	{
		public int goodsID;
		public int goodsNum;
	}
}
