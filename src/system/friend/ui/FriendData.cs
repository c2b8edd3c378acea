/*
 * Keeps the player's friend state: a SecureProperty save record holding flags, minute counters,
 * the registered friend name and two serialized lists, plus lists fetched from the server. Load
 * rebuilds the record from bytes and unpacks the friend history and new-friend lists from its byte
 * slots, and Write packs them back first, so both sides must share one format. The Cgi methods
 * send requests through BririlinBase, and most of them first require a registered friend name.
 * RefreshFriendList compares the server's list with the saved history and adds the newly reported
 * friend minutes to the diff and total counters, which GetPlayBonus turns into a capped bonus
 * count.
 */
namespace system.friend.ui {
  public abstract class FriendData {
    public int FRIEND_MAX = 5;
    /// <summary>
    /// Invitation mail subjects and bodies, localized through BririlinText.LT; INTRODUCTION_TEXT
    /// also appends a download query built from Config.PID.
    /// </summary>
    public string INTRODUCTION_APPLY_SUBJECT = BririlinText.LT("フレンド申請 お住まい夢物語");
    public string INTRODUCTION_APPLY_TEXT = BririlinText.LT("お住まい夢物語for Androidで\nフレンド申請したよ!\n承認してね。");
    public string INTRODUCTION_SUBJECT = BririlinText.LT("フレンド申請 お住まい夢物語");
    public string INTRODUCTION_TEXT = BririlinText.LT("お住まい夢物語for Androidをインストールして\nフレンドで\nID：「<0>」\nを探してね。\n\nDLはこっちだよ\n") + "http://game-park.example/friend/?gm=" + bririlin.common.cfg.Config.PID + "&dl=store";
    /// <summary>
    /// Default templates passed to every SecureProperty built here; their lengths match the
    /// matching *_END constants and fix the slot counts.
    /// </summary>
    public static readonly bririlin.unity.util.SecureProperty[] defFriSaveP_ = new bririlin.unity.util.SecureProperty[0];
    public const int FRISAVEP_END = 0;
    /// <summary>
    /// Int slots indexed by the FRISAVEI_* constants below, all starting at zero.
    /// </summary>
    public static readonly int[] defFriSaveI_ = new int[] {0, 0, 0, 0, 0, 0};
    public const int FRISAVEI_FLAG = 0;
    public const int FRISAVEI_MINUTE_MY = 1;
    public const int FRISAVEI_MINUTE_PREVIOUS = 2;
    public const int FRISAVEI_MINUTE_DIFF = 3;
    public const int FRISAVEI_MINUTE_TOTAL = 4;
    public const int FRISAVEI_SAVE_VERSION = 5;
    public const int FRISAVEI_END = 6;
    /// <summary>
    /// Bit mask for the flag slot; 1 &lt;&lt; (1 - 1) evaluates to 1, the lowest bit.
    /// </summary>
    public const int FRISAVE_FLAG_ABOUT_FRIEND = 1 << (1 - 1);
    public static readonly long[] defFriSaveL_ = new long [] {
    };
    public const int FRISAVEL_END = 0;
    public static readonly string[] defFriSaveS_ = new string[] {
      string.Empty
    };
    public const int FRISAVES_FRIEND_NAME = 0;
    public const int FRISAVES_END = 1;
    /// <summary>
    /// Two byte-array slots, indexed by FRISAVEB_FRIEND_HISTORY and FRISAVEB_NEW_FRIEND and filled
    /// by PackFriendBinalyData.
    /// </summary>
    public static readonly byte[][] defFriSaveB_ = java.util.JTool.MakeArray<byte[][]>(new int[] {
        2, 0
      }
    );
    public const int FRISAVEB_FRIEND_HISTORY = 0;
    public const int FRISAVEB_NEW_FRIEND = 1;
    public const int FRISAVEB_END = 2;
    /// <summary>
    /// Returned by GetInstance; nothing in this class assigns it, so GetInstance returns null until
    /// it is set elsewhere.
    /// </summary>
    internal static FriendData instance_;
    public bririlin.unity.util.SecureProperty friSave_;
    /// <summary>
    /// friendList_ receives server entries with state 3 and applyList_ those with state 1; both are
    /// rebuilt on each CgiGetFriendList call.
    /// </summary>
    public java.util.Vector friendList_ = new java.util.Vector();
    public java.util.Vector applyList_ = new java.util.Vector();
    /// <summary>
    /// Per-friend record of the last seen minute count and state, saved in the
    /// FRISAVEB_FRIEND_HISTORY slot; RefreshFriendList uses it to compute minute deltas.
    /// </summary>
    private java.util.Vector friendHistory_ = new java.util.Vector();
    /// <summary>
    /// Friends first seen with state 3 during a refresh, saved in the FRISAVEB_NEW_FRIEND slot.
    /// </summary>
    public java.util.Vector newFriendList_ = new java.util.Vector();
    private Friend randomFriend_;
    private bool friendDataUpdated_;
    /// <summary>
    /// -1 marks that UpdatePlayTime has not started timing yet.
    /// </summary>
    private long playTimeBegin_ = -1L;
    public bririlin.unity.util.SecureInt previousUpdateMinute_ = new bririlin.unity.util.SecureInt(- 1);
    public bool alreadyCheckPlayTimeBonus_;
    public bool alreadyCheckNewFriendBonus_;
    /// <summary>
    /// Bonus tuning used by GetPlayBonus: one bonus per 40 accumulated friend minutes, capped at
    /// 20.
    /// </summary>
    public int PLAY_BONUS_INTERVAL_MINUTE = 40;
    public int PLAY_BONUS_MAX = 20;
    public int PLAY_NEW_FRIEND_BONUS = 7;
    private long playTimeSec_;
    public static FriendData GetInstance() {
      return instance_;
    }

    public void Init() {
    }

    /// <summary>
    /// Starts with a default record so the accessors work before Load is called.
    /// </summary>
    internal FriendData() : base() {
      this.friSave_ = new bririlin.unity.util.SecureProperty(defFriSaveP_, defFriSaveI_, defFriSaveL_, defFriSaveS_, defFriSaveB_);
    }

    public abstract void PlayBonus(int value);
    /// <summary>
    /// Starts from a fresh default record, loads data into it, then rebuilds the history and
    /// new-friend lists from the byte slots.
    /// </summary>
    public void Load(byte[] data) {
      this.friSave_ = new bririlin.unity.util.SecureProperty(defFriSaveP_, defFriSaveI_, defFriSaveL_, defFriSaveS_, defFriSaveB_);
      this.friSave_.Load(data);
      this.UnpackFriendBinalyData();
      // Copies the total minute count into the previous-minute slot after loading.
      this.friSave_.ints[FRISAVEI_MINUTE_PREVIOUS] = new bririlin.unity.util.SecureInt(this.friSave_.ints[FRISAVEI_MINUTE_TOTAL]);
    }

    /// <summary>
    /// Packs the lists into their byte slots first, so the serialized record reflects the current
    /// in-memory lists.
    /// </summary>
    public byte[] Write() {
      this.PackFriendBinalyData();
      return this.friSave_.ToByteArray();
    }

    public void NewGame(bool take) {
      this.InitializeData();
    }

    public void LoadGame(byte[] data) {
      this.InitializeData();
    }

    public byte[] WriteGame() {
      java.io.ByteArrayOutputStream os = null;
      byte[] retValue;
      try {
        os = new java.io.ByteArrayOutputStream();
        retValue = os.ToByteArray();
      }
      finally {
        if (os != null) {
          os.Close();
        }

        os = null;
      }

      return retValue;
    }

    /// <summary>
    /// Writes each list as an int count followed by each element's Serialize output, the format
    /// UnpackFriendBinalyData reads back; for example, two history entries give count 2 and then
    /// two FriendPlayTimeData records.
    /// </summary>
    void PackFriendBinalyData() {
      java.io.ByteArrayOutputStream os = null;
      try {
        os = new java.io.ByteArrayOutputStream();
        bririlin.unity.util.StreamUtil.WriteInt(os, this.friendHistory_.Size());
        for (int i = 0; i < this.friendHistory_.Size(); i++) {
          FriendPlayTimeData f = (FriendPlayTimeData)this.friendHistory_.ElementAt(i);
          f.Serialize(os);
        }

        this.friSave_.bins[FRISAVEB_FRIEND_HISTORY] = os.ToByteArray();
        // The first stream is closed and replaced for the second list; the finally block closes
        // whichever stream is current if an exception occurs.
        os.Close();
        os = new java.io.ByteArrayOutputStream();
        bririlin.unity.util.StreamUtil.WriteInt(os, this.newFriendList_.Size());
        for (int i2 = 0; i2 < this.newFriendList_.Size(); i2++) {
          Friend f = (Friend)this.newFriendList_.ElementAt(i2);
          f.Serialize(os);
        }

        this.friSave_.bins[FRISAVEB_NEW_FRIEND] = os.ToByteArray();
        os.Close();
      }
      finally {
        if (os != null) {
          os.Close();
        }

        os = null;
      }
    }

    /// <summary>
    /// Reverses PackFriendBinalyData: for each slot it reads the count and deserializes that many
    /// elements, replacing the list's contents. If the history slot is null or empty, it returns
    /// before touching either list, so both keep their current contents.
    /// </summary>
    void UnpackFriendBinalyData() {
      java.io.ByteArrayInputStream os = null;
      if (this.friSave_.bins[FRISAVEB_FRIEND_HISTORY] == null || this.friSave_.bins[FRISAVEB_FRIEND_HISTORY].Length == 0) {
        return;
      }

      try {
        this.friendHistory_.Clear();
        os = new java.io.ByteArrayInputStream(this.friSave_.bins[FRISAVEB_FRIEND_HISTORY]);
        // A slot with no bytes leaves its list cleared instead of reading a count.
        if (os.Available() > 0) {
          int n = bririlin.unity.util.StreamUtil.ReadInt(os);
          for (int i = 0; i < n; i++) {
            FriendPlayTimeData friendPlayTimeData = new FriendPlayTimeData();
            friendPlayTimeData.Deserialize(os);
            this.friendHistory_.AddElement(friendPlayTimeData);
          }
        }

        os.Close();
        this.newFriendList_.Clear();
        os = new java.io.ByteArrayInputStream(this.friSave_.bins[FRISAVEB_NEW_FRIEND]);
        if (os.Available() > 0) {
          int n2 = bririlin.unity.util.StreamUtil.ReadInt(os);
          for (int i2 = 0; i2 < n2; i2++) {
            Friend friend = new Friend();
            friend.Deserialize(os);
            this.newFriendList_.AddElement(friend);
          }
        }

        os.Close();
      }
      finally {
      }
    }

    public void CgiRegistFriend(string name, long minute) {
      string friendname = bririlin.unity.system.BririlinBase.MakeQuery("name", name);
      // A minute of -1 sends the m parameter with an empty value.
      string friendtime = bririlin.unity.system.BririlinBase.MakeQuery("m", minute != - 1L ? java.lang.JString.ValueOf(minute) : string.Empty);
      bririlin.unity.system.BririlinBase.Connect("friend/regist_friend.php" + friendname + friendtime);
    }

    /// <summary>
    /// Clears both lists, then fills them from a comma-separated server response with one Friend
    /// per row: state 1 goes to applyList_, state 3 to friendList_, and any other state is dropped.
    /// An empty response leaves both lists empty, and on failure both are cleared again before the
    /// exception is rethrown.
    /// </summary>
    public virtual java.util.Vector CgiGetFriendList() {
      this.friendList_.RemoveAllElements();
      this.applyList_.RemoveAllElements();
      try {
        byte[] res = bririlin.unity.system.BririlinBase.Connect("friend/friend_get.php");
        if (res.Length == 0) {
          return this.friendList_;
        }

        string[] rows = bririlin.unity.util.StringUtil.Split(java.lang.JString.New(res), ",");
        foreach (string row in rows) {
          Friend friend = new Friend(row);
          if (friend.state_.Get() == 1) {
            this.applyList_.AddElement(friend);
          } else if (friend.state_.Get() == 3) {
            this.friendList_.AddElement(friend);
          }
        }

        return this.friendList_;
      }
      catch (System.Exception e) {
        this.friendList_.RemoveAllElements();
        this.applyList_.RemoveAllElements();
        throw e;
      }
    }

    /// <summary>
    /// Throws if no friend name is registered; the ID is trimmed before sending, and an empty
    /// response returns null, otherwise a Friend parsed from the bytes.
    /// </summary>
    public Friend CgiSearchFriend(string friendId) {
      if (!this.CheckRegistFriend()) {
        throw new System.Exception();
      }

      string name = bririlin.unity.system.BririlinBase.MakeQuery("friendid", friendId.Trim());
      byte[] res = bririlin.unity.system.BririlinBase.Connect("friend/friend_search.php" + name);
      if (res.Length == 0) {
        return null;
      }

      return new Friend(res);
    }

    public void CgiApplyFriend(string friendId) {
      if (!this.CheckRegistFriend()) {
        throw new System.Exception();
      }

      string friend = bririlin.unity.system.BririlinBase.MakeQuery("friendid", friendId);
      // FRIEND_MAX is sent along as the max parameter, as it also is for approval.
      string num = bririlin.unity.system.BririlinBase.MakeQuery("max", java.lang.JString.ValueOf(this.FRIEND_MAX));
      bririlin.unity.system.BririlinBase.Connect("friend/friend_apply.php" + friend + num);
    }

    public void CgiApproveFriend(string friendId) {
      if (!this.CheckRegistFriend()) {
        throw new System.Exception();
      }

      string friend = bririlin.unity.system.BririlinBase.MakeQuery("friendid", friendId);
      string num = bririlin.unity.system.BririlinBase.MakeQuery("max", java.lang.JString.ValueOf(this.FRIEND_MAX));
      bririlin.unity.system.BririlinBase.Connect("friend/friend_approve.php" + friend + num);
    }

    public void CgiRefuseFriend(string friendId) {
      if (!this.CheckRegistFriend()) {
        throw new System.Exception();
      }

      string friend = bririlin.unity.system.BririlinBase.MakeQuery("friendid", friendId);
      bririlin.unity.system.BririlinBase.Connect("friend/friend_refuse.php" + friend);
    }

    /// <summary>
    /// Unlike the other requests, returns null instead of throwing when no name is registered.
    /// </summary>
    public Friend CgiRandomFriend() {
      if (!this.CheckRegistFriend()) {
        return null;
      }

      byte[] res = bririlin.unity.system.BririlinBase.Connect("friend/friend_random.php");
      if (res.Length == 0) {
        return null;
      }

      return new Friend(res);
    }

    public string GetFriendName() {
      return bririlin.unity.util.SecureString.ToString(this.friSave_.strs[FRISAVES_FRIEND_NAME]);
    }

    public string GetFriendID() {
      // Returns an empty string when no BririlinBase instance exists yet.
      bririlin.unity.system.BririlinBase bririlinBase = bririlin.unity.system.BririlinBase.GetInstance();
      if (bririlinBase == null) {
        return string.Empty;
      }

      return bririlinBase.GetFriendId();
    }

    public void SetFriendName(string name) {
      this.friSave_.strs[FRISAVES_FRIEND_NAME] = bririlin.unity.util.SecureString.ValueOf(name);
    }

    public bool CheckRegistFriend() {
      // A registered name means a non-null, non-empty name slot; most Cgi methods and
      // RefreshFriendList test this first.
      return this.friSave_.strs[FRISAVES_FRIEND_NAME] != null && this.friSave_.strs[FRISAVES_FRIEND_NAME].Length() > 0;
    }

    public int GetPlayBonus() {
      // A zero max or interval returns 0, which also avoids dividing by zero below.
      if (this.PLAY_BONUS_MAX == 0 || this.PLAY_BONUS_INTERVAL_MINUTE == 0) {
        return 0;
      }

      // Example: 130 diff minutes / 40 gives 3; 1000 / 40 gives 25, which is capped to 20.
      int num = this.friSave_.ints[FRISAVEI_MINUTE_DIFF].Get() / this.PLAY_BONUS_INTERVAL_MINUTE;
      if (num > this.PLAY_BONUS_MAX) {
        num = this.PLAY_BONUS_MAX;
      }

      return num;
    }

    /// <summary>
    /// Merges friends and applicants into one list and matches each against the history by friend
    /// ID. For a known entry with state 3, a positive growth in minutes since the stored value is
    /// added to num and the stored minute is updated; the stored state is always refreshed.
    /// Example: stored 50 and server 80 adds 30.
    /// </summary>
    public void RefreshFriendList() {
      if (!this.CheckRegistFriend()) {
        return;
      }

      try {
        // 友達になったのかこのデータから情報が取れない、フラグとして保存しておく
        this.friendDataUpdated_ = false;
        this.CgiGetFriendList();
        int num = 0;
        java.util.Vector vector = new java.util.Vector();
        for (int i = 0; i < this.friendList_.Size(); i++) {
          vector.AddElement(this.friendList_.ElementAt(i));
        }

        for (int i2 = 0; i2 < this.applyList_.Size(); i2++) {
          vector.AddElement(this.applyList_.ElementAt(i2));
        }

        for (int i2 = 0; i2 < vector.Size(); i2++) {
          Friend friend = (Friend)vector.ElementAt(i2);
          bool flag = false;
          for (int i3 = 0; i3 < this.friendHistory_.Size(); i3++) {
            FriendPlayTimeData friendPlayTimeData = (FriendPlayTimeData)this.friendHistory_.ElementAt(i3);
            if (friend.friendId_.Equals(friendPlayTimeData.friendId_)) {
              flag = true;
              if (friend.state_.Get() == 3) {
                int num2 = friend.minute_.Get() - friendPlayTimeData.minute_.Get();
                if (num2 > 0) {
                  num += num2;
                }

                friendPlayTimeData.minute_ = new bririlin.unity.util.SecureInt(friend.minute_);
              }

              friendPlayTimeData.state_ = new bririlin.unity.util.SecureInt(friend.state_);
              break;
            }
          }

          // 今回新たに友達になった
          if (!flag) {
            // An unknown entry with state 3 counts its full minute total and is added to both the
            // history and newFriendList_; an unknown applicant only sets the updated flag and is
            // not recorded, so it is seen as unknown again on the next refresh.
            if (friend.state_.Get() == 3) {
              FriendPlayTimeData friendPlayTimeData2 = new FriendPlayTimeData(bririlin.unity.util.SecureString.ToString(friend.friendId_), friend.minute_.Get(), friend.state_.Get());
              this.friendHistory_.AddElement(friendPlayTimeData2);
              num += friend.minute_.Get();
              this.newFriendList_.AddElement(friend);
            }

            this.friendDataUpdated_ = true;
          }
        }

        // The same sum is added to both the diff counter used by GetPlayBonus and the running
        // total.
        this.friSave_.ints[FRISAVEI_MINUTE_DIFF] = new bririlin.unity.util.SecureInt(this.friSave_.ints[FRISAVEI_MINUTE_DIFF].Get() + num);
        this.friSave_.ints[FRISAVEI_MINUTE_TOTAL] = new bririlin.unity.util.SecureInt(this.friSave_.ints[FRISAVEI_MINUTE_TOTAL].Get() + num);
        // History entries with state 3 that no longer appear in friendList_ get state -1 and stay
        // in the history with their last minute value.
        for (int i4 = 0; i4 < this.friendHistory_.Size(); i4++) {
          FriendPlayTimeData friendPlayTimeData3 = (FriendPlayTimeData)this.friendHistory_.ElementAt(i4);
          if (friendPlayTimeData3.state_.Get() != 3) {
            continue;
          }

          bool flag2 = false;
          for (int i5 = 0; i5 < this.friendList_.Size(); i5++) {
            Friend friend2 = (Friend)this.friendList_.ElementAt(i5);
            if (friendPlayTimeData3.friendId_.Equals(friend2.friendId_)) {
              flag2 = true;
              break;
            }
          }

          if (!flag2) {
            friendPlayTimeData3.state_ = new bririlin.unity.util.SecureInt(- 1);
          }
        }
        // The updated record is saved immediately through BririlinBase.
        bririlin.unity.system.BririlinBase bririlinBase = bririlin.unity.system.BririlinBase.GetInstance();
        bririlinBase.Save();
      }
      catch (System.Exception ex) {
        if (bririlin.common.cfg.Config.PRINT) {
          bririlin.unity.util.Log.Info(ex);
        }

        // Clears the updated flag before rethrowing.
        this.friendDataUpdated_ = false;
        throw ex;
      }
    }

    /// <summary>
    /// Stores the random friend or null; a request failure is logged and also leaves null, so the
    /// return value only tells whether a friend is available.
    /// </summary>
    public bool UpdateRandomFriend() {
      Friend friend = null;
      try {
        friend = this.CgiRandomFriend();
      }
      catch (System.Exception ex) {
        if (bririlin.common.cfg.Config.PRINT) {
          bririlin.unity.util.Log.Info(ex);
        }
      }
      this.randomFriend_ = friend;
      return this.randomFriend_ != null;
    }

    public bool ExistRandomFriend() {
      return this.randomFriend_ != null;
    }

    public Friend GetRandomFriend() {
      return this.randomFriend_;
    }

    /// <summary>
    /// Fills the rectangle in bands 4 pixels high, moving from the start color toward the end color
    /// and clamping each channel to 0..255. The step per band is the color difference over (h / 4 +
    /// 1), and sy shifts the start color by sy / 4 steps. Example: h = 12, sr = 0, dr = 120 gives a
    /// step of 30 and red bands of 0, 30 and 60.
    /// </summary>
    static void DrawGradation(bririlin.unity.ui.Graphics g, int dx, int dy, int sx, int sy, int w, int h, int sr, int sg, int sb, int dr, int dg, int db) {
      if (w <= 0 || h <= 0) {
        return;
      }

      int num = dx;
      int num2 = dy;
      int num3 = dx + w;
      int num4 = dy + h;
      double num5 = (double)(dr - sr) / ((double)(h / 4) + 1.0);
      double num6 = (double)(dg - sg) / ((double)(h / 4) + 1.0);
      double num7 = (double)(db - sb) / ((double)(h / 4) + 1.0);
      double num8 = sr + sy / 4 * num5;
      double num9 = sg + sy / 4 * num6;
      double num10 = sb + sy / 4 * num7;
      while (num2 < num4) {
        num8 = ((num8 <= 255.0) ? num8 : 255.0);
        num8 = ((num8 >= 0.0) ? num8 : 0.0);
        num9 = ((num9 <= 255.0) ? num9 : 255.0);
        num9 = ((num9 >= 0.0) ? num9 : 0.0);
        num10 = ((num10 <= 255.0) ? num10 : 255.0);
        num10 = ((num10 >= 0.0) ? num10 : 0.0);
        g.SetColor(bririlin.unity.ui.Graphics.GetColorOfRGB((int)num8, (int)num9, (int)num10));
        int num11 = 0;
        // When sy is not a multiple of 4, the first band is only sy % 4 pixels high.
        if (num2 == dy && (sy % 4 != 0)) {
          num11 = sy % 4;
        } else if (num2 + 4 > num4) {
          num11 = num4 - num2;
        } else {
          num11 = 4;
        }

        g.FillRect(num, num2, w, num11);
        num2 += num11;
        num8 += num5;
        num9 += num6;
        num10 += num7;
      }
    }

    /// <summary>
    /// Hands the subject and body to the native mailer plugin.
    /// </summary>
    public static void ActionSendMail(string subject, string text) {
      native.AppPlugin.LaunchMailer(subject, text);
    }

    public bool IsFriendDataUpdated() {
      return this.friendDataUpdated_;
    }

    /// <summary>
    /// Resets the per-session bonus-check flags; both NewGame and LoadGame call it.
    /// </summary>
    public void InitializeData() {
      this.alreadyCheckPlayTimeBonus_ = false;
      this.alreadyCheckNewFriendBonus_ = false;
    }

    public static bool IsEffectiveRegistName(string name) {
      return system.friend.ui.FriendData.IsEffectiveRegistName(name, - 1);
    }

    /// <summary>
    /// Rejects null, empty and whitespace-only names and, when max is not -1, names longer than
    /// max; it then requires a non-empty URL-encoded form, and an encoding failure also counts as
    /// invalid. The one-argument overload passes -1 to skip the length check.
    /// </summary>
    public static bool IsEffectiveRegistName(string name, int max) {
      if (name == null || java.lang.StringEx.Length(name) == 0 || java.lang.StringEx.Length(name.Trim()) == 0 || max != - 1 && java.lang.StringEx.Length(name) > max) {
        return false;
      }

      try {
        string name2 = java.net.URLEncoder.Encode(name, "UTF-8");
        if (name2 == null || java.lang.StringEx.Length(name2) == 0 || java.lang.StringEx.Length(name2.Trim()) == 0) {
          return false;
        }
      }
      catch (System.Exception) {
        return false;
      }
      return true;
    }

    public system.form.FriendForm GetCurrentForm() {
      return this.GetCurrentForm((Friend)null);
    }

    /// <summary>
    /// Chooses the form mode: 0 with the given friend when no name is registered, 2 when a name is
    /// registered but no friend is given, and 4 with the friend otherwise.
    /// </summary>
    public system.form.FriendForm GetCurrentForm(Friend friend) {
      if (!this.CheckRegistFriend()) {
        system.form.FriendForm friendForm = new system.form.FriendForm(0);
        friendForm.friend_ = friend;
        return friendForm;
      }

      if (friend == null) {
        return new system.form.FriendForm(2);
      }

      system.form.FriendForm friendForm2 = new system.form.FriendForm(4);
      friendForm2.friend_ = friend;
      return friendForm2;
    }

    /// <summary>
    /// Counts at most one second per call, and only when more than 1000 ms have passed since the
    /// last counted tick, so a 5-second gap between calls adds just 1 second. Every 60 counted
    /// seconds adds one minute to the player's own minute slot.
    /// </summary>
    public void UpdatePlayTime() {
      long num = java.lang.JSystem.CurrentTimeMillis();
      if (this.playTimeBegin_ == - 1L) {
        this.playTimeSec_ = 0L;
        this.playTimeBegin_ = num;
      }

      long num2 = num - this.playTimeBegin_;
      if (num2 > 1000L) {
        this.playTimeSec_ += 1L;
        this.playTimeBegin_ = num;
      }

      if (this.playTimeSec_ >= 60L) {
        this.friSave_.ints[FRISAVEI_MINUTE_MY] = new bririlin.unity.util.SecureInt(this.friSave_.ints[FRISAVEI_MINUTE_MY].Get() + 1);
        this.playTimeSec_ = 0L;
      }
    }
  }
}
