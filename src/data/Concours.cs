/*
 * A contest (コンクール): ids 0-23 (GameForm.availConcours_ holds 24), each held at levels 1-3
 * (availConcours_ 4 is a contest won at every level; the list, the judges' strength and the
 * rewards know levels 1-3 only). Its names, requirements, judges, rivals and rewards are not in
 * the first commit; they are plain values that grow with id (the order the contests open in) and
 * level. The player's sweets scores its appearance, taste and flavor; the rivals score a little
 * below and above the requirement, so sweets well above it win. Rewards (WinReward): kind 1 an ingredient, 3 prize
 * money; GetVariousReward: kind 3 a new clerk (the ids SubForm.UpdateContestSampling greets: 43, 54, 67, 68),
 * 4 items (GetRewardItemMatome), 0 nothing.
 */
using bririlin.unity.ui;

namespace data
{
	public class Concours
	{
		public const int AMOUNT = 24;
		public const int LV_MAX = 3;

		/// <summary>Clerks a contest can bring (the ids SubForm.UpdateContestSampling has greetings for).</summary>
		private static readonly int[] REWARD_CLERK = { 43, 54, 67, 68 };

		public int id_;
		public int lv_;
		public int needAppearance_;
		public int needTaste_;
		public int needFlavor_;
		public string caption_;

		public Concours(int id, int lv)
		{
			id_ = id;
			lv_ = lv;
			needAppearance_ = GetNeed(id, lv, 0);
			needTaste_ = GetNeed(id, lv, 1);
			needFlavor_ = GetNeed(id, lv, 2);
			caption_ = GetName(id) + " Lv." + lv + "：見た目・味・香りの合計で競います";
		}

		/// <summary>
		/// Points a sweets needs in appearance (0), taste (1) or flavor (2): the first contest (1)
		/// at level 1 asks 80, the top of the list's one-star range (SubForm.ContestDisplay).
		/// </summary>
		private static int GetNeed(int id, int lv, int kind)
		{
			int baseNeed = 60 + id * 20;
			// each contest stresses one of the three
			if (id % 3 == kind)
			{
				baseNeed += baseNeed / 2;
			}
			return baseNeed * lv;
		}

		public static string GetName(int id)
		{
			return "お菓子コンクール" + (id + 1);
		}

		/// <summary>Entry fee.</summary>
		public static int GetExpense(int id, int lv)
		{
			return (id + 1) * 1000 * lv;
		}

		/// <summary>The three judges (Character ids).</summary>
		public static int[] GetConcoursHuman(int id)
		{
			return new int[] { 1 + id % 3, 4 + id % 3, 7 + id % 3 };
		}

		/// <summary>
		/// Rival 1 or 2's sweets: a dish, a main and a topping from the ingredient master, at the
		/// contest's requirement (rival 2 a little above it).
		/// </summary>
		public static Sweets GetRivalSweets(int id, int lv, int rival)
		{
			Sweets sweets = new Sweets();
			sweets.AddMaterial(122 + id % 40);
			sweets.AddMaterial(GetRivalMain(id, rival));
			sweets.AddMaterial(3 + (id * 2 + rival) % 20);
			sweets.UpdateWithoutEffect(true);
			int[] point = SetRivalPoint(id, lv, rival);
			sweets.finalAppearance_ = point[0] + point[3];
			sweets.finalTaste_ = point[1] + point[4];
			sweets.finalFlavor_ = point[2] + point[5];
			return sweets;
		}

		private static int GetRivalMain(int id, int rival)
		{
			int[] mains = { 29, 34, 6, 30, 5, 1, 2, 21, 35, 39, 40, 41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 0 };
			return mains[(id + rival * 5) % mains.Length];
		}

		/// <summary>
		/// Rival points: originality for appearance, taste, flavor, then completeness for the
		/// three. Rival 1 scores 90% of the requirement, rival 2 110%.
		/// </summary>
		public static int[] SetRivalPoint(int id, int lv, int rival)
		{
			int rate = (rival == 1) ? 90 : 110;
			int[] point = new int[6];
			for (int i = 0; i < 3; i++)
			{
				int need = GetNeed(id, lv, i) * rate / 100;
				point[i] = need / 2;
				point[3 + i] = need - need / 2;
			}
			return point;
		}

		// The player's points: originality (A appearance, B taste, C flavor) is half of the
		// sweets' value, completeness the other half.
		public static int CulcConcourOriginal_A(int id, int lv, Sweets sweets)
		{
			return Half(sweets.finalAppearance_, true);
		}

		public static int CulcConcourOriginal_B(int id, int lv, Sweets sweets)
		{
			return Half(sweets.finalTaste_, true);
		}

		public static int CulcConcourOriginal_C(int id, int lv, Sweets sweets)
		{
			return Half(sweets.finalFlavor_, true);
		}

		public static int CulcConcourComplete_A(int id, int lv, Sweets sweets)
		{
			return Half(sweets.finalAppearance_, false);
		}

		public static int CulcConcourComplete_B(int id, int lv, Sweets sweets)
		{
			return Half(sweets.finalTaste_, false);
		}

		public static int CulcConcourComplete_C(int id, int lv, Sweets sweets)
		{
			return Half(sweets.finalFlavor_, false);
		}

		/// <summary>The first or second half of value.</summary>
		private static int Half(int value, bool first)
		{
			return first ? value / 2 : value - value / 2;
		}

		/// <summary>{kind, value}: kind 1 an ingredient id (a topping), kind 3 prize money.</summary>
		public int[] WinReward()
		{
			if (lv_ == 1 && id_ % 4 == 0)
			{
				return new int[] { 1, 55 + id_ / 4 };
			}
			return new int[] { 3, GetExpense(id_, lv_) * 5 };
		}

		/// <summary>{kind, value} of the extra reward: 3 a clerk id, 4 items, 0 none.</summary>
		public int[] GetVariousReward()
		{
			if (lv_ == LV_MAX && id_ < REWARD_CLERK.Length)
			{
				return new int[] { 3, REWARD_CLERK[id_] };
			}
			if (lv_ >= 3)
			{
				return new int[] { 4, lv_ - 2 };
			}
			return new int[] { 0, 0 };
		}

		/// <summary>
		/// Gives the item rewards (MoveItem ids, one per level above 2) and returns them for the
		/// result window: a list of slots, -1 where empty.
		/// </summary>
		public int[] GetRewardItemMatome()
		{
			int[] items = new int[256];
			for (int i = 0; i < items.Length; i++)
			{
				items[i] = -1;
			}
			int amount = GetVariousReward()[0] == 4 ? GetVariousReward()[1] : 0;
			for (int i = 0; i < amount; i++)
			{
				items[i] = (id_ * 5 + i) % MoveItem.AMOUNT;
				form.GameForm.AddNewMoveItem(items[i]);
			}
			return items;
		}

		/// <summary>Gives the level's make-point-limit bonus and returns the message saying so.</summary>
		public string GetRewStringAndExe()
		{
			int add = lv_;
			form.GameForm.ExtendMakePointLimit(add);
			return "創作ﾎﾟｲﾝﾄの上限が" + add + "上がりました";
		}

		/// <summary>Draws the contest's requirements (reward window of SubForm 19).</summary>
		public void DrawRewardInfo(Graphics g)
		{
			g.SetColor(main.AppData.COLOR_TEXT_BLACK);
			g.DrawString("見た目 " + needAppearance_, 40f, 150f);
			g.DrawString("味 " + needTaste_, 40f, 165f);
			g.DrawString("香り " + needFlavor_, 40f, 180f);
			g.DrawString("参加費 " + GetExpense(id_, lv_), 140f, 150f);
		}
	}
}
