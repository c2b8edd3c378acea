using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Results the game server hands to the screens, and the game's error log.
/// - Redeem codes: DuihuanmaGet is -1 while a code is being checked, then 1 with the goods in
///   DuihuamaData, 2 when the code is invalid or used, 5 on another error; the screen sets it
///   back to 0.
/// - Paid goods (PlayerPayDataValue): what PAY_GETMEDAL_REQ answered; Main hands it to billing
///   and sets state back to 0.
/// </summary>
public class MonkeyGameLog
{
	public static int DuihuanmaGet = 0;
	public static List<MonkeyGameLog.PlayerDuihuanmaGoods> DuihuamaData = new List<MonkeyGameLog.PlayerDuihuanmaGoods>();

	/// <summary>Records an error of the game (save, cloud save) in the log.</summary>
	public static void SendGameError(string message)
	{
		Debug.LogError("[GameError] " + message);
	}

	/// <summary>One paid goods: goods id (null when none), amount and time paid.</summary>
	public class PlayerPayGoods
	{
		public string goodsID;
		public int goodsNum;
		public long payTime;
	}

	/// <summary>Goods given by a redeem code (goods 100 = tickets).</summary>
	public class PlayerDuihuanmaGoods
	{
		public int goodsID;
		public int goodsNum;
	}

	/// <summary>
	/// The paid-goods state: state 0 nothing new, 1 new coins (the newest in AddCoinData), 2 ad
	/// removal, 3 VIP, 99 the full list of coins; VIP and ad-removal end times and the server time.
	/// </summary>
	public static class PlayerPayDataValue
	{
		public static int state = 0;
		public static long VipTime;
		public static long AdTime;
		public static long ServerTime;
		public static List<MonkeyGameLog.PlayerPayGoods> coinData = new List<MonkeyGameLog.PlayerPayGoods>();
		public static MonkeyGameLog.PlayerPayGoods AddCoinData = new MonkeyGameLog.PlayerPayGoods();
	}
}
