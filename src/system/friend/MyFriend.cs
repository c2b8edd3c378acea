/*
 * Supplies this game's FriendData settings and the server call that refreshes the friend lists.
 * The constructor sets limits and localized invitation texts, GetInstance keeps one instance in
 * the base class static, and CgiGetFriendList sorts the server reply into the friend list and the
 * pending-request list.
 */
using java.util;
using bririlin.common.cfg;
using bririlin.unity.system;
using bririlin.unity.util;
using main;
using system.friend.ui;

namespace system.friend
{
	public class MyFriend : global::system.friend.ui.FriendData
	{
		/// <summary>
		/// The invitation text holds a &lt;0&gt; placeholder for the player's ID and ends with a
		/// download link carrying Config.PID; the apply subject is set equal to the invitation
		/// subject.
		/// </summary>
		internal MyFriend()
		{
			this.FRIEND_MAX = 10;
			if (Language.Japanese())
			{
				this.INTRODUCTION_APPLY_SUBJECT = (this.INTRODUCTION_SUBJECT = BririlinText.LT("フレンド申請 創作♪パティシエ部"));
				this.INTRODUCTION_APPLY_TEXT = BririlinText.LT("創作♪パティシエ部for Androidで\nフレンド申請したよ!\n承認してね。");
				this.INTRODUCTION_TEXT = BririlinText.LT("創作♪パティシエ部for Androidをインストールして\nフレンドで\nID：「<0>」\nを探してね。\n\nDLはこっちだよ\n") + "http://friends.example/friend/?gm=" + Config.PID + "&dl=store";
			}
			else
			{
				this.INTRODUCTION_APPLY_SUBJECT = (this.INTRODUCTION_SUBJECT = BririlinText.LT("Friend Request (Bonbon Cakery)"));
				this.INTRODUCTION_APPLY_TEXT = BririlinText.LT("I'd like to be friends in Bonbon Cakery for Android. Please approve my request!");
				this.INTRODUCTION_TEXT = BririlinText.LT("Try Bonbon Cakery for Android and search for the ID \"<0>\" to find me.<br><br>You can download the app here:<br>") + "http://friends.example/friend/?gm=" + Config.PID + "&dl=store";
			}
			this.PLAY_BONUS_INTERVAL_MINUTE = 40;
			this.PLAY_BONUS_MAX = 20;
			this.PLAY_NEW_FRIEND_BONUS = 7;
		}

		public override void PlayBonus(int value)
		{
			AppData instance = AppData.GetInstance();
		}

		/// <summary>
		/// Lazily creates the instance; the cast assumes no other FriendData subclass has been
		/// stored in instance_.
		/// </summary>
		public static global::system.friend.MyFriend GetInstance()
		{
			if (global::system.friend.ui.FriendData.instance_ == null)
			{
				global::system.friend.ui.FriendData.instance_ = new global::system.friend.MyFriend();
			}
			return (global::system.friend.MyFriend)global::system.friend.ui.FriendData.instance_;
		}

		public override Vector CgiGetFriendList()
		{
			Vector vector = new Vector();
			Vector vector2 = new Vector();
			byte[] array = BririlinBase.Connect("friend/friend_get.php");
			// An empty reply leaves both lists untouched and returns the current friend list.
			if (array.Length == 0)
			{
				Log.Info("[After]    recv.Length == 0", null);
				return this.friendList_;
			}
			// Records are comma-separated and each is parsed by Friend; state 1 goes to the
			// request list, state 3 to the friend list, and any other state, such as 2, is
			// dropped.
			foreach (string source in StringUtil.Split(java.lang.JString.New(array), ","))
			{
				global::system.friend.ui.Friend friend = new global::system.friend.ui.Friend(source);
				if (friend.state_.Get() == 1)
				{
					vector2.AddElement(friend);
				}
				else if (friend.state_.Get() == 3)
				{
					vector.AddElement(friend);
				}
			}
			// Both lists are replaced only after the whole reply has been parsed.
			this.friendList_.RemoveAllElements();
			for (int j = 0; j < vector.Size(); j++)
			{
				this.friendList_.AddElement(vector.ElementAt(j));
			}
			this.applyList_.RemoveAllElements();
			for (int k = 0; k < vector2.Size(); k++)
			{
				this.applyList_.AddElement(vector2.ElementAt(k));
			}
			return this.friendList_;
		}
	}
}
