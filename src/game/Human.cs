/*
 * Human.cs
 * A person on a game screen: a customer or clerk walking through the shop (GameForm.humans_,
 * GameForm.clerk_), the judges, rivals and tasters of the contest and tasting screens (SubForm,
 * MakingForm.D_Chara_1), and the preview figures of the clerk windows. Its movement is a small
 * script of steps (AddScript) that Update runs one after the other; its looks come from a
 * Character (SetCharacter) and are drawn from the head / upper body / lower body resources the
 * way Character.Draw draws them.
 *
 * state_ values, as the callers use them: 0 normal (stands or walks its script), 2 passing the
 * shop door (GameForm opens the automatic door for it), 5 a clerk at its post (drawn at a fixed
 * depth), 14 eating, 15 delighted, 16 waiting for the verdict (smilePrepare_ / badPrepare_ count
 * down to the reaction), 19 a taster waiting for its sweets (MakingForm lets it leave after a
 * while).
 */
using java.util;
using java.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;
using data;
using form;

namespace game
{
	/// <summary>
	/// Most fields are public, and the screens read and set them directly. The step queue in
	/// script_ advances through Update, and the tasting timers advance through UpdateDendouLimited.
	/// </summary>
	public class Human
	{
		// Where the customer's liked things are shown in the tasting screen's info panel (the
		// positions are not in the code; the panel is drawn from x 124 at the top right).
		public const int LIKE_SLOT_1_X = 132;
		/// <summary>
		/// Each like slot starts at these coordinates. InitAllLikeFrame puts like_1_x … like_4_y
		/// back to them, and the four slots sit 26 px apart on one row.
		/// </summary>
		public const int LIKE_SLOT_1_Y = 10;
		public const int LIKE_SLOT_2_X = 158;
		public const int LIKE_SLOT_2_Y = 10;
		public const int LIKE_SLOT_3_X = 184;
		public const int LIKE_SLOT_3_Y = 10;
		public const int LIKE_SLOT_4_X = 210;
		public const int LIKE_SLOT_4_Y = 10;

		// A clerk's post. Worked out from the code: SubForm lets the player pick role_ - 1 from
		// two posts, 0 kitchen and 1 hall, and stores MALE_STAFF for 0 and FEMALE_STAFF for 1;
		// the clerk windows show "ﾎｰﾙ" (hall) for role_ 2 and "ｷｯﾁﾝ" (kitchen) otherwise.
		public const int MALE_STAFF = 1;
		/// <summary>
		/// ChangeMove sends a FEMALE_STAFF clerk to the register. Any other role_ goes to the
		/// kitchen, and RunScript lets only those clerks start charging shelves.
		/// </summary>
		public const int FEMALE_STAFF = 2;

		// script commands
		public const int SCRIPT_NONE = -1;
		/// <summary>(frames, direction) stand still</summary>
		public const int SCRIPT_WAIT = 0;
		/// <summary>(x, y[, speed]) walk there</summary>
		public const int SCRIPT_MOVE = 1;
		/// <summary>(shelfId, frames[, amount]) take sweets from a shelf (one when no amount)</summary>
		public const int SCRIPT_PICK = 2;
		/// <summary>(x, y[, speed]) walk through the shop door</summary>
		public const int SCRIPT_DOOR = 3;
		/// <summary>() wait at the register until a clerk is there, then pay</summary>
		public const int SCRIPT_REGI = 4;
		/// <summary>() a clerk takes its post</summary>
		public const int SCRIPT_POST = 9;
		/// <summary>(x, y[, speed]) a clerk walks there</summary>
		public const int SCRIPT_CLERK_MOVE = 25;
		/// <summary>(shelfId) a clerk fills the shelf it is charging</summary>
		public const int SCRIPT_CHARGE = 26;
		/// <summary>(frames) a clerk shows its skill</summary>
		public const int SCRIPT_SKILL = 29;
		/// <summary>(materialId) a taster tells one thing it likes</summary>
		public const int SCRIPT_LIKE = 30;
		/// <summary>() a taster waits for its sweets (state 19)</summary>
		public const int SCRIPT_WAIT_SWEETS = 31;

		/// <summary>
		/// The script queue can hold at most this many steps. AddScript logs and drops any step
		/// that finds no free row.
		/// </summary>
		private const int SCRIPT_MAX = 24;
		/// <summary>
		/// Each script row has this many slots: the command plus up to four arguments. Extra
		/// arguments passed to AddScript are cut off.
		/// </summary>
		private const int SCRIPT_ARGS = 5;
		/// <summary>speed_ is hundredths of a pixel a frame; a step never goes further than this</summary>
		private const float STEP_MAX = 8f;
		/// <summary>
		/// This is the size of effectFrame_. Update counts each entry down by one per frame until
		/// it reaches 0.
		/// </summary>
		private const int EFFECT_KINDS = 4;
		/// <summary>
		/// At most this many liked materials are recorded in dendouLike_. SCRIPT_LIKE ignores any
		/// beyond the fourth for scoring.
		/// </summary>
		private const int LIKE_SLOTS = 4;
		/// <summary>the shop door: customers leave through it and walk off the street</summary>
		private const int DOOR_X = 120;
		/// <summary>
		/// SCRIPT_DOOR compares its target y with this value. A target above it (smaller y) means
		/// the person is walking into the shop.
		/// </summary>
		private const int DOOR_Y = 230;
		private const int STREET_Y = 262;
		private const int REGI_X = 150;
		private const int REGI_Y = 150;
		private const int KITCHEN_X = 201;
		private const int KITCHEN_Y = 155;

		/// <summary>
		/// This holds the shared AppData, fetched on first use by App(). Every Human uses the same
		/// instance.
		/// </summary>
		private static AppData apdat_;

		/// <summary>
		/// Fetches AppData.GetInstance() lazily, so static methods and drawing can reach AppData
		/// without passing it in.
		/// </summary>
		private static AppData App()
		{
			if (apdat_ == null) {
				apdat_ = AppData.GetInstance();
			}
			return apdat_;
		}

		/// <summary>frames the current skill wait of the making screen still lasts</summary>
		public static int sousouCount_;
		/// <summary>bonus medals of the current tasting customer</summary>
		public static int dendou_bonus_amount_;

		/// <summary>
		/// The id picks the skill in UseSkill and the friend test in CheckFriend. SetCharacter
		/// copies it from the Character.
		/// </summary>
		public int id_;
		public string name_;
		public string notice_;
		public int type_;
		public bool male_ = true;
		public int head_ = 5;
		public int bodyUpper_ = 5;
		public int bodyLower_ = 5;
		public int hand_;
		public int direction_ = 2;
		public bool exist_;
		public bool flagClerk_;
		public int state_;
		public int frame_;
		public float x_;
		public float y_;
		public int speed_ = 180;
		public int makingSpeed_;
		public int charge_;
		public int salary_;
		public int contract_;
		public int lvUpCost_;
		public int role_ = MALE_STAFF;
		public int item_boost_make;
		public int item_boost_speed;
		public int item_boost_charge;
		public int greatSuccessAmount_;

		// customer
		public Sweets likeSweets_ = new Sweets();
		/// <summary>
		/// This is copied from Character.money_ in SetCharacter.
		/// </summary>
		public int defaultMoney_;
		public int money_lv_ = 1;
		public int satisfaction_;
		public int nowLookOkashiUpSatisfaction;
		public int comeAmountLimit_;
		public int friendId_;
		public int requestLvA_;
		public int requestLvB_;
		public int requestLvC_;
		public int requestLvD_;
		public bool requestDoneA_;
		public bool requestDoneB_;
		public bool requestDoneC_;
		public bool requestDoneD_;
		public string purchaseSweetsName_ = string.Empty;
		public bool enterShopNow_;
		public bool goHomeNow_;
		public bool dashNow_;
		public int haveAmount_;
		public int purchaseAmount_;
		public bool pickOkashiFlag_;
		public int pickOkashiAmount_;
		public bool putOkashiRegiFlag_;
		public int regiWaitCount_;
		public int nowShelfID_ = -1;
		public int eatTime_;
		public int enterForced_;
		public int[] effectFrame_ = new int[EFFECT_KINDS];

		// clerk
		public int iamRegiNow_;
		public bool nowCharging_;
		public int nowChargingId_ = -1;

		// speech bubble
		public int fukidashi_ = -1;
		/// <summary>
		/// This counts frames before the bubble's own timer starts running (see UpdateFukidashi).
		/// </summary>
		public int fukidashiWait_;
		/// <summary>
		/// This counts down the frames the bubble stays once its wait has run out. At 0 it never
		/// clears the bubble by itself.
		/// </summary>
		private int fukidashiTime_;

		// contest
		public int hp_;
		/// <summary>
		/// Draw reads this value: 1 makes the person hop, 2 makes the head shake. Update sets it
		/// when smilePrepare_ or badPrepare_ reaches zero.
		/// </summary>
		public int eatReaction_;
		public bool judgeFlag_;
		public int smilePrepare_;
		public int badPrepare_;
		public bool beated_;
		public bool clapDontSmile_;
		public bool damaged_rival1_com;
		public bool damaged_rival2_com;
		public bool damaged_myshop_com;
		public bool damaged_org;
		public bool fireNowRainbow_;
		public bool fireNowYellow_;
		public bool fireNowRed_;
		public bool fireNowJumbo_;

		// tasting (dendou)
		public bool notBeHurry_;
		/// <summary>
		/// This material image is shown in the tasting bubble; -1 means none. It is cleared
		/// together with the string id when dendouFukidashiFrame_ runs out.
		/// </summary>
		public int dendouFukidashiMaterialId_ = -1;
		public int dendouFukidashiStringId_ = -1;
		public int dendouFukidashiFrame_;
		public int like_1_attack_frame = -1;
		public int like_2_attack_frame = -1;
		public int like_3_attack_frame = -1;
		public int like_4_attack_frame = -1;
		public int like_1_frame = -1;
		public int like_2_frame = -1;
		public int like_3_frame = -1;
		public int like_4_frame = -1;
		public int like_1_x = LIKE_SLOT_1_X;
		public int like_2_x = LIKE_SLOT_2_X;
		public int like_3_x = LIKE_SLOT_3_X;
		public int like_4_x = LIKE_SLOT_4_X;
		public int like_1_y = LIKE_SLOT_1_Y;
		public int like_2_y = LIKE_SLOT_2_Y;
		public int like_3_y = LIKE_SLOT_3_Y;
		public int like_4_y = LIKE_SLOT_4_Y;
		private int[] dendouLike_ = new int[LIKE_SLOTS];
		private int dendouLikeAmount_;
		private int newLikeWait_;
		private int dendouEatLimit_;

		/// <summary>effects flying off this person (data.Effect), drawn by the screen</summary>
		public Vector effectBurst_ = new Vector();
		/// <summary>
		/// Each effect list is updated by UpdateDendouLimited and drawn by its own Draw… method.
		/// InitDendouUpHanabi empties all of them together with effectBurst_.
		/// </summary>
		private Vector hanabi_ = new Vector();
		private Vector specialHanabi_ = new Vector();
		private Vector dendouUpHanabi_ = new Vector();

		/// <summary>script_[0] is the step being run; script_[i][0] is its command or SCRIPT_NONE</summary>
		public int[][] script_;
		/// <summary>
		/// This counts frames spent in the current step. NextScript and Deserialize reset it to 0,
		/// and the WAIT, PICK, SKILL and LIKE steps time themselves with it.
		/// </summary>
		private int scriptFrame_;
		/// <summary>
		/// This is true only on a frame in which MoveTo took a step. RunScript clears it every
		/// frame, and the short Draw overload uses it to choose the walking pose.
		/// </summary>
		private bool moving_;

		/// <summary>
		/// All 24 rows are allocated once here. NextScript and EraseRootToShelf only move or reuse
		/// these rows and never create new ones.
		/// </summary>
		public Human()
		{
			script_ = new int[SCRIPT_MAX][];
			for (int i = 0; i < SCRIPT_MAX; i++) {
				script_[i] = new int[SCRIPT_ARGS];
			}
			ClearScript();
		}

		/// <summary>
		/// キャラクターの見た目と能力を受け取る
		/// </summary>
		public void SetCharacter(Character c)
		{
			// Only identity, looks and stats are taken over. Position, exist_, state_, role_ and
			// the script are left as they were.
			id_ = c.id_;
			name_ = c.name_;
			notice_ = c.notice_;
			type_ = c.type_;
			male_ = c.male_;
			head_ = c.head_;
			bodyUpper_ = c.bodyUpper_;
			bodyLower_ = c.bodyLower_;
			direction_ = c.direction_;
			speed_ = c.speed_;
			makingSpeed_ = c.makingSpeed_;
			charge_ = c.charge_;
			salary_ = c.salary_;
			contract_ = c.contract_;
			lvUpCost_ = c.lvUpCost_;
			defaultMoney_ = c.money_;
			requestLvA_ = c.requestLvA_;
			requestLvB_ = c.requestLvB_;
			requestLvC_ = c.requestLvC_;
			requestLvD_ = c.requestLvD_;
			c.likeSweets_.CopySweets(likeSweets_);
		}

		/// <summary>
		/// A person counts as a friend when the id lies between the two MESSAGE_ID values, both
		/// ends included.
		/// </summary>
		public bool CheckFriend()
		{
			return id_ >= (int)MESSAGE_ID.FRIEND_FRONT_1 && id_ <= (int)MESSAGE_ID.FRIEND_FRONT_10;
		}

		// ---- script ----

		public void ClearScript()
		{
			// Marking the command slot SCRIPT_NONE is what makes a row empty. The arguments stay
			// behind until AddScript overwrites them.
			for (int i = 0; i < SCRIPT_MAX; i++) {
				script_[i][0] = SCRIPT_NONE;
			}
			scriptFrame_ = 0;
			moving_ = false;
		}

		/// <summary>
		/// 動作を追加する。引数なしは「お菓子を待つ」
		/// </summary>
		public void AddScript(params int[] args)
		{
			// Steps are appended to the first empty row. Because NextScript and EraseRootToShelf
			// keep the filled rows at the front, that row is the end of the queue.
			for (int i = 0; i < SCRIPT_MAX; i++) {
				if (script_[i][0] != SCRIPT_NONE) {
					continue;
				}
				for (int j = 0; j < SCRIPT_ARGS; j++) {
					script_[i][j] = 0;
				}
				// The arguments were zeroed just before, so a no-argument call leaves a
				// SCRIPT_WAIT_SWEETS row with every argument 0.
				if (args.Length == 0) {
					script_[i][0] = SCRIPT_WAIT_SWEETS;
					return;
				}
				// Unused argument slots stay 0. For example, SCRIPT_PICK with no amount reaches
				// PickOkashi as amount 0, which it treats as 1.
				for (int j = 0; j < args.Length && j < SCRIPT_ARGS; j++) {
					script_[i][j] = args[j];
				}
				// a walk without a speed goes at the person's own speed
				if ((args[0] == SCRIPT_MOVE || args[0] == SCRIPT_DOOR || args[0] == SCRIPT_CLERK_MOVE) && args.Length < 4) {
					// For example, AddScript(SCRIPT_MOVE, 100, 200) has three values, so the
					// person's current speed_ is stored as the fourth value that MoveTo reads.
					script_[i][3] = speed_;
				}
				return;
			}
			Log.Info("Human.AddScript: script full, id " + id_);
		}

		/// <summary>
		/// The finished row is rotated to the end and marked empty, so the queue shifts forward
		/// without any allocation. scriptFrame_ starts again for the next step.
		/// </summary>
		private void NextScript()
		{
			int[] done = script_[0];
			for (int i = 0; i < SCRIPT_MAX - 1; i++) {
				script_[i] = script_[i + 1];
			}
			done[0] = SCRIPT_NONE;
			script_[SCRIPT_MAX - 1] = done;
			scriptFrame_ = 0;
		}

		/// <summary>
		/// 棚がなくなったら、その棚へ向かう予定を消す
		/// </summary>
		public void EraseRootToShelf(int shelfId)
		{
			// The loop runs backwards, so removing rows never skips a pick that has not been
			// checked yet.
			for (int i = SCRIPT_MAX - 1; i >= 0; i--) {
				if (script_[i][0] != SCRIPT_PICK || script_[i][1] != shelfId) {
					continue;
				}
				// the pick and the walk to it
				int from = (i > 0 && script_[i - 1][0] == SCRIPT_MOVE) ? i - 1 : i;
				// The current step is among the removed rows, so the step that takes its place
				// must start its timing from frame 0.
				if (from == 0) {
					scriptFrame_ = 0;
				}
				// n is 1 for a lone pick and 2 when the walk before it is removed too.
				int n = i - from + 1;
				// Swapping each row with the one n places further moves the later steps forward by
				// n. The removed rows end up in the last n places. For example, in [MOVE, PICK 3,
				// REGI] with from 0 and n 2, REGI ends up at row 0.
				for (int k = from; k + n < SCRIPT_MAX; k++) {
					int[] t = script_[k];
					script_[k] = script_[k + n];
					script_[k + n] = t;
				}
				// The rows that were moved to the end are emptied.
				for (int k = SCRIPT_MAX - n; k < SCRIPT_MAX; k++) {
					script_[k][0] = SCRIPT_NONE;
				}
				// The loop's decrement then continues at from - 1, the row just before the removed
				// steps.
				i = from;
			}
		}

		/// <summary>
		/// 棚の前から帰る。kind 1: 何も買わずに帰る
		/// </summary>
		public void GoHomeFromShelf(int kind)
		{
			// The person has three steps left: walk along the current y to the door's x, pass
			// through the door to the street, then walk off the screen on the side it came from.
			goHomeNow_ = true;
			nowShelfID_ = -1;
			if (kind == 1) {
				SetFukidashi(-1, -1, -1);
			}
			ClearScript();
			AddScript(SCRIPT_MOVE, DOOR_X, (int)y_);
			AddScript(SCRIPT_DOOR, DOOR_X, STREET_Y);
			// People left of the door (x_ < 120) leave towards x -40, all others towards x 280.
			// The y of STREET_Y + 1 keeps them off the exact street line used by the door step.
			AddScript(SCRIPT_MOVE, x_ < DOOR_X ? -40 : 280, STREET_Y + 1);
		}

		/// <summary>
		/// 帰る前の状態に戻す
		/// </summary>
		public void InitGoHome()
		{
			// Only the shopping and leaving flags are reset here. The script, position and the
			// goods held are kept.
			goHomeNow_ = false;
			enterShopNow_ = false;
			putOkashiRegiFlag_ = false;
			regiWaitCount_ = 0;
			nowShelfID_ = -1;
			eatTime_ = 0;
			enterForced_ = 0;
			state_ = 0;
		}

		/// <summary>
		/// 担当が変わった店員を持ち場へ向かわせる
		/// </summary>
		public void ChangeMove()
		{
			// Clearing nowCharging_ and iamRegiNow_ first means the clerk serves neither a shelf
			// nor the register until the SCRIPT_POST step at the end of the new script runs.
			nowCharging_ = false;
			nowChargingId_ = -1;
			iamRegiNow_ = 0;
			state_ = 0;
			ClearScript();
			if (role_ == FEMALE_STAFF) {
				AddScript(SCRIPT_CLERK_MOVE, REGI_X, REGI_Y, speed_);
			} else {
				AddScript(SCRIPT_CLERK_MOVE, KITCHEN_X, KITCHEN_Y, speed_);
			}
			AddScript(SCRIPT_POST);
		}

		// ---- update ----

		public void Update()
		{
			// Taking the remainder by int.MaxValue makes the counter wrap to 0 instead of
			// overflowing.
			frame_ = (frame_ + 1) % int.MaxValue;
			UpdateFukidashi(false);
			if (enterForced_ > 0) enterForced_--;
			if (eatTime_ > 0) eatTime_--;
			for (int i = 0; i < effectFrame_.Length; i++) {
				if (effectFrame_[i] > 0) effectFrame_[i]--;
			}
			// The reaction fires on the frame the count reaches 0. For example, smilePrepare_ 3
			// gives eatReaction_ 1 on the third Update.
			if (smilePrepare_ > 0 && --smilePrepare_ == 0) {
				eatReaction_ = 1;
			}
			// This is checked after the smile, so when both counts end on the same frame,
			// eatReaction_ is 2.
			if (badPrepare_ > 0 && --badPrepare_ == 0) {
				eatReaction_ = 2;
			}
			UpdateEffects(effectBurst_);
			RunScript();
		}

		/// <summary>
		/// Effects are walked from the end, so removing a finished one does not shift the entries
		/// still to be visited.
		/// </summary>
		private static void UpdateEffects(Vector v)
		{
			for (int i = v.Size() - 1; i >= 0; i--) {
				Effect e = (Effect)v.ElementAt(i);
				e.Update();
				if (e.IsEnd()) {
					v.RemoveElementAt(i);
				}
			}
		}

		/// <summary>
		/// Exactly one step, script_[0], runs per call. Steps that finish call NextScript, and the
		/// next step starts on the following Update.
		/// </summary>
		private void RunScript()
		{
			moving_ = false;
			int[] s = script_[0];
			switch (s[0]) {
				case SCRIPT_NONE:
					// An empty queue is where a kitchen clerk at its post (state 5) looks for a
					// shelf to refill. This check repeats on every frame until StartCharge finds
					// one.
					if (flagClerk_ && state_ == 5 && role_ != FEMALE_STAFF) StartCharge();
					return;
				case SCRIPT_CHARGE:
					ChargeShelf(s[1]);
					NextScript();
					return;
				case SCRIPT_WAIT:
					// The facing is set only on the step's first frame, and only for values 0–3.
					// Any other value keeps the current direction.
					if (scriptFrame_ == 0 && s[2] >= 0 && s[2] <= 3) {
						direction_ = s[2];
					}
					// A wait of 0 or 1 frame still lasts one Update, because the count is raised
					// before it is compared.
					if (++scriptFrame_ >= s[1]) NextScript();
					return;
				case SCRIPT_MOVE:
				case SCRIPT_CLERK_MOVE:
					if (MoveTo(s[1], s[2], s[3])) NextScript();
					return;
				case SCRIPT_DOOR:
					state_ = 2;
					if (MoveTo(s[1], s[2], s[3])) {
						state_ = 0;
						// This is true only when the door walk ended above DOOR_Y, that is, when
						// entering. GoHomeFromShelf's door step ends at STREET_Y 262, so leaving
						// sets it false.
						enterShopNow_ = s[2] < DOOR_Y;
						NextScript();
					}
					return;
				case SCRIPT_PICK:
					if (scriptFrame_ == 0) {
						nowShelfID_ = s[1];
						direction_ = 0;
					}
					if (++scriptFrame_ >= s[2]) {
						// An amount of 0 or less means one piece.
						PickOkashi(s[1], s[3] > 0 ? s[3] : 1);
						NextScript();
					}
					return;
				case SCRIPT_REGI:
					putOkashiRegiFlag_ = true;
					if (GameForm.GetExistRegiClerk()) {
						regiWaitCount_ = 0;
						PayAtRegi();
						NextScript();
					} else {
						regiWaitCount_++;
					}
					return;
				case SCRIPT_POST:
					state_ = 5;
					direction_ = 2;
					// a clerk at its post serves the register; one out charging a shelf does not
					iamRegiNow_ = 1;
					// Unlike the other waiting steps, this one finishes in the same frame. The
					// clerk is then idle in state 5, which lets the SCRIPT_NONE case start
					// charging.
					NextScript();
					return;
				case SCRIPT_SKILL:
					state_ = 15;
					if (++scriptFrame_ >= s[1]) {
						state_ = 0;
						NextScript();
					}
					return;
				case SCRIPT_LIKE:
					if (scriptFrame_ == 0) {
						// Likes past the fourth are not recorded, but their bubble is still shown.
						if (dendouLikeAmount_ < LIKE_SLOTS) {
							dendouLike_[dendouLikeAmount_++] = s[1];
						}
						SetDendouFukidashi(s[1], 1, 30);
					}
					// The step lasts 30 frames, the same length as the bubble it shows.
					if (++scriptFrame_ >= 30) NextScript();
					return;
				case SCRIPT_WAIT_SWEETS:
					// This step never calls NextScript, so the taster stays in state 19 until
					// someone clears its script. frame_ is reset once so the bobbing in Draw
					// starts from 0.
					if (state_ != 19) {
						state_ = 19;
						frame_ = 0;
						direction_ = 2;
					}
					return;
				default:
					// Commands that RunScript does not handle are dropped, and the queue moves on.
					NextScript();
					return;
			}
		}

		/// <summary>
		/// 棚からお菓子を取る（売上は棚とお菓子に付く）。好きな種類なら満足が大きい
		/// </summary>
		private void PickOkashi(int shelfId, int want)
		{
			if (shelfId < 0 || shelfId >= GameForm.shelf_.Size()) {
				return;
			}
			Shelf shelf = (Shelf)GameForm.shelf_.ElementAt(shelfId);
			if (!shelf.available_ || shelf.amountsOfGoods_ <= 0) {
				return;
			}
			// The person takes what the shelf still has, up to the amount wanted. For example, if
			// 3 are wanted and 2 are left, 2 are taken and the money is 2 × sellPrice_.
			int n = System.Math.Min(want, shelf.amountsOfGoods_);
			shelf.amountsOfGoods_ -= n;
			pickOkashiFlag_ = true;
			pickOkashiAmount_ = n;
			haveAmount_ += n;
			int money = n * shelf.goods_.sellPrice_;
			purchaseAmount_ += money;
			shelf.salesMonth_ += money;
			shelf.salesMonthAmount_ += n;
			shelf.goods_.totalSellMoney_ += money;
			shelf.goods_.totalSellAmount_ += n;
			purchaseSweetsName_ = shelf.goods_.name_;
			// The satisfaction per piece is replaced, not added, so only the kind of the last
			// shelf picked from counts when paying.
			nowLookOkashiUpSatisfaction = shelf.goods_.okashiKind_ == likeSweets_.okashiKind_ ? 200 : 100;
		}

		/// <summary>
		/// 厨房の店員が、減った棚 (補充できる棚) へお菓子を運びに行って持ち場へ戻る
		/// </summary>
		private void StartCharge()
		{
			// Shelves are checked from index 0, so the first refillable shelf is always served
			// first.
			for (int i = 0; i < GameForm.shelf_.Size(); i++) {
				Shelf shelf = (Shelf)GameForm.shelf_.ElementAt(i);
				if (shelf.available_ && GameForm.chargeAvailableShelf_[i] && shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_) {
					// Setting the flag to false claims the shelf, so no other clerk goes to the
					// same one.
					GameForm.chargeAvailableShelf_[i] = false;
					nowCharging_ = true;
					nowChargingId_ = i;
					iamRegiNow_ = 0;
					state_ = 0;
					// The clerk walks to a point 20 px right of and 42 px below the shelf's
					// position, fills it, walks back to the kitchen and takes its post again.
					AddScript(SCRIPT_CLERK_MOVE, shelf.x_ + 20, shelf.y_ + 42, speed_);
					AddScript(SCRIPT_CHARGE, i);
					AddScript(SCRIPT_CLERK_MOVE, KITCHEN_X, KITCHEN_Y, speed_);
					AddScript(SCRIPT_POST);
					return;
				}
			}
		}

		/// <summary>
		/// 棚を満たす。1 個ごとに食材費を払う (GameForm.UpdateCommandCharge と同じ)
		/// </summary>
		private void ChargeShelf(int shelfId)
		{
			// The shelf is filled all at once in this one frame. For example, stock 6 of 10 with
			// foodCost_ 30 adds 4 pieces and spends 120.
			nowCharging_ = false;
			nowChargingId_ = -1;
			Shelf shelf = (Shelf)GameForm.shelf_.ElementAt(shelfId);
			while (shelf.available_ && shelf.amountsOfGoods_ < shelf.maxAmountsOfGoods_) {
				shelf.amountsOfGoods_++;
				GameForm.shelfReserve_[shelfId]++;
				int cost = shelf.goods_.foodCost_;
				GameForm.ShelfAddTotalSumMoney(shelfId, -1 * cost);
				App().SubMoney(cost);
				App().AddThisMonthMaterialCost(cost);
			}
		}

		/// <summary>
		/// レジでお金を払う。満足がたまると満足Lvが上がる
		/// </summary>
		private void PayAtRegi()
		{
			// Someone who picked nothing pays nothing, and the flags stay as they were.
			if (haveAmount_ <= 0) {
				return;
			}
			App().AddMoney(purchaseAmount_);
			App().AddThisMonthSales(purchaseAmount_);
			// For example, 3 pieces of the liked kind add 200 × 3 = 600. With 500 already there,
			// the total of 1100 raises money_lv_ by one and keeps 100.
			satisfaction_ += nowLookOkashiUpSatisfaction * haveAmount_;
			while (satisfaction_ >= 1000) {
				satisfaction_ -= 1000;
				money_lv_++;
			}
			haveAmount_ = 0;
			purchaseAmount_ = 0;
			pickOkashiFlag_ = false;
			putOkashiRegiFlag_ = false;
		}

		/// <returns>true when there</returns>
		private bool MoveTo(int tx, int ty, int speed)
		{
			// speed_ is in hundredths of a pixel per frame. For example, 180 gives 1.8 px a frame;
			// 0 or less gives 1 px, and anything above 800 is held to 8 px.
			float step = speed / 100f;
			if (step <= 0f) step = 1f;
			if (step > STEP_MAX) step = STEP_MAX;
			float dx = tx - x_;
			float dy = ty - y_;
			// The person faces the axis with the larger remaining distance: 1 for a larger x, 3
			// for a smaller x, 2 for a larger y, 0 for a smaller y.
			if (System.Math.Abs(dx) >= System.Math.Abs(dy)) {
				if (dx != 0f) direction_ = dx > 0f ? 1 : 3;
			} else {
				direction_ = dy > 0f ? 2 : 0;
			}
			// the longer axis first, as the shop aisles run
			if (System.Math.Abs(dx) > 0f && System.Math.Abs(dx) >= System.Math.Abs(dy)) {
				// Only one axis moves per frame: the one with the larger remaining distance. From
				// (100, 100) to (130, 110) the person walks along x until dx drops below dy, then
				// alternates, leaving a staircase path.
				x_ += System.Math.Abs(dx) <= step ? dx : (dx > 0f ? step : -step);
			} else if (dy != 0f) {
				y_ += System.Math.Abs(dy) <= step ? dy : (dy > 0f ? step : -step);
			}
			moving_ = true;
			// The last step adds the whole remaining difference instead of the fixed step, so the
			// walk ends on the target and does not go past it.
			return x_ == tx && y_ == ty;
		}

		// ---- speech bubble ----

		/// <summary>
		/// 吹き出しを出す。id -1 で消す
		/// </summary>
		public void SetFukidashi(int id, int frames, int wait)
		{
			// With id -1, both counters are also zeroed, so nothing is left running for a cleared
			// bubble.
			fukidashi_ = id;
			fukidashiTime_ = id == -1 ? 0 : frames;
			fukidashiWait_ = id == -1 ? 0 : wait;
		}

		/// <summary>
		/// 吹き出しの時間を進める。always: 居ない人のものも進める
		/// </summary>
		public void UpdateFukidashi(bool always)
		{
			// Without always, the bubble of someone who has left is frozen.
			if (!exist_ && !always) {
				return;
			}
			if (fukidashi_ == -1) {
				return;
			}
			if (fukidashiWait_ > 0) {
				fukidashiWait_--;
				return;
			}
			// A bubble set with frames 0 or less never runs out here. It stays until
			// SetFukidashi(-1, …) clears it.
			if (fukidashiTime_ > 0 && --fukidashiTime_ == 0) {
				fukidashi_ = -1;
			}
		}

		/// <summary>
		/// 採点の数字を頭の上に出す
		/// </summary>
		public void DrawTempFukidashi(Graphics g, int value, int offY)
		{
			// The bubble sits 40 px above the person, moved by offY, and the number is drawn 4 px
			// above the bubble's point.
			int x = (int)x_;
			int y = (int)y_ - 40 + offY;
			App().DrawFukidashi(g, x, y, 0);
			App().DrawNumImage(g, 58, value, x, y - 4, 2);
		}

		// ---- drawing ----

		public void Draw(Graphics g, int x, int y, int frame)
		{
			// The walking pose follows moving_, so it shows only on frames in which the last
			// RunScript moved the person.
			Draw(g, x, y, frame, moving_, false);
		}

		/// <summary>
		/// walk: 歩く動き, ownLooks: 状態によらず立ち姿で描く
		/// </summary>
		public void Draw(Graphics g, int x, int y, int frame, bool walk, bool ownLooks)
		{
			// Someone who is not in the scene draws nothing, whatever its state.
			if (!exist_) {
				return;
			}
			// Masking with 3 keeps the direction inside the four-entry pose tables.
			int dir = direction_ & 3;
			int lowerSeb = Character.SEB_BODY_LOWER_MOVE[dir];
			int upperSeb = Character.SEB_BODY_UPPER_MOVE00[dir];
			int headSeb = Character.SEB_HEAD_MOVE[dir];
			int lift = 0;
			if (walk) {
				// Walking switches between two neighbouring upper-body poses every 4 frames.
				upperSeb += (frame / 4) % 2;
			}
			if (!ownLooks) {
				switch (state_) {
					case 14:
						upperSeb = flagClerk_ ? Character.SEB_BODY_SHAKE_CLERK[dir] : Character.SEB_BODY_UPPER_SHAKE[dir];
						headSeb = Character.SEB_HEAD_SHAKE[dir];
						break;
					case 15:
						if (!clapDontSmile_) {
							// A delighted person hops 3 px on every other 3-frame period, unless
							// clapDontSmile_ is set.
							lift = (frame / 3) % 2 * 3;
						}
						break;
					case 19:
						// A waiting taster bobs 1 px every 12 frames.
						lift = (frame / 12) % 2;
						break;
				}
				// The eating reaction overrides the state's lift: a 2 px hop every 4 frames. A
				// reaction of 2, or being beaten, uses the shaking head instead.
				if (eatReaction_ == 1 && !clapDontSmile_) {
					lift = (frame / 4) % 2 * 2;
				} else if (eatReaction_ == 2 || beated_) {
					headSeb = Character.SEB_HEAD_SHAKE[dir];
				}
				DrawAura(g, x, y, frame);
			}
			// Layers are drawn lower body, upper body, then head. The lift raises only the upper
			// two, so the legs stay on the ground. Lower-body image 0 is drawn, but upper and head
			// image 0 are not.
			if (bodyLower_ >= 0) {
				App().DrawSeb(g, x, y, AppData.resBodyLower_.seb[lowerSeb], AppData.resBodyLower_.img[bodyLower_], 0);
			}
			if (bodyUpper_ > 0) {
				App().DrawSeb(g, x, y - lift, AppData.resBodyUpper_.seb[upperSeb], AppData.resBodyUpper_.img[bodyUpper_], 0);
			}
			if (head_ > 0) {
				App().DrawSeb(g, x, y - lift, AppData.resHead_.seb[headSeb], AppData.resHead_.img[head_], 0);
			}
		}

		/// <summary>
		/// 手に持った物と一緒に、待っている姿を描く（loop フレームごとに揺れる）
		/// </summary>
		public void DrawWait(Graphics g, int x, int y, int lower, int upper, int head, int hand, int handSeb, int type, int frame, int loop)
		{
			int dir = direction_ & 3;
			// With loop 0 there is no bob. Otherwise the upper body, head and hand move 1 px down
			// on every other loop-long period.
			int bob = loop > 0 ? (frame / loop) % 2 : 0;
			App().DrawSeb(g, x, y, AppData.resBodyLower_.seb[Character.SEB_BODY_LOWER_MOVE[dir]], AppData.resBodyLower_.img[lower], 0);
			App().DrawSeb(g, x, y + bob, AppData.resBodyUpper_.seb[Character.SEB_BODY_UPPER_MOVE00[dir]], AppData.resBodyUpper_.img[upper], 0);
			App().DrawSeb(g, x, y + bob, AppData.resHead_.seb[Character.SEB_HEAD_MOVE[dir]], AppData.resHead_.img[head], 0);
			// hand is one more than the effect image index; 0 draws nothing in the hand.
			if (hand > 0) {
				AppData.resEffect_.DrawSeb(g, x, y + bob, handSeb, hand - 1);
			}
		}

		/// <summary>
		/// 審査員のオーラ（虹・黄・赤・特大）
		/// </summary>
		private void DrawAura(Graphics g, int x, int y, int frame)
		{
			// Only one coloured aura is drawn, chosen in the order rainbow, yellow, red.
			int kind = -1;
			if (fireNowRainbow_) kind = 0;
			else if (fireNowYellow_) kind = 1;
			else if (fireNowRed_) kind = 2;
			if (kind >= 0) {
				// Each kind has two images that alternate every 5 frames. For example, red at
				// frame 7 uses image 2 × 2 + 1 = 5.
				AppData.resEffect_.DrawSeb(g, x - 9, y - 24, 28, kind * 2 + frame / 5 % 2);
			}
			if (fireNowJumbo_) {
				// The jumbo aura is drawn on top of the coloured one, 10 px higher, using the
				// first pair of images.
				AppData.resEffect_.DrawSeb(g, x - 9, y - 34, 28, frame / 5 % 2);
			}
		}

		/// <summary>
		/// This turns off every aura that DrawAura can draw.
		/// </summary>
		public void EraseAura()
		{
			fireNowRainbow_ = false;
			fireNowYellow_ = false;
			fireNowRed_ = false;
			fireNowJumbo_ = false;
		}

		// ---- customer ----

		/// <summary>
		/// ●一瞬レジ待ちになるお客さんがいる：レジに並んでいないのに待ち数を持つ客を直す
		/// </summary>
		public static void CheckRegiWait0()
		{
			// A wait count is kept only for someone present whose current step is SCRIPT_REGI.
			for (int i = 0; i < GameForm.humans_.Size(); i++) {
				Human h = (Human)GameForm.humans_.ElementAt(i);
				if (h.regiWaitCount_ > 0 && (!h.exist_ || h.script_[0][0] != SCRIPT_REGI)) {
					h.regiWaitCount_ = 0;
				}
			}
		}

		/// <summary>
		/// フレンドの居なくなった客を消す
		/// </summary>
		public void CheckAndDestroyMissFriend()
		{
			// Non-friends are kept, and so are friends whose friendId_ is positive and still found
			// in the friend list. Any other friend is removed from the scene, with no more visits
			// and no bubble.
			if (!CheckFriend() || friendId_ > 0 && AppData.SeekThisFriendId(friendId_) >= 0) {
				return;
			}
			exist_ = false;
			comeAmountLimit_ = 0;
			ClearScript();
			SetFukidashi(-1, -1, -1);
		}

		/// <summary>
		/// 満足Lvによる所持金の倍率
		/// </summary>
		public float GetLevelMoneyBoost()
		{
			// Each money level above 1 adds 10 %. For example, level 4 gives 1.3.
			return 1f + (money_lv_ - 1) * 0.1f;
		}

		/// <summary>
		/// 今までにくれたプレゼントの数（リクエストA～D）
		/// </summary>
		public int GetGivePresentAmount()
		{
			// This counts how many of the four requests are done.
			int n = 0;
			if (requestDoneA_) n++;
			if (requestDoneB_) n++;
			if (requestDoneC_) n++;
			if (requestDoneD_) n++;
			return n;
		}

		/// <summary>
		/// レシピの中でいちばん好みに近いお菓子
		/// </summary>
		public Sweets GetMostLikeOkashiFromRecipe()
		{
			// If no recipe is available, the person's own liked sweets are returned.
			Sweets best = likeSweets_;
			int bestScore = int.MinValue;
			for (int i = 0; i < GameForm.allRecipe_.Size(); i++) {
				Sweets s = (Sweets)GameForm.allRecipe_.ElementAt(i);
				if (!s.recipeAvailable_) {
					continue;
				}
				// The score is minus the total gap across the four taste values. For example, gaps
				// of 2, 1, 0 and 3 give -6, and a matching kind raises that to 4.
				int score = -System.Math.Abs(s.sweet_ - likeSweets_.sweet_) - System.Math.Abs(s.tex_ - likeSweets_.tex_)
					- System.Math.Abs(s.temperature_ - likeSweets_.temperature_) - System.Math.Abs(s.flavor_ - likeSweets_.flavor_);
				if (s.okashiKind_ == likeSweets_.okashiKind_) {
					score += 10;
				}
				// The comparison is strict, so on a tie the earlier recipe wins.
				if (score > bestScore) {
					bestScore = score;
					best = s;
				}
			}
			return best;
		}

		// ---- clerk ----

		public void LevelUp()
		{
			// money_lv_ also serves as the clerk's level. Each level adds 10 % + 5 to making and
			// charge and 5 % + 2 to speed, so making speed 100 becomes 115 and speed 180 becomes
			// 191.
			money_lv_++;
			makingSpeed_ += makingSpeed_ / 10 + 5;
			speed_ += speed_ / 20 + 2;
			charge_ += charge_ / 10 + 5;
			// The stats are capped at 9999 after the increase.
			if (makingSpeed_ > 9999) makingSpeed_ = 9999;
			if (speed_ > 9999) speed_ = 9999;
			if (charge_ > 9999) charge_ = 9999;
			// The next level costs 1.5 times as much, in integer steps. For example, 1000 becomes
			// 1500.
			lvUpCost_ += lvUpCost_ / 2;
		}

		/// <summary>
		/// The message joins the clerk's name with the skill caption for its id.
		/// </summary>
		public string UseSkillString()
		{
			return name_ + "の" + Character.GetSkillCaption(id_) + "!!";
		}

		/// <summary>
		/// 店員の技を材料にかける（技は店員 id ごと、Character.GetSkillCaption）
		/// </summary>
		public void UseSkill(Material m)
		{
			// Power grows by one for every 100 of making speed. For example, 250 gives 3.
			int power = 1 + makingSpeed_ / 100;
			switch (id_) {
				case 1: m.tasteMag_ += power; break;
				case 3: m.tex_ += 1; break;
				case 5: m.calory_ -= power * 10; break;
				case 6: m.temperature_ -= 1; break;
				case 7:
					// With power 3, each of the three values gains 3 / 2 + 1 = 2.
					m.appearanceMag_ += power / 2 + 1;
					m.tasteMag_ += power / 2 + 1;
					m.flavorMag_ += power / 2 + 1;
					break;
				case 9: m.sweet_ += 1; break;
				case 11: m.appearanceMag_ += power; break;
				case 12: m.flavorMag_ += power; break;
				case 14: m.tex_ -= 1; break;
				case 19:
					m.calory_ += 50;
					m.appearanceMag_ += power * 3;
					m.tasteMag_ += power * 3;
					m.flavorMag_ += power * 3;
					break;
				case 20:
					if (m.genre_ == 2) {
						m.appearanceMag_ += power * 3;
						m.tasteMag_ += power * 3;
						m.flavorMag_ += power * 3;
					}
					break;
				default:
					// Ids without their own case add power / 2 to each value, which is nothing
					// while making speed is under 200.
					m.appearanceMag_ += power / 2;
					m.tasteMag_ += power / 2;
					m.flavorMag_ += power / 2;
					break;
			}
		}

		/// <summary>
		/// この人の中身を dst に写す
		/// </summary>
		public void CopyHuman(Human dst)
		{
			// Identity, looks, position, stats and the customer's progress are copied into dst.
			// Its script, bubbles, shopping and charging state, and contest and tasting fields are
			// left as they were.
			dst.id_ = id_;
			dst.name_ = name_;
			dst.notice_ = notice_;
			dst.type_ = type_;
			dst.male_ = male_;
			dst.head_ = head_;
			dst.bodyUpper_ = bodyUpper_;
			dst.bodyLower_ = bodyLower_;
			dst.hand_ = hand_;
			dst.direction_ = direction_;
			dst.exist_ = exist_;
			dst.flagClerk_ = flagClerk_;
			dst.state_ = state_;
			dst.x_ = x_;
			dst.y_ = y_;
			dst.speed_ = speed_;
			dst.makingSpeed_ = makingSpeed_;
			dst.charge_ = charge_;
			dst.salary_ = salary_;
			dst.contract_ = contract_;
			dst.lvUpCost_ = lvUpCost_;
			dst.role_ = role_;
			dst.item_boost_make = item_boost_make;
			dst.item_boost_speed = item_boost_speed;
			dst.item_boost_charge = item_boost_charge;
			dst.greatSuccessAmount_ = greatSuccessAmount_;
			dst.defaultMoney_ = defaultMoney_;
			dst.money_lv_ = money_lv_;
			dst.satisfaction_ = satisfaction_;
			dst.comeAmountLimit_ = comeAmountLimit_;
			dst.friendId_ = friendId_;
			dst.requestLvA_ = requestLvA_;
			dst.requestLvB_ = requestLvB_;
			dst.requestLvC_ = requestLvC_;
			dst.requestLvD_ = requestLvD_;
			dst.requestDoneA_ = requestDoneA_;
			dst.requestDoneB_ = requestDoneB_;
			dst.requestDoneC_ = requestDoneC_;
			dst.requestDoneD_ = requestDoneD_;
			likeSweets_.CopySweets(dst.likeSweets_);
		}

		// ---- tasting (dendou) ----

		public void InitAllLikeFrame()
		{
			// This resets the tasting round: slots back to their places, no liked materials
			// recorded, no talk wait and no bubble.
			like_1_attack_frame = like_2_attack_frame = like_3_attack_frame = like_4_attack_frame = -1;
			like_1_frame = like_2_frame = like_3_frame = like_4_frame = -1;
			like_1_x = LIKE_SLOT_1_X; like_1_y = LIKE_SLOT_1_Y;
			like_2_x = LIKE_SLOT_2_X; like_2_y = LIKE_SLOT_2_Y;
			like_3_x = LIKE_SLOT_3_X; like_3_y = LIKE_SLOT_3_Y;
			like_4_x = LIKE_SLOT_4_X; like_4_y = LIKE_SLOT_4_Y;
			dendouLikeAmount_ = 0;
			newLikeWait_ = 0;
			SetDendouFukidashi(-1, -1, -1);
		}

		/// <summary>
		/// 食べてくれるまでの時間（急がなくていい客は長い）
		/// </summary>
		public void SetDendouEatLimit()
		{
			// Customers who need not hurry get 1800 frames, others 900.
			dendouEatLimit_ = notBeHurry_ ? 1800 : 900;
		}

		/// <summary>
		/// This advances only the tasting timers and the three hanabi lists. effectBurst_ is
		/// advanced by Update.
		/// </summary>
		public void UpdateDendouLimited()
		{
			if (dendouEatLimit_ > 0) dendouEatLimit_--;
			if (newLikeWait_ > 0) newLikeWait_--;
			if (dendouFukidashiFrame_ > 0 && --dendouFukidashiFrame_ == 0) {
				dendouFukidashiMaterialId_ = -1;
				dendouFukidashiStringId_ = -1;
			}
			UpdateEffects(hanabi_);
			UpdateEffects(specialHanabi_);
			UpdateEffects(dendouUpHanabi_);
		}

		/// <summary>
		/// 吹き出し（材料の絵と台詞）を出す。-1 で消す
		/// </summary>
		public void SetDendouFukidashi(int materialId, int stringId, int frames)
		{
			// A negative time is stored as 0, which DrawDendouFukidashiAll treats as hidden.
			dendouFukidashiMaterialId_ = materialId;
			dendouFukidashiStringId_ = stringId;
			dendouFukidashiFrame_ = frames < 0 ? 0 : frames;
		}

		/// <summary>
		/// 新しい好みを言う。wait の間は次の台詞を出さない
		/// </summary>
		public void AddNewLikeFrame(int materialId, int frames, int stringId, bool force, int wait)
		{
			// While a previous line's wait is still running, new lines are dropped unless force is
			// set.
			if (!force && newLikeWait_ > 0) {
				return;
			}
			SetDendouFukidashi(materialId, stringId, frames);
			newLikeWait_ = wait;
		}

		/// <summary>
		/// This is the same as the call above, with no wait after the line.
		/// </summary>
		public void AddNewLikeFrame(int materialId, int frames, int stringId, bool force)
		{
			AddNewLikeFrame(materialId, frames, stringId, force, 0);
		}

		/// <summary>
		/// This is true while a line said with a wait still blocks the next one.
		/// </summary>
		public bool CheckWaitAddNewLike()
		{
			return newLikeWait_ > 0;
		}

		/// <summary>
		/// 2: 好きな材料, 1: 好きなお菓子の材料, 0: どちらでもない
		/// </summary>
		public int CheckDendouMaterialLike(Material m)
		{
			// Materials the taster has named count first. Otherwise a material whose shelf image
			// matches the liked kind counts as 1.
			for (int i = 0; i < dendouLikeAmount_; i++) {
				if (dendouLike_[i] == m.id_) {
					return 2;
				}
			}
			if (Shelf.GetShelfMaterialDrawID(m.id_) == likeSweets_.okashiKind_) {
				return 1;
			}
			return 0;
		}

		/// <summary>
		/// 好みの度合いに合う台詞の番号（1: 大好き, 39: 好き, 40: ふつう）
		/// </summary>
		public int GetDendouTalkId(Material m)
		{
			// This is the same mapping as SetDendouLikeComment, but starting from a material.
			switch (CheckDendouMaterialLike(m)) {
				case 2: return 1;
				case 1: return 39;
				default: return 40;
			}
		}

		/// <summary>
		/// The current material image is kept, and the line is shown for 60 frames.
		/// </summary>
		public void SetDendouLikeComment(int like)
		{
			int stringId = like == 2 ? 1 : like == 1 ? 39 : 40;
			SetDendouFukidashi(dendouFukidashiMaterialId_, stringId, 60);
		}

		/// <summary>
		/// 好みの当たり点。revealedOnly: 言い終えた好みだけ数える
		/// </summary>
		public int GetAllDendouSaitenPoint(bool revealedOnly)
		{
			// Each recorded like is worth 25. For example, 3 likes with two attack frames at 0
			// give 50 with revealedOnly and 75 without, each plus the shared bonus.
			int[] attack = { like_1_attack_frame, like_2_attack_frame, like_3_attack_frame, like_4_attack_frame };
			int point = 0;
			for (int i = 0; i < dendouLikeAmount_; i++) {
				if (!revealedOnly || attack[i] == 0) {
					point += 25;
				}
			}
			return point + dendou_bonus_amount_;
		}

		/// <summary>
		/// This counts the like slots whose attack frame has reached exactly 0.
		/// </summary>
		public int CulcLikeFireAmount()
		{
			int n = 0;
			if (like_1_attack_frame == 0) n++;
			if (like_2_attack_frame == 0) n++;
			if (like_3_attack_frame == 0) n++;
			if (like_4_attack_frame == 0) n++;
			return n;
		}

		/// <summary>
		/// One firework starts 40 px above the person.
		/// </summary>
		public void SetHanabi()
		{
			hanabi_.AddElement(new Effect(3, 1, 30, (int)x_, (int)y_ - 40));
		}

		public void SetSpecialHanabi()
		{
			for (int i = 0; i < 3; i++) {
				// Three fireworks start 30 px apart, centred on the person and 50 px above it.
				specialHanabi_.AddElement(new Effect(3, 2, 40, (int)x_ - 30 + i * 30, (int)y_ - 50));
			}
			// The burst goes into effectBurst_, so Update advances it even outside the tasting
			// timers.
			effectBurst_.AddElement(new Effect(5, 1, 40, (int)x_, (int)y_ - 20));
		}

		/// <summary>
		/// This empties all four effect lists at once.
		/// </summary>
		public void InitDendouUpHanabi()
		{
			dendouUpHanabi_.RemoveAllElements();
			hanabi_.RemoveAllElements();
			specialHanabi_.RemoveAllElements();
			effectBurst_.RemoveAllElements();
		}

		/// <summary>
		/// This is true while any burst effect is still running, since finished ones are removed.
		/// </summary>
		public bool CheckBurstEffectExist()
		{
			return effectBurst_.Size() > 0;
		}

		/// <summary>
		/// The person is drawn at its own position and frame counter, with the walking pose from
		/// moving_.
		/// </summary>
		public void DendouDraw(Graphics g)
		{
			Draw(g, (int)x_, (int)y_, frame_);
		}

		public void DrawEffectBurstDendou(Graphics g)
		{
			DrawEffects(g, effectBurst_);
		}

		public void DrawHanabi(Graphics g)
		{
			DrawEffects(g, hanabi_);
		}

		public void DrawSpecialHanabi(Graphics g)
		{
			DrawEffects(g, specialHanabi_);
		}

		public void DrawDendouUpHanabi(Graphics g)
		{
			DrawEffects(g, dendouUpHanabi_);
		}

		/// <summary>
		/// Effects are drawn in list order, so later ones appear on top.
		/// </summary>
		private static void DrawEffects(Graphics g, Vector v)
		{
			for (int i = 0; i < v.Size(); i++) {
				((Effect)v.ElementAt(i)).Draw(g);
			}
		}

		/// <summary>
		/// 言い当てた好みの数だけ炎を出す
		/// </summary>
		public void DrawDendouFire(Graphics g, int amount)
		{
			// One flame is drawn per matched like, 10 px apart, starting 20 px left of the person.
			for (int i = 0; i < amount; i++) {
				AppData.resEffect_.DrawSeb(g, (int)x_ - 20 + i * 10, (int)y_ - 24, 28, frame_ / 5 % 2);
			}
		}

		public void DrawDendouFukidashiAll(Graphics g)
		{
			// Nothing is drawn once the time is up or when no line is set. The material image is
			// optional.
			if (dendouFukidashiFrame_ <= 0 || dendouFukidashiStringId_ < 0) {
				return;
			}
			int x = (int)x_;
			int y = (int)y_ - 40;
			App().DrawFukidashi(g, x, y, dendouFukidashiStringId_);
			if (dendouFukidashiMaterialId_ >= 0) {
				g.DrawImage(AppData.resMaterial_.img[Material.GetImgId(dendouFukidashiMaterialId_)], x - 8, y - 12);
			}
		}

		// ---- save ----

		public void Serialize(OutputStream os)
		{
			// The field order here must match Deserialize exactly. Looks are written as shorts and
			// direction, state and role as single bytes, so their values must fit those sizes.
			// Position is cut to whole pixels.
			StreamUtil.WriteInt(os, id_);
			StreamUtil.WriteBoolean(os, exist_);
			StreamUtil.WriteBoolean(os, flagClerk_);
			StreamUtil.WriteBoolean(os, male_);
			StreamUtil.WriteShort(os, (short)head_);
			StreamUtil.WriteShort(os, (short)bodyUpper_);
			StreamUtil.WriteShort(os, (short)bodyLower_);
			StreamUtil.WriteInt(os, (int)x_);
			StreamUtil.WriteInt(os, (int)y_);
			StreamUtil.WriteByte(os, (sbyte)direction_);
			StreamUtil.WriteByte(os, (sbyte)state_);
			StreamUtil.WriteInt(os, speed_);
			StreamUtil.WriteInt(os, makingSpeed_);
			StreamUtil.WriteInt(os, charge_);
			StreamUtil.WriteInt(os, salary_);
			StreamUtil.WriteInt(os, lvUpCost_);
			StreamUtil.WriteByte(os, (sbyte)role_);
			StreamUtil.WriteInt(os, item_boost_make);
			StreamUtil.WriteInt(os, item_boost_speed);
			StreamUtil.WriteInt(os, item_boost_charge);
			StreamUtil.WriteInt(os, greatSuccessAmount_);
			StreamUtil.WriteInt(os, money_lv_);
			StreamUtil.WriteInt(os, satisfaction_);
			StreamUtil.WriteInt(os, comeAmountLimit_);
			StreamUtil.WriteInt(os, friendId_);
			StreamUtil.WriteBoolean(os, requestDoneA_);
			StreamUtil.WriteBoolean(os, requestDoneB_);
			StreamUtil.WriteBoolean(os, requestDoneC_);
			StreamUtil.WriteBoolean(os, requestDoneD_);
			StreamUtil.WriteString(os, purchaseSweetsName_ == null ? string.Empty : purchaseSweetsName_);
			StreamUtil.WriteBoolean(os, enterShopNow_);
			StreamUtil.WriteBoolean(os, goHomeNow_);
			StreamUtil.WriteInt(os, haveAmount_);
			StreamUtil.WriteInt(os, purchaseAmount_);
			StreamUtil.WriteBoolean(os, pickOkashiFlag_);
			StreamUtil.WriteInt(os, pickOkashiAmount_);
			StreamUtil.WriteBoolean(os, putOkashiRegiFlag_);
			StreamUtil.WriteInt(os, nowShelfID_);
			StreamUtil.WriteInt(os, iamRegiNow_);
			StreamUtil.WriteBoolean(os, nowCharging_);
			StreamUtil.WriteInt(os, nowChargingId_);
			// All 24 × 5 script values are written, empty rows included, so the queue comes back
			// as it was.
			for (int i = 0; i < SCRIPT_MAX; i++) {
				for (int j = 0; j < SCRIPT_ARGS; j++) {
					StreamUtil.WriteInt(os, script_[i][j]);
				}
			}
		}

		/// <summary>
		/// The fields are read in the same order Serialize wrote them. Fields it does not write,
		/// such as name_ and likeSweets_, keep what this object already had.
		/// </summary>
		public void Deserialize(InputStream @is)
		{
			id_ = StreamUtil.ReadInt(@is);
			exist_ = StreamUtil.ReadBoolean(@is);
			flagClerk_ = StreamUtil.ReadBoolean(@is);
			male_ = StreamUtil.ReadBoolean(@is);
			head_ = StreamUtil.ReadShort(@is);
			bodyUpper_ = StreamUtil.ReadShort(@is);
			bodyLower_ = StreamUtil.ReadShort(@is);
			x_ = StreamUtil.ReadInt(@is);
			y_ = StreamUtil.ReadInt(@is);
			direction_ = StreamUtil.ReadByte(@is);
			state_ = StreamUtil.ReadByte(@is);
			speed_ = StreamUtil.ReadInt(@is);
			makingSpeed_ = StreamUtil.ReadInt(@is);
			charge_ = StreamUtil.ReadInt(@is);
			salary_ = StreamUtil.ReadInt(@is);
			lvUpCost_ = StreamUtil.ReadInt(@is);
			role_ = StreamUtil.ReadByte(@is);
			item_boost_make = StreamUtil.ReadInt(@is);
			item_boost_speed = StreamUtil.ReadInt(@is);
			item_boost_charge = StreamUtil.ReadInt(@is);
			greatSuccessAmount_ = StreamUtil.ReadInt(@is);
			money_lv_ = StreamUtil.ReadInt(@is);
			satisfaction_ = StreamUtil.ReadInt(@is);
			comeAmountLimit_ = StreamUtil.ReadInt(@is);
			friendId_ = StreamUtil.ReadInt(@is);
			requestDoneA_ = StreamUtil.ReadBoolean(@is);
			requestDoneB_ = StreamUtil.ReadBoolean(@is);
			requestDoneC_ = StreamUtil.ReadBoolean(@is);
			requestDoneD_ = StreamUtil.ReadBoolean(@is);
			purchaseSweetsName_ = StreamUtil.ReadString(@is);
			enterShopNow_ = StreamUtil.ReadBoolean(@is);
			goHomeNow_ = StreamUtil.ReadBoolean(@is);
			haveAmount_ = StreamUtil.ReadInt(@is);
			purchaseAmount_ = StreamUtil.ReadInt(@is);
			pickOkashiFlag_ = StreamUtil.ReadBoolean(@is);
			pickOkashiAmount_ = StreamUtil.ReadInt(@is);
			putOkashiRegiFlag_ = StreamUtil.ReadBoolean(@is);
			nowShelfID_ = StreamUtil.ReadInt(@is);
			iamRegiNow_ = StreamUtil.ReadInt(@is);
			nowCharging_ = StreamUtil.ReadBoolean(@is);
			nowChargingId_ = StreamUtil.ReadInt(@is);
			for (int i = 0; i < SCRIPT_MAX; i++) {
				for (int j = 0; j < SCRIPT_ARGS; j++) {
					script_[i][j] = StreamUtil.ReadInt(@is);
				}
			}
			// The step frame counter is not saved, so a loaded step times itself from the start
			// again.
			scriptFrame_ = 0;
		}
	}
}
