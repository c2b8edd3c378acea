/*
 * Builds and draws a fixed roster of numbered characters whose data is written straight into
 * public fields from hard-coded switch tables keyed by id. Construction runs InitInstance for
 * defaults and the shared BaseData.apdat_ drawer. Load then fills id 0 and ids 21 to 74 from
 * literals, copies ids 75 to 84 from the GameForm friend slots, applies the like-color, sweet,
 * texture and kind tables to ids up to 74, and sets the NeedPop thresholds. Finally SetClerk fills
 * ids 1 to 20 and recomputes salary and contract for every id. InitCharacter creates ids 0 to 85
 * and appends them to GameForm.charas_ in id order. The Draw family turns a direction 0 to 3 into
 * frame indices through the SEB arrays and layers lower body, upper body and head images chosen by
 * the Get methods.
 */
using bririlin.unity.ui;

namespace data
{
	/// <summary>
	/// Every piece of character state is a public field that the loaders below, and any caller,
	/// write directly, with no properties or validation in between. A bad part index therefore
	/// surfaces only when a Draw method indexes the resource arrays. The one value shared across
	/// instances is the static BaseData.apdat_ drawer, which InitInstance fills if it is still
	/// null.
	/// </summary>
	public class Character : BaseData
	{
		
		/// <summary>
		/// Size of the roster, ids 0 to 85. InitCharacter uses the literal 86 rather than this
		/// constant, so the two must change together. Id 85 matches no case in any loader switch,
		/// so it keeps only the InitInstance defaults, the level-up cost of 6000 and the fixed
		/// request levels.
		/// </summary>
		public const int CHARA_DATA_ALL_NO = 86;
		
		public const int HUMAN_INIT_NO = 10;
		
		/// <summary>
		/// Direction codes are used directly as indices into the four-entry SEB_ arrays. Draw and
		/// the wait, judge and clerk-head methods index with them without a range check, so only 0
		/// to 3 work and any other value throws on the array lookup. The short overloads of Draw,
		/// DrawClerkHead and DrawWaitMove all pass 2, which is DIRECTION_DOWN.
		/// </summary>
		public const int DIRECTION_UP = 0;
		
		public const int DIRECTION_RIGHT = 1;
		
		public const int DIRECTION_DOWN = 2;
		
		public const int DIRECTION_LEFT = 3;
		
		/// <summary>
		/// Upper-body move frames come two per direction in the order top, right, bottom, left, so
		/// the first frame for direction d is 2 * d. For example DIRECTION_DOWN 2 gives 4,
		/// BOTTOM00, which is also what SEB_BODY_UPPER_MOVE00[2] holds and what DrawBodyUpper
		/// hard-codes.
		/// </summary>
		public const int SEB_BODY_UPPER_MOVE_TOP00 = 0;
		
		public const int SEB_BODY_UPPER_MOVE_TOP01 = 1;
		
		public const int SEB_BODY_UPPER_MOVE_RIGHT00 = 2;
		
		public const int SEB_BODY_UPPER_MOVE_RIGHT01 = 3;
		
		public const int SEB_BODY_UPPER_MOVE_BOTTOM00 = 4;
		
		public const int SEB_BODY_UPPER_MOVE_BOTTOM01 = 5;
		
		public const int SEB_BODY_UPPER_MOVE_LEFT00 = 6;
		
		public const int SEB_BODY_UPPER_MOVE_LEFT01 = 7;
		
		/// <summary>
		/// The first shake set sits right after the eight move frames, at 8 + direction.
		/// SEB_BODY_UPPER_SHAKE lists these same four values in direction order.
		/// </summary>
		public const int SEB_BODY_UPPER_SHAKE_TOP00 = 8;
		
		public const int SEB_BODY_UPPER_SHAKE_RIGHT00 = 9;
		
		public const int SEB_BODY_UPPER_SHAKE_BOTTOM00 = 10;
		
		public const int SEB_BODY_UPPER_SHAKE_LEFT00 = 11;
		
		/// <summary>
		/// The second shake set jumps to 28 + direction, and 12 to 27 have no names here.
		/// SEB_BODY_SHAKE_CLERK holds these four values in direction order.
		/// </summary>
		public const int SEB_BODY_UPPER_SHAKE_TOP01 = 28;
		
		public const int SEB_BODY_UPPER_SHAKE_RIGHT01 = 29;
		
		public const int SEB_BODY_UPPER_SHAKE_BOTTOM01 = 30;
		
		public const int SEB_BODY_UPPER_SHAKE_LEFT01 = 31;
		
		/// <summary>
		/// Lower-body frames come one per direction, so the frame index equals the direction code,
		/// as SEB_BODY_LOWER_MOVE also encodes.
		/// </summary>
		public const int SEB_BODY_LOWER_MOVE_TOP00 = 0;
		
		public const int SEB_BODY_LOWER_MOVE_RIGHT00 = 1;
		
		public const int SEB_BODY_LOWER_MOVE_BOTTOM00 = 2;
		
		public const int SEB_BODY_LOWER_MOVE_LEFT00 = 3;
		
		/// <summary>
		/// Head move frames equal the direction code and head shake frames are direction + 4,
		/// matching SEB_HEAD_MOVE and SEB_HEAD_SHAKE. Draw also uses head frames 29 and 31, which
		/// lie outside these named ones.
		/// </summary>
		public const int SEB_HEAD_MOVE_TOP = 0;
		
		public const int SEB_HEAD_MOVE_RIGHT = 1;
		
		public const int SEB_HEAD_MOVE_BOTTOM = 2;
		
		public const int SEB_HEAD_MOVE_LEFT = 3;
		
		public const int SEB_HEAD_SHAKE_TOP = 4;
		
		public const int SEB_HEAD_SHAKE_RIGHT = 5;
		
		public const int SEB_HEAD_SHAKE_BOTTOM = 6;
		
		public const int SEB_HEAD_SHAKE_LEFT = 7;
		
		public const int ADD_JUDGE_NOTHING_LOWER_ID = 74;
		
		/// <summary>
		/// Head image ids for ids 1 to 20, the ids that SetClerk fills. Each equals its number
		/// except 9 and 11, which are swapped, and SetClerk swaps them the same way (id 9 gets
		/// head_ 11, id 11 gets head_ 9). The table and these constants must be edited together.
		/// </summary>
		public const int CLERK_1_FACE_ID = 1;
		
		public const int CLERK_2_FACE_ID = 2;
		
		public const int CLERK_3_FACE_ID = 3;
		
		public const int CLERK_4_FACE_ID = 4;
		
		public const int CLERK_5_FACE_ID = 5;
		
		public const int CLERK_6_FACE_ID = 6;
		
		public const int CLERK_7_FACE_ID = 7;
		
		public const int CLERK_8_FACE_ID = 8;
		
		public const int CLERK_9_FACE_ID = 11;
		
		public const int CLERK_10_FACE_ID = 10;
		
		public const int CLERK_11_FACE_ID = 9;
		
		public const int CLERK_12_FACE_ID = 12;
		
		public const int CLERK_13_FACE_ID = 13;
		
		public const int CLERK_14_FACE_ID = 14;
		
		public const int CLERK_15_FACE_ID = 15;
		
		public const int CLERK_16_FACE_ID = 16;
		
		public const int CLERK_17_FACE_ID = 17;
		
		public const int CLERK_18_FACE_ID = 18;
		
		public const int CLERK_19_FACE_ID = 19;
		
		public const int CLERK_20_FACE_ID = 20;
		
		/// <summary>
		/// SetClerk gives ids 17 and 19 head_ 83 with bodyUpper_ 114, and ids 18 and 20 head_ 84
		/// with bodyUpper_ 115, which are the values named here. Draw also gives upper value 114 a
		/// branch of its own.
		/// </summary>
		public const int RIVAL_1_FACE_ID = 83;
		
		public const int RIVAL_2_FACE_ID = 84;
		
		public const int RIVAL_1_BODY_ID = 114;
		
		public const int RIVAL_2_BODY_ID = 115;
		
		/// <summary>
		/// These head ids follow the character id: the men run 21 to 43 and the women 44 to 66, so
		/// CUSTOMER_MAN_n_FACE_ID is 20 + n and CUSTOMER_WOMAN_n_FACE_ID is 43 + n. Load writes the
		/// same literal as head_ for those ids.
		/// </summary>
		public const int CUSTOMER_MAN_1_FACE_ID = 21;
		
		public const int CUSTOMER_MAN_2_FACE_ID = 22;
		
		public const int CUSTOMER_MAN_3_FACE_ID = 23;
		
		public const int CUSTOMER_MAN_4_FACE_ID = 24;
		
		public const int CUSTOMER_MAN_5_FACE_ID = 25;
		
		public const int CUSTOMER_MAN_6_FACE_ID = 26;
		
		public const int CUSTOMER_MAN_7_FACE_ID = 27;
		
		public const int CUSTOMER_MAN_8_FACE_ID = 28;
		
		public const int CUSTOMER_MAN_9_FACE_ID = 29;
		
		public const int CUSTOMER_MAN_10_FACE_ID = 30;
		
		public const int CUSTOMER_MAN_11_FACE_ID = 31;
		
		public const int CUSTOMER_MAN_12_FACE_ID = 32;
		
		public const int CUSTOMER_MAN_13_FACE_ID = 33;
		
		public const int CUSTOMER_MAN_14_FACE_ID = 34;
		
		public const int CUSTOMER_MAN_15_FACE_ID = 35;
		
		public const int CUSTOMER_MAN_16_FACE_ID = 36;
		
		public const int CUSTOMER_MAN_17_FACE_ID = 37;
		
		public const int CUSTOMER_MAN_18_FACE_ID = 38;
		
		public const int CUSTOMER_MAN_19_FACE_ID = 39;
		
		public const int CUSTOMER_MAN_20_FACE_ID = 40;
		
		public const int CUSTOMER_MAN_21_FACE_ID = 41;
		
		public const int CUSTOMER_MAN_22_FACE_ID = 42;
		
		public const int CUSTOMER_MAN_23_FACE_ID = 43;
		
		public const int CUSTOMER_WOMAN_1_FACE_ID = 44;
		
		public const int CUSTOMER_WOMAN_2_FACE_ID = 45;
		
		public const int CUSTOMER_WOMAN_3_FACE_ID = 46;
		
		public const int CUSTOMER_WOMAN_4_FACE_ID = 47;
		
		public const int CUSTOMER_WOMAN_5_FACE_ID = 48;
		
		public const int CUSTOMER_WOMAN_6_FACE_ID = 49;
		
		public const int CUSTOMER_WOMAN_7_FACE_ID = 50;
		
		public const int CUSTOMER_WOMAN_8_FACE_ID = 51;
		
		public const int CUSTOMER_WOMAN_9_FACE_ID = 52;
		
		public const int CUSTOMER_WOMAN_10_FACE_ID = 53;
		
		public const int CUSTOMER_WOMAN_11_FACE_ID = 54;
		
		public const int CUSTOMER_WOMAN_12_FACE_ID = 55;
		
		public const int CUSTOMER_WOMAN_13_FACE_ID = 56;
		
		public const int CUSTOMER_WOMAN_14_FACE_ID = 57;
		
		public const int CUSTOMER_WOMAN_15_FACE_ID = 58;
		
		public const int CUSTOMER_WOMAN_16_FACE_ID = 59;
		
		public const int CUSTOMER_WOMAN_17_FACE_ID = 60;
		
		public const int CUSTOMER_WOMAN_18_FACE_ID = 61;
		
		public const int CUSTOMER_WOMAN_19_FACE_ID = 62;
		
		public const int CUSTOMER_WOMAN_20_FACE_ID = 63;
		
		public const int CUSTOMER_WOMAN_21_FACE_ID = 64;
		
		public const int CUSTOMER_WOMAN_22_FACE_ID = 65;
		
		public const int CUSTOMER_WOMAN_23_FACE_ID = 66;
		
		/// <summary>
		/// Ids 67 to 70 likewise use their own id as both initialHead_ and head_ in Load.
		/// </summary>
		public const int CUSTOMER_SPECIAL_1_FACE_ID = 67;
		
		public const int CUSTOMER_SPECIAL_2_FACE_ID = 68;
		
		public const int CUSTOMER_SPECIAL_3_FACE_ID = 69;
		
		public const int CUSTOMER_SPECIAL_4_FACE_ID = 70;
		
		/// <summary>
		/// Judge head image ids. Numbers 12 to 26 run 85 to 99, number 27 is 102 and the final one
		/// is 105; exactly these seventeen values are the heads Draw renders alone with frame 29.
		/// Judges 1 to 11 (72 to 82) fall outside that set and draw as normal three-part figures.
		/// </summary>
		public const int ADD_JUDGE_1_FACE_ID = 72;
		
		public const int ADD_JUDGE_2_FACE_ID = 73;
		
		public const int ADD_JUDGE_3_FACE_ID = 74;
		
		public const int ADD_JUDGE_4_FACE_ID = 75;
		
		public const int ADD_JUDGE_5_FACE_ID = 76;
		
		public const int ADD_JUDGE_6_FACE_ID = 77;
		
		public const int ADD_JUDGE_7_FACE_ID = 78;
		
		public const int ADD_JUDGE_8_FACE_ID = 79;
		
		public const int ADD_JUDGE_9_FACE_ID = 80;
		
		public const int ADD_JUDGE_10_FACE_ID = 81;
		
		public const int ADD_JUDGE_11_FACE_ID = 82;
		
		public const int ADD_JUDGE_12_FACE_ID = 85;
		
		public const int ADD_JUDGE_13_FACE_ID = 86;
		
		public const int ADD_JUDGE_14_FACE_ID = 87;
		
		public const int ADD_JUDGE_15_FACE_ID = 88;
		
		public const int ADD_JUDGE_16_FACE_ID = 89;
		
		public const int ADD_JUDGE_17_FACE_ID = 90;
		
		public const int ADD_JUDGE_18_FACE_ID = 91;
		
		public const int ADD_JUDGE_19_FACE_ID = 92;
		
		public const int ADD_JUDGE_20_FACE_ID = 93;
		
		public const int ADD_JUDGE_21_FACE_ID = 94;
		
		public const int ADD_JUDGE_22_FACE_ID = 95;
		
		public const int ADD_JUDGE_23_FACE_ID = 96;
		
		public const int ADD_JUDGE_24_FACE_ID = 97;
		
		public const int ADD_JUDGE_25_FACE_ID = 98;
		
		public const int ADD_JUDGE_26_FACE_ID = 99;
		
		public const int ADD_JUDGE_27_FACE_ID = 102;
		
		/// <summary>
		/// Value 104 is the one head that Draw renders alone with frame 31 instead of 29.
		/// </summary>
		public const int ADD_JUDGE_MOTIPON_EX = 104;
		
		public const int ADD_JUDGE_FINAL_FACE_ID = 105;
		
		/// <summary>
		/// Upper-body image ids for the men and women above. Each repeats the bodyUpper_ literal
		/// that Load writes for the matching character: CUSTOMER_MAN_1 is 34, the bodyUpper_ of id
		/// 21, and CUSTOMER_WOMAN_1 is 61, the bodyUpper_ of id 44. Load uses literals rather than
		/// these names, so changing one side leaves the other untouched.
		/// </summary>
		public const int CUSTOMER_MAN_1_UPPER_ID = 34;
		
		public const int CUSTOMER_MAN_2_UPPER_ID = 9;
		
		public const int CUSTOMER_MAN_3_UPPER_ID = 5;
		
		public const int CUSTOMER_MAN_4_UPPER_ID = 46;
		
		public const int CUSTOMER_MAN_5_UPPER_ID = 28;
		
		public const int CUSTOMER_MAN_6_UPPER_ID = 4;
		
		public const int CUSTOMER_MAN_7_UPPER_ID = 13;
		
		public const int CUSTOMER_MAN_8_UPPER_ID = 45;
		
		public const int CUSTOMER_MAN_9_UPPER_ID = 12;
		
		public const int CUSTOMER_MAN_10_UPPER_ID = 7;
		
		public const int CUSTOMER_MAN_11_UPPER_ID = 37;
		
		public const int CUSTOMER_MAN_12_UPPER_ID = 11;
		
		public const int CUSTOMER_MAN_13_UPPER_ID = 23;
		
		public const int CUSTOMER_MAN_14_UPPER_ID = 10;
		
		public const int CUSTOMER_MAN_15_UPPER_ID = 19;
		
		public const int CUSTOMER_MAN_16_UPPER_ID = 16;
		
		public const int CUSTOMER_MAN_17_UPPER_ID = 6;
		
		public const int CUSTOMER_MAN_18_UPPER_ID = 75;
		
		public const int CUSTOMER_MAN_19_UPPER_ID = 35;
		
		public const int CUSTOMER_MAN_20_UPPER_ID = 24;
		
		public const int CUSTOMER_MAN_21_UPPER_ID = 27;
		
		public const int CUSTOMER_MAN_22_UPPER_ID = 18;
		
		public const int CUSTOMER_MAN_23_UPPER_ID = 8;
		
		public const int CUSTOMER_WOMAN_1_UPPER_ID = 61;
		
		public const int CUSTOMER_WOMAN_2_UPPER_ID = 53;
		
		public const int CUSTOMER_WOMAN_3_UPPER_ID = 73;
		
		public const int CUSTOMER_WOMAN_4_UPPER_ID = 65;
		
		public const int CUSTOMER_WOMAN_5_UPPER_ID = 63;
		
		public const int CUSTOMER_WOMAN_6_UPPER_ID = 62;
		
		public const int CUSTOMER_WOMAN_7_UPPER_ID = 51;
		
		public const int CUSTOMER_WOMAN_8_UPPER_ID = 3;
		
		public const int CUSTOMER_WOMAN_9_UPPER_ID = 48;
		
		public const int CUSTOMER_WOMAN_10_UPPER_ID = 52;
		
		public const int CUSTOMER_WOMAN_11_UPPER_ID = 57;
		
		public const int CUSTOMER_WOMAN_12_UPPER_ID = 71;
		
		public const int CUSTOMER_WOMAN_13_UPPER_ID = 54;
		
		public const int CUSTOMER_WOMAN_14_UPPER_ID = 60;
		
		public const int CUSTOMER_WOMAN_15_UPPER_ID = 64;
		
		public const int CUSTOMER_WOMAN_16_UPPER_ID = 70;
		
		public const int CUSTOMER_WOMAN_17_UPPER_ID = 72;
		
		public const int CUSTOMER_WOMAN_18_UPPER_ID = 66;
		
		public const int CUSTOMER_WOMAN_19_UPPER_ID = 69;
		
		public const int CUSTOMER_WOMAN_20_UPPER_ID = 45;
		
		public const int CUSTOMER_WOMAN_21_UPPER_ID = 55;
		
		public const int CUSTOMER_WOMAN_22_UPPER_ID = 59;
		
		public const int CUSTOMER_WOMAN_23_UPPER_ID = 63;
		
		/// <summary>
		/// Judge upper-body image ids run 103 to 113 and 117 to 131, with 132 for the NOTHING
		/// entry. ADD_JUDGE_9_UPPER_ID, 111, is the bodyUpper_ value Draw tests to paint an extra
		/// common-resource sprite and drop the lower body.
		/// </summary>
		public const int ADD_JUDGE_1_UPPER_ID = 103;
		
		public const int ADD_JUDGE_2_UPPER_ID = 104;
		
		public const int ADD_JUDGE_3_UPPER_ID = 105;
		
		public const int ADD_JUDGE_4_UPPER_ID = 106;
		
		public const int ADD_JUDGE_5_UPPER_ID = 107;
		
		public const int ADD_JUDGE_6_UPPER_ID = 108;
		
		public const int ADD_JUDGE_7_UPPER_ID = 109;
		
		public const int ADD_JUDGE_8_UPPER_ID = 110;
		
		public const int ADD_JUDGE_9_UPPER_ID = 111;
		
		public const int ADD_JUDGE_10_UPPER_ID = 112;
		
		public const int ADD_JUDGE_11_UPPER_ID = 113;
		
		public const int ADD_JUDGE_12_UPPER_ID = 117;
		
		public const int ADD_JUDGE_13_UPPER_ID = 118;
		
		public const int ADD_JUDGE_14_UPPER_ID = 119;
		
		public const int ADD_JUDGE_15_UPPER_ID = 120;
		
		public const int ADD_JUDGE_16_UPPER_ID = 121;
		
		public const int ADD_JUDGE_17_UPPER_ID = 122;
		
		public const int ADD_JUDGE_18_UPPER_ID = 123;
		
		public const int ADD_JUDGE_19_UPPER_ID = 124;
		
		public const int ADD_JUDGE_20_UPPER_ID = 125;
		
		public const int ADD_JUDGE_21_UPPER_ID = 126;
		
		public const int ADD_JUDGE_22_UPPER_ID = 127;
		
		public const int ADD_JUDGE_23_UPPER_ID = 128;
		
		public const int ADD_JUDGE_24_UPPER_ID = 129;
		
		public const int ADD_JUDGE_25_UPPER_ID = 130;
		
		public const int ADD_JUDGE_26_UPPER_ID = 131;
		
		public const int ADD_JUDGE_NOTHING_UPPER_ID = 132;
		
		/// <summary>
		/// Lower-body image ids, again duplicating Load's bodyLower_ literals (id 21 gets 5, id 44
		/// gets 52). Several are 0. Draw treats a lower id of 0 as a real image and skips only -1,
		/// whereas for the upper body and head it skips both 0 and -1.
		/// </summary>
		public const int CUSTOMER_MAN_1_LOWER_ID = 5;
		
		public const int CUSTOMER_MAN_2_LOWER_ID = 3;
		
		public const int CUSTOMER_MAN_3_LOWER_ID = 0;
		
		public const int CUSTOMER_MAN_4_LOWER_ID = 2;
		
		public const int CUSTOMER_MAN_5_LOWER_ID = 0;
		
		public const int CUSTOMER_MAN_6_LOWER_ID = 16;
		
		public const int CUSTOMER_MAN_7_LOWER_ID = 4;
		
		public const int CUSTOMER_MAN_8_LOWER_ID = 37;
		
		public const int CUSTOMER_MAN_9_LOWER_ID = 6;
		
		public const int CUSTOMER_MAN_10_LOWER_ID = 2;
		
		public const int CUSTOMER_MAN_11_LOWER_ID = 18;
		
		public const int CUSTOMER_MAN_12_LOWER_ID = 1;
		
		public const int CUSTOMER_MAN_13_LOWER_ID = 4;
		
		public const int CUSTOMER_MAN_14_LOWER_ID = 8;
		
		public const int CUSTOMER_MAN_15_LOWER_ID = 11;
		
		public const int CUSTOMER_MAN_16_LOWER_ID = 0;
		
		public const int CUSTOMER_MAN_17_LOWER_ID = 0;
		
		public const int CUSTOMER_MAN_18_LOWER_ID = 17;
		
		public const int CUSTOMER_MAN_19_LOWER_ID = 15;
		
		public const int CUSTOMER_MAN_20_LOWER_ID = 9;
		
		public const int CUSTOMER_MAN_21_LOWER_ID = 7;
		
		public const int CUSTOMER_MAN_22_LOWER_ID = 0;
		
		public const int CUSTOMER_MAN_23_LOWER_ID = 13;
		
		public const int CUSTOMER_WOMAN_1_LOWER_ID = 52;
		
		public const int CUSTOMER_WOMAN_2_LOWER_ID = 61;
		
		public const int CUSTOMER_WOMAN_3_LOWER_ID = 71;
		
		public const int CUSTOMER_WOMAN_4_LOWER_ID = 19;
		
		public const int CUSTOMER_WOMAN_5_LOWER_ID = 57;
		
		public const int CUSTOMER_WOMAN_6_LOWER_ID = 53;
		
		public const int CUSTOMER_WOMAN_7_LOWER_ID = 30;
		
		public const int CUSTOMER_WOMAN_8_LOWER_ID = 56;
		
		public const int CUSTOMER_WOMAN_9_LOWER_ID = 32;
		
		public const int CUSTOMER_WOMAN_10_LOWER_ID = 31;
		
		public const int CUSTOMER_WOMAN_11_LOWER_ID = 58;
		
		public const int CUSTOMER_WOMAN_12_LOWER_ID = 39;
		
		public const int CUSTOMER_WOMAN_13_LOWER_ID = 54;
		
		public const int CUSTOMER_WOMAN_14_LOWER_ID = 43;
		
		public const int CUSTOMER_WOMAN_15_LOWER_ID = 48;
		
		public const int CUSTOMER_WOMAN_16_LOWER_ID = 44;
		
		public const int CUSTOMER_WOMAN_17_LOWER_ID = 67;
		
		public const int CUSTOMER_WOMAN_18_LOWER_ID = 46;
		
		public const int CUSTOMER_WOMAN_19_LOWER_ID = 24;
		
		public const int CUSTOMER_WOMAN_20_LOWER_ID = 37;
		
		public const int CUSTOMER_WOMAN_21_LOWER_ID = 35;
		
		public const int CUSTOMER_WOMAN_22_LOWER_ID = 41;
		
		public const int CUSTOMER_WOMAN_23_LOWER_ID = 30;
		
		/// <summary>
		/// Friend slot numbers 0 to 9. Each is the argument LoadFriend takes, the slot
		/// GetFriendLikeOkashiKind takes, and the character id minus 75 for ids 75 to 84.
		/// </summary>
		public const int CHARA_FRIEND_1 = 0;
		
		public const int CHARA_FRIEND_2 = 1;
		
		public const int CHARA_FRIEND_3 = 2;
		
		public const int CHARA_FRIEND_4 = 3;
		
		public const int CHARA_FRIEND_5 = 4;
		
		public const int CHARA_FRIEND_6 = 5;
		
		public const int CHARA_FRIEND_7 = 6;
		
		public const int CHARA_FRIEND_8 = 7;
		
		public const int CHARA_FRIEND_9 = 8;
		
		public const int CHARA_FRIEND_10 = 9;
		
		/// <summary>
		/// Roster id, which is also the index into the InitCharacter array and into
		/// GameForm.charas_. Load, LoadFriend and SetClerk each rewrite it, and the constructor
		/// sets it once more at the end, so after construction it always equals the constructor
		/// argument.
		/// </summary>
		public int id_;
		
		/// <summary>
		/// Ids 0 and 11 to 74 all receive the same last and first name pair. Ids 1 to 10, 75 to 84
		/// and 85 are never given one, so both fields stay null for them.
		/// </summary>
		public string lastName_;
		
		public string firstName_;
		
		/// <summary>
		/// Display name. For ids 75 to 84 it is read from the GameForm friend name during loading;
		/// for ids 17 and 18 SetClerk assigns string.Empty.
		/// </summary>
		public string name_;
		
		/// <summary>
		/// The in and out comments and notice_ are written only by SetClerk, for ids 1 to 20, and
		/// every one of those ids gets the same in and out comment strings while notice_ differs
		/// per id. All other ids leave the three fields null.
		/// </summary>
		public string inComment_;
		
		public string outComment_;
		
		public string notice_;
		
		/// <summary>
		/// Every loader branch that sets type_ writes 1. Only id 85 keeps the default 0.
		/// </summary>
		public int type_;
		
		public Job initialJob_;
		
		public Job job_;
		
		public bool visible_;
		
		public bool employment_;
		
		/// <summary>
		/// Starts true. Id 0 and id 85 never assign it, so they stay true, while LoadFriend sets
		/// false for every friend slot.
		/// </summary>
		public bool male_ = true;
		
		public int gender_;
		
		public int age_;
		
		/// <summary>
		/// Part image ids that the Get methods return when initial_img is true. For ids 21 to 74
		/// they equal the id and for friends they are 75 to 84. Clerks mostly use their own id, but
		/// id 10 uses 2, id 11 uses 1 and id 12 uses 6, and id 0 uses 1.
		/// </summary>
		public int initialHead_;
		
		public int initialBodyUpper_;
		
		public int initialBodyLower_;
		
		/// <summary>
		/// Part image ids returned when initial_img is false; Draw's special cases also test head_
		/// and bodyUpper_ directly. InitInstance seeds all three with 5, and the loaders overwrite
		/// them for every id except 85.
		/// </summary>
		public int head_;
		
		public int bodyUpper_;
		
		public int bodyLower_;
		
		public int direction_;
		
		/// <summary>
		/// InitInstance starts it at 180. Load gives 190 to most ids, 290 to ids 67 to 70, and 180
		/// to ids 0 and 61. Friends get 180, and SetClerk gives clerks values from 140 to 360.
		/// </summary>
		public int speed_;
		
		/// <summary>
		/// Written only by SetClerk, for ids 1 to 20; every other id keeps 0.
		/// </summary>
		public int charge_;
		
		/// <summary>
		/// Load writes 15000 for ids 0 and 21 to 74. SetClerk runs afterwards for every id and
		/// replaces it with GetClerkSalary, which returns 0 outside ids 1 to 16, 19 and 20, so only
		/// those ids end with a nonzero salary.
		/// </summary>
		public int salary_;
		
		/// <summary>
		/// Follows the same pattern as salary_: Load's 20000 is replaced by GetClerkContract(id_).
		/// That lookup gives 0 outside the clerk ids, and it also gives 0 for ids 1 and 9.
		/// </summary>
		public int contract_;
		
		/// <summary>
		/// Load sets a value per id and LoadFriend sets 5000 for every friend slot. Ids 1 to 20 and
		/// 85 keep 0.
		/// </summary>
		public int money_;
		
		/// <summary>
		/// Load sets 6000 for every id before its switch. SetClerk replaces it for ids 1 to 16,
		/// while ids 17 to 20 keep 6000.
		/// </summary>
		public int lvUpCost_;
		
		/// <summary>
		/// Each instance owns the one Sweets created here. Load and SetFriendLikeSweets write into
		/// its fields rather than replacing it, so any field a branch skips keeps the value the
		/// Sweets constructor gave it.
		/// </summary>
		public Sweets likeSweets_ = new Sweets();
		
		/// <summary>
		/// Every id with a Load or LoadFriend branch gets 6; ids 1 to 20 and 85 keep 0.
		/// </summary>
		public int likePointThreshold_;
		
		/// <summary>
		/// Written only by SetClerk, ranging from 50 to 380 over ids 1 to 20; all other ids keep 0.
		/// </summary>
		public int makingSpeed_;
		
		public bool boss_;
		
		/// <summary>
		/// Load fixes these at 2, 5, 10 and 30 for every id after its switch, so no per-id branch
		/// can change them.
		/// </summary>
		public int requestLvA_;
		
		public int requestLvB_;
		
		public int requestLvC_;
		
		public int requestLvD_;
		
		/// <summary>
		/// Six thresholds, man and woman for each of child, young and elder. SetNeedPop2 writes
		/// them, and only ids 71 to 74 end with nonzero values.
		/// </summary>
		public int needPopChild_man_;
		
		public int needPopChild_woman_;
		
		public int needPopYoung_man_;
		
		public int needPopYoung_woman_;
		
		public int needPopElder_man_;
		
		public int needPopElder_woman_;
		
		/// <summary>
		/// Maps a direction code to its first upper-body move frame: up 0, right 2, down 4, left 6.
		/// </summary>
		public static readonly int[] SEB_BODY_UPPER_MOVE00 = new int[] {
				0, 
				2, 
				4, 
				6};
		
		/// <summary>
		/// Maps direction to lower-body frame; the mapping is the identity.
		/// </summary>
		public static readonly int[] SEB_BODY_LOWER_MOVE = new int[] {
				0, 
				1, 
				2, 
				3};
		
		/// <summary>
		/// Maps direction to head move frame; the mapping is also the identity.
		/// </summary>
		public static readonly int[] SEB_HEAD_MOVE = new int[] {
				0, 
				1, 
				2, 
				3};
		
		/// <summary>
		/// Maps direction to the first upper-body shake frame, 8 + direction.
		/// </summary>
		public static readonly int[] SEB_BODY_UPPER_SHAKE = new int[] {
				8, 
				9, 
				10, 
				11};
		
		/// <summary>
		/// Maps direction to the second upper-body shake set, 28 + direction.
		/// </summary>
		public static readonly int[] SEB_BODY_SHAKE_CLERK = new int[] {
				28, 
				29, 
				30, 
				31};
		
		/// <summary>
		/// Maps direction to the head shake frame, 4 + direction.
		/// </summary>
		public static readonly int[] SEB_HEAD_SHAKE = new int[] {
				4, 
				5, 
				6, 
				7};
		
		/// <summary>
		/// Builds one roster entry. InitInstance first supplies the shared drawer and the fallback
		/// appearance, then Load overwrites fields for the id and itself calls SetNeedPop2 and
		/// SetClerk. For example, new Character(3) takes no branch in Load's main switch and gets
		/// zeros from the like tables. SetClerk then gives it head_ 3, bodyUpper_ 18, bodyLower_ 0,
		/// speed_ 140, salary_ 700 and contract_ 1200.
		/// </summary>
		public Character(int chara_ID)
		{
			// Must run before Load, because Load's branches assign only some fields and id 85,
			// which has no branch, relies entirely on these defaults.
			this.InitInstance();
			this.Load(chara_ID);
			// Restores the id after the loaders, which may have written other values to it along
			// the way.
			id_ = chara_ID;
		}
		
		/// <summary>
		/// Gate for the friend-slot lookups in GetBodyLower, GetBodyUpper and GetHead. It returns
		/// false for every instance, so those methods answer from this instance's own fields.
		/// </summary>
		public bool CheckFriend()
		{
			return false;
		}
		
		/// <summary>
		/// Chooses the lower-body image id to draw. When CheckFriend is true it reads
		/// GameForm.friendN_lower for id_ 0 to 9, and any other id gives 0. Otherwise initial_img
		/// picks initialBodyLower_ over bodyLower_. Because CheckFriend returns false, id 21 gives
		/// 21 when initial_img is true and 5 when it is false.
		/// </summary>
		public int GetBodyLower(bool initial_img)
		{
			if (this.CheckFriend()) {
				int i = 0;
				// Slot n reads friend(n+1)_lower, so id_ 0 reads friend1_lower and id_ 9 reads
				// friend10_lower.
				switch (id_) {
					case 0:
						i = form.GameForm.friend1_lower;
						break;
					case 1:
						i = form.GameForm.friend2_lower;
						break;
					case 2:
						i = form.GameForm.friend3_lower;
						break;
					case 3:
						i = form.GameForm.friend4_lower;
						break;
					case 4:
						i = form.GameForm.friend5_lower;
						break;
					case 5:
						i = form.GameForm.friend6_lower;
						break;
					case 6:
						i = form.GameForm.friend7_lower;
						break;
					case 7:
						i = form.GameForm.friend8_lower;
						break;
					case 8:
						i = form.GameForm.friend9_lower;
						break;
					case 9:
						i = form.GameForm.friend10_lower;
						break;
				}
				return i;
			}
			if (initial_img) {
				return this.initialBodyLower_;
			}
			return this.bodyLower_;
		}
		
		/// <summary>
		/// Draws the current head with head frame 2, the down-facing frame, at (x, y). Unlike Draw,
		/// it does not skip head ids 0 or -1.
		/// </summary>
		public void DrawHead(Graphics g, int x, int y)
		{
			int seb = 2;
			int i = this.GetHead(false);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resHead_.seb[seb], main.AppData.resHead_.img[i], 0);
		}
		
		/// <summary>
		/// Draws the current upper body with frame 4, the first down-facing upper frame, with no
		/// skipping of 0 or -1.
		/// </summary>
		public void DrawBodyUpper(Graphics g, int x, int y)
		{
			int seb = 4;
			int i = this.GetBodyUpper(false);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyUpper_.seb[seb], main.AppData.resBodyUpper_.img[i], 0);
		}
		
		/// <summary>
		/// Draws the current lower body with frame 2, the down-facing lower frame. With the two
		/// methods above it paints the same parts Draw paints facing down, but one part per call
		/// and without Draw's special cases.
		/// </summary>
		public void DrawBodyLower(Graphics g, int x, int y)
		{
			int seb = 2;
			int i = this.GetBodyLower(false);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyLower_.seb[seb], main.AppData.resBodyLower_.img[i], 0);
		}
		
		/// <summary>
		/// Applies the same selection as GetBodyLower to the upper body: the friend slot's upper
		/// value when CheckFriend holds, otherwise initialBodyUpper_ or bodyUpper_. For id 21, true
		/// gives 21 and false gives 34.
		/// </summary>
		public int GetBodyUpper(bool initial_img)
		{
			if (this.CheckFriend()) {
				int i = 0;
				switch (id_) {
					case 0:
						i = form.GameForm.friend1_upper;
						break;
					case 1:
						i = form.GameForm.friend2_upper;
						break;
					case 2:
						i = form.GameForm.friend3_upper;
						break;
					case 3:
						i = form.GameForm.friend4_upper;
						break;
					case 4:
						i = form.GameForm.friend5_upper;
						break;
					case 5:
						i = form.GameForm.friend6_upper;
						break;
					case 6:
						i = form.GameForm.friend7_upper;
						break;
					case 7:
						i = form.GameForm.friend8_upper;
						break;
					case 8:
						i = form.GameForm.friend9_upper;
						break;
					case 9:
						i = form.GameForm.friend10_upper;
						break;
				}
				return i;
			}
			if (initial_img) {
				return this.initialBodyUpper_;
			}
			return this.bodyUpper_;
		}
		
		/// <summary>
		/// Applies the same selection to the head. For id 72, true gives 72 and false gives 100.
		/// Draw's head-only tests read head_ itself, so initial_img does not affect them.
		/// </summary>
		public int GetHead(bool initial_img)
		{
			if (this.CheckFriend()) {
				int i = 0;
				switch (id_) {
					case 0:
						i = form.GameForm.friend1_head;
						break;
					case 1:
						i = form.GameForm.friend2_head;
						break;
					case 2:
						i = form.GameForm.friend3_head;
						break;
					case 3:
						i = form.GameForm.friend4_head;
						break;
					case 4:
						i = form.GameForm.friend5_head;
						break;
					case 5:
						i = form.GameForm.friend6_head;
						break;
					case 6:
						i = form.GameForm.friend7_head;
						break;
					case 7:
						i = form.GameForm.friend8_head;
						break;
					case 8:
						i = form.GameForm.friend9_head;
						break;
					case 9:
						i = form.GameForm.friend10_head;
						break;
				}
				return i;
			}
			if (initial_img) {
				return this.initialHead_;
			}
			return this.head_;
		}
		
		/// <summary>
		/// Prepares the defaults that Load may overwrite. The static drawer is fetched only when it
		/// is still null and is then shared by every instance, and the three current part ids start
		/// at 5 with speed_ 180.
		/// </summary>
		private void InitInstance()
		{
			if (BaseData.apdat_ == null) {
				BaseData.apdat_ = main.AppData.GetInstance();
			}
			head_ = 5;
			bodyUpper_ = 5;
			bodyLower_ = 5;
			speed_ = 180;
		}
		
		/// <summary>
		/// Fills the per-id data. It sets lvUpCost_ to 6000 and runs the main switch: ids 0 and 21
		/// to 74 from literals, ids 75 to 84 through LoadFriend, and ids 1 to 20 and 85 untouched.
		/// It then overwrites the like-color, sweet, texture and kind for ids up to 74, fixes the
		/// four request levels, and calls SetNeedPop2 and SetClerk. Calling it again on an existing
		/// instance reuses the same likeSweets_ and leaves unchanged any field the new id does not
		/// assign.
		/// </summary>
		public void Load(int chara_ID)
		{
			id_ = chara_ID;
			// Default cost for ids whose branch does not set one; SetClerk later replaces it for
			// ids 1 to 16.
			lvUpCost_ = 6000;
			switch (id_) {
				// Id 0 keeps male_ true from the field default and sets no finalFlavor_. Its
				// imageColor_ 7, sweet_ 5 and tex_ 2 are replaced by 0 after the switch, because
				// the like tables have no entry for id 0.
				case 0:
					name_ = "その０";
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 1;
					initialBodyUpper_ = 1;
					initialBodyLower_ = 1;
					direction_ = 1;
					head_ = 1;
					bodyUpper_ = 1;
					bodyLower_ = 1;
					speed_ = 180;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 7;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 10;
					this.likeSweets_.finalTaste_ = 10;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				// This layout repeats for ids 21 to 74: the shared name pair, type_ 1, direction_
				// 1, initial parts equal to the id, separate current parts, salary 15000 and
				// contract 20000 (both later replaced by SetClerk), and a likeSweets_ profile. The
				// imageColor_, sweet_ and tex_ written in these branches are overwritten after the
				// switch; for id 21 they become 1, 0 and 3, and okashiKind_ becomes 2.
				case 21:
					name_ = "玉川たまお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 21;
					initialBodyUpper_ = 21;
					initialBodyLower_ = 21;
					direction_ = 1;
					head_ = 21;
					bodyUpper_ = 34;
					bodyLower_ = 5;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					// Within each group money_ never decreases as the id rises: 700 for id 21 up
					// to 2300 for id 43, and again 700 for id 44 up to 2300 for id 66.
					money_ = 700;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 4;
					this.likeSweets_.finalTaste_ = 4;
					// Only ids 21 to 23, 44 to 46 and 67 to 73 set finalFlavor_. The other ids
					// leave it at whatever the Sweets instance already held.
					this.likeSweets_.finalFlavor_ = 4;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 3;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 22:
					name_ = "木下とう吉";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 22;
					initialBodyUpper_ = 22;
					initialBodyLower_ = 22;
					direction_ = 1;
					head_ = 22;
					bodyUpper_ = 9;
					bodyLower_ = 3;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 800;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 15;
					this.likeSweets_.finalTaste_ = 15;
					this.likeSweets_.finalFlavor_ = 10;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 3;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 23:
					name_ = "原はらお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 23;
					initialBodyUpper_ = 23;
					initialBodyLower_ = 23;
					direction_ = 1;
					head_ = 23;
					bodyUpper_ = 5;
					bodyLower_ = 0;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 800;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 25;
					this.likeSweets_.finalTaste_ = 25;
					this.likeSweets_.finalFlavor_ = 20;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 24:
					name_ = "栗山きんとん";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 24;
					initialBodyUpper_ = 24;
					initialBodyLower_ = 24;
					direction_ = 1;
					head_ = 24;
					bodyUpper_ = 46;
					bodyLower_ = 2;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 900;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 25:
					name_ = "白井かずお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 25;
					initialBodyUpper_ = 25;
					initialBodyLower_ = 25;
					direction_ = 1;
					head_ = 25;
					bodyUpper_ = 28;
					bodyLower_ = 0;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 900;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 26:
					name_ = "丸米がりお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 26;
					initialBodyUpper_ = 26;
					initialBodyLower_ = 26;
					direction_ = 1;
					head_ = 26;
					bodyUpper_ = 4;
					bodyLower_ = 16;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 27:
					name_ = "西部きよお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 27;
					initialBodyUpper_ = 27;
					initialBodyLower_ = 27;
					direction_ = 1;
					head_ = 27;
					bodyUpper_ = 13;
					bodyLower_ = 4;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 28:
					name_ = "野島しん太";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 28;
					initialBodyUpper_ = 28;
					initialBodyLower_ = 28;
					direction_ = 1;
					head_ = 28;
					bodyUpper_ = 45;
					bodyLower_ = 37;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 29:
					name_ = "青島みち典";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 29;
					initialBodyUpper_ = 29;
					initialBodyLower_ = 29;
					direction_ = 1;
					head_ = 29;
					bodyUpper_ = 12;
					bodyLower_ = 6;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 30:
					name_ = "島村俊典";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 30;
					initialBodyUpper_ = 30;
					initialBodyLower_ = 30;
					direction_ = 1;
					head_ = 30;
					bodyUpper_ = 7;
					bodyLower_ = 2;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1300;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 31:
					name_ = "稚内たけし";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 31;
					initialBodyUpper_ = 31;
					initialBodyLower_ = 31;
					direction_ = 1;
					head_ = 31;
					bodyUpper_ = 37;
					bodyLower_ = 18;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1300;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 32:
					name_ = "満腹茶釜";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 32;
					initialBodyUpper_ = 32;
					initialBodyLower_ = 32;
					direction_ = 1;
					head_ = 32;
					bodyUpper_ = 11;
					bodyLower_ = 1;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1400;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 33:
					name_ = "魚新太郎";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 33;
					initialBodyUpper_ = 33;
					initialBodyLower_ = 33;
					direction_ = 1;
					head_ = 33;
					bodyUpper_ = 23;
					bodyLower_ = 4;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1400;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 34:
					name_ = "長友のり平";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 34;
					initialBodyUpper_ = 34;
					initialBodyLower_ = 34;
					direction_ = 1;
					head_ = 34;
					bodyUpper_ = 10;
					bodyLower_ = 8;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1500;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 35:
					name_ = "田森かずお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 35;
					initialBodyUpper_ = 35;
					initialBodyLower_ = 35;
					direction_ = 1;
					head_ = 35;
					bodyUpper_ = 19;
					bodyLower_ = 11;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1500;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 36:
					name_ = "金子ｻﾝﾀﾞｰｽ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 36;
					initialBodyUpper_ = 36;
					initialBodyLower_ = 36;
					direction_ = 1;
					head_ = 36;
					bodyUpper_ = 16;
					bodyLower_ = 0;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1600;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 37:
					name_ = "手塚いさみ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 37;
					initialBodyUpper_ = 37;
					initialBodyLower_ = 37;
					direction_ = 1;
					head_ = 37;
					bodyUpper_ = 6;
					bodyLower_ = 0;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1700;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 38:
					name_ = "青朝りゅう太";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 38;
					initialBodyUpper_ = 38;
					initialBodyLower_ = 38;
					direction_ = 1;
					head_ = 38;
					bodyUpper_ = 75;
					bodyLower_ = 17;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1800;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 39:
					name_ = "腹巻けん茶";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 39;
					initialBodyUpper_ = 39;
					initialBodyLower_ = 39;
					direction_ = 1;
					head_ = 39;
					bodyUpper_ = 35;
					bodyLower_ = 15;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1900;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 40:
					name_ = "小田丸ゆうじ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 40;
					initialBodyUpper_ = 40;
					initialBodyLower_ = 40;
					direction_ = 1;
					head_ = 40;
					bodyUpper_ = 24;
					bodyLower_ = 9;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 41:
					name_ = "ﾏｷﾉﾊﾟﾝﾃｨｰﾝ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 41;
					initialBodyUpper_ = 41;
					initialBodyLower_ = 41;
					direction_ = 1;
					head_ = 41;
					bodyUpper_ = 27;
					bodyLower_ = 7;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2100;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 42:
					name_ = "佐野はるお";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 42;
					initialBodyUpper_ = 42;
					initialBodyLower_ = 42;
					direction_ = 1;
					head_ = 42;
					bodyUpper_ = 18;
					bodyLower_ = 0;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 43:
					name_ = "志村茶太郎";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 43;
					initialBodyUpper_ = 43;
					initialBodyLower_ = 43;
					direction_ = 1;
					head_ = 43;
					bodyUpper_ = 8;
					bodyLower_ = 13;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2300;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 44:
					name_ = "牧村みちえ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 44;
					initialBodyUpper_ = 44;
					initialBodyLower_ = 44;
					direction_ = 1;
					head_ = 44;
					bodyUpper_ = 61;
					bodyLower_ = 52;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 700;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 5;
					this.likeSweets_.finalTaste_ = 5;
					this.likeSweets_.finalFlavor_ = 5;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 45:
					name_ = "ｱﾚｸｻﾝﾄﾞﾗ花";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 45;
					initialBodyUpper_ = 45;
					initialBodyLower_ = 45;
					direction_ = 1;
					head_ = 45;
					bodyUpper_ = 53;
					bodyLower_ = 61;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 700;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 15;
					this.likeSweets_.finalTaste_ = 15;
					this.likeSweets_.finalFlavor_ = 10;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 46:
					name_ = "中村ゆきこ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 46;
					initialBodyUpper_ = 46;
					initialBodyLower_ = 46;
					direction_ = 1;
					head_ = 46;
					bodyUpper_ = 73;
					bodyLower_ = 71;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 800;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 15;
					this.likeSweets_.finalTaste_ = 15;
					this.likeSweets_.finalFlavor_ = 10;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 47:
					name_ = "加藤かをり";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 47;
					initialBodyUpper_ = 47;
					initialBodyLower_ = 47;
					direction_ = 1;
					head_ = 47;
					bodyUpper_ = 65;
					bodyLower_ = 19;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 800;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 48:
					name_ = "ﾊｲﾈﾌﾛｽﾃｨｰﾅ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 48;
					initialBodyUpper_ = 48;
					initialBodyLower_ = 48;
					direction_ = 1;
					head_ = 48;
					bodyUpper_ = 63;
					bodyLower_ = 57;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 900;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 49:
					name_ = "父山いちご";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 49;
					initialBodyUpper_ = 49;
					initialBodyLower_ = 49;
					direction_ = 1;
					head_ = 49;
					bodyUpper_ = 62;
					bodyLower_ = 53;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 900;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 50:
					name_ = "大盛すき子";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 50;
					initialBodyUpper_ = 50;
					initialBodyLower_ = 50;
					direction_ = 1;
					head_ = 50;
					bodyUpper_ = 51;
					bodyLower_ = 30;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 51:
					name_ = "ｱﾏｶﾞﾐ･ﾊﾟｰﾙ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 51;
					initialBodyUpper_ = 51;
					initialBodyLower_ = 51;
					direction_ = 1;
					head_ = 51;
					bodyUpper_ = 3;
					bodyLower_ = 56;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1100;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 52:
					name_ = "加藤けん子";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 52;
					initialBodyUpper_ = 52;
					initialBodyLower_ = 52;
					direction_ = 1;
					head_ = 52;
					bodyUpper_ = 48;
					bodyLower_ = 32;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1100;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 53:
					name_ = "ﾏﾘｺ･ｼｬﾎﾟﾗﾗ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 53;
					initialBodyUpper_ = 53;
					initialBodyLower_ = 53;
					direction_ = 1;
					head_ = 53;
					bodyUpper_ = 52;
					bodyLower_ = 31;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1100;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 54:
					name_ = "牧巻ロール";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 54;
					initialBodyUpper_ = 54;
					initialBodyLower_ = 54;
					direction_ = 1;
					head_ = 54;
					bodyUpper_ = 57;
					bodyLower_ = 58;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 55:
					name_ = "原宿モニカ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 55;
					initialBodyUpper_ = 55;
					initialBodyLower_ = 55;
					direction_ = 1;
					head_ = 55;
					bodyUpper_ = 71;
					bodyLower_ = 39;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 56:
					name_ = "高原香織";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 56;
					initialBodyUpper_ = 56;
					initialBodyLower_ = 56;
					direction_ = 1;
					head_ = 56;
					bodyUpper_ = 54;
					bodyLower_ = 54;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 57:
					name_ = "牧村みゆ子";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 57;
					initialBodyUpper_ = 57;
					initialBodyLower_ = 57;
					direction_ = 1;
					head_ = 57;
					bodyUpper_ = 60;
					bodyLower_ = 43;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1300;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 58:
					name_ = "青島ごり美";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 58;
					initialBodyUpper_ = 58;
					initialBodyLower_ = 58;
					direction_ = 1;
					head_ = 58;
					bodyUpper_ = 64;
					bodyLower_ = 48;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1400;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 59:
					name_ = "鳥村あき子";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 59;
					initialBodyUpper_ = 59;
					initialBodyLower_ = 59;
					direction_ = 1;
					head_ = 59;
					bodyUpper_ = 70;
					bodyLower_ = 44;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1400;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 60:
					name_ = "ﾊﾟﾂｷﾝ･ｷﾝｷｰﾗ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 60;
					initialBodyUpper_ = 60;
					initialBodyLower_ = 60;
					direction_ = 1;
					head_ = 60;
					bodyUpper_ = 72;
					bodyLower_ = 67;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1500;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 61:
					name_ = "明治とよ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 61;
					initialBodyUpper_ = 61;
					initialBodyLower_ = 61;
					direction_ = 1;
					head_ = 61;
					bodyUpper_ = 66;
					bodyLower_ = 46;
					speed_ = 180;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1800;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 62:
					name_ = "若村はたち";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 62;
					initialBodyUpper_ = 62;
					initialBodyLower_ = 62;
					direction_ = 1;
					head_ = 62;
					bodyUpper_ = 69;
					bodyLower_ = 24;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1900;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 63:
					name_ = "豊島ゆみれ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 63;
					initialBodyUpper_ = 63;
					initialBodyLower_ = 63;
					direction_ = 1;
					head_ = 63;
					bodyUpper_ = 45;
					bodyLower_ = 37;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 64:
					name_ = "ﾊﾟｰﾌﾟﾙ･ﾕｰｺ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 64;
					initialBodyUpper_ = 64;
					initialBodyLower_ = 64;
					direction_ = 1;
					head_ = 64;
					bodyUpper_ = 55;
					bodyLower_ = 35;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2100;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 65:
					name_ = "ﾊﾑ川ﾌﾟﾘﾘﾝ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 65;
					initialBodyUpper_ = 65;
					initialBodyLower_ = 65;
					direction_ = 1;
					head_ = 65;
					bodyUpper_ = 59;
					bodyLower_ = 41;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2200;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 66:
					name_ = "神宮寺ﾁﾐﾐ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 66;
					initialBodyUpper_ = 66;
					initialBodyLower_ = 66;
					direction_ = 1;
					head_ = 66;
					bodyUpper_ = 63;
					bodyLower_ = 30;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 2300;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 50;
					this.likeSweets_.finalTaste_ = 30;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				// Ids 67 to 70 differ from the ordinary profile, with speed_ 290 and final
				// appearance, taste and flavor values in the hundreds (for example 500, 700 and
				// 800 for id 67).
				case 67:
					name_ = "森野ｸﾏｸｿﾝ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 67;
					initialBodyUpper_ = 67;
					initialBodyLower_ = 67;
					direction_ = 1;
					head_ = 67;
					bodyUpper_ = 76;
					bodyLower_ = 64;
					speed_ = 290;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 700;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 500;
					this.likeSweets_.finalTaste_ = 700;
					this.likeSweets_.finalFlavor_ = 800;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 68:
					name_ = "ｶｲﾛくん8号";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 68;
					initialBodyUpper_ = 68;
					initialBodyLower_ = 68;
					direction_ = 1;
					head_ = 68;
					bodyUpper_ = 77;
					bodyLower_ = 65;
					speed_ = 290;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 65536;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 800;
					this.likeSweets_.finalTaste_ = 700;
					this.likeSweets_.finalFlavor_ = 400;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 69:
					name_ = "ﾁﾝﾊﾟﾝGｹｰｷ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 69;
					initialBodyUpper_ = 69;
					initialBodyLower_ = 69;
					direction_ = 1;
					head_ = 69;
					bodyUpper_ = 78;
					bodyLower_ = 66;
					speed_ = 290;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 1000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 500;
					this.likeSweets_.finalTaste_ = 700;
					this.likeSweets_.finalFlavor_ = 800;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 70:
					name_ = "ソフ子姫";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 70;
					initialBodyUpper_ = 70;
					initialBodyLower_ = 70;
					direction_ = 1;
					head_ = 70;
					bodyUpper_ = 79;
					bodyLower_ = 67;
					speed_ = 290;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 99999;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 500;
					this.likeSweets_.finalTaste_ = 700;
					this.likeSweets_.finalFlavor_ = 800;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				// Ids 71 to 74 carry the largest final values, from 1000 up to 5800. They are also
				// the only ids that SetNeedPop2 gives nonzero thresholds.
				case 71:
					name_ = "ﾊﾆｰﾊﾟﾝﾌﾟｷﾝさん";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 71;
					initialBodyUpper_ = 71;
					initialBodyLower_ = 71;
					direction_ = 1;
					head_ = 71;
					bodyUpper_ = 16;
					bodyLower_ = 0;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 75000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 1000;
					this.likeSweets_.finalTaste_ = 1000;
					this.likeSweets_.finalFlavor_ = 1000;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 72:
					name_ = "ｸﾞﾙﾒﾓﾁﾎﾟﾝ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 72;
					initialBodyUpper_ = 72;
					initialBodyLower_ = 72;
					direction_ = 1;
					// Ids 72 to 74 are the only ones in this switch whose current head_ (100, 101
					// and 103) differs from initialHead_, so Draw shows a different head depending
					// on initial_img.
					head_ = 100;
					bodyUpper_ = 6;
					bodyLower_ = 24;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 5000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 1500;
					this.likeSweets_.finalTaste_ = 1500;
					this.likeSweets_.finalFlavor_ = 1500;
					this.likeSweets_.calory_ = 3000;
					this.likeSweets_.temperature_ = 5;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				case 73:
					name_ = "ﾜｲﾛくんZZ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 73;
					initialBodyUpper_ = 73;
					initialBodyLower_ = 73;
					direction_ = 1;
					head_ = 101;
					bodyUpper_ = 133;
					bodyLower_ = 75;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 27841;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 5500;
					this.likeSweets_.finalTaste_ = 5700;
					this.likeSweets_.finalFlavor_ = 5800;
					this.likeSweets_.calory_ = 2000;
					this.likeSweets_.temperature_ = 10;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 5;
					this.likeSweets_.imageColor_ = 7;
					this.likeSweets_.flavor_ = 2;
					this.likeSweets_.tex_ = 2;
					break;
				// Unlike the other branches, id 74 sets no finalFlavor_, flavor_ or tex_, and it
				// uses calory_ 18000, temperature_ 3 and sweet_ 10. After the switch its sweet_
				// becomes 6 and imageColor_ stays 7 through the tables, and tex_ gets its only
				// value, 6, from GetCharaLikeTex.
				case 74:
					name_ = "秘山ひしょ子";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 74;
					initialBodyUpper_ = 74;
					initialBodyLower_ = 74;
					direction_ = 1;
					head_ = 103;
					bodyUpper_ = 135;
					bodyLower_ = 76;
					speed_ = 190;
					salary_ = 15000;
					contract_ = 20000;
					money_ = 900000;
					likePointThreshold_ = 6;
					this.likeSweets_.finalAppearance_ = 5000;
					this.likeSweets_.finalTaste_ = 5000;
					this.likeSweets_.calory_ = 18000;
					this.likeSweets_.temperature_ = 3;
					this.likeSweets_.wayou_ = 2;
					this.likeSweets_.sweet_ = 10;
					this.likeSweets_.imageColor_ = 7;
					break;
				// Ids 75 to 84 map to friend slots 0 to 9. LoadFriend rewrites id_ to the same
				// value, so the id does not change.
				case 75:
					this.LoadFriend(0);
					break;
				case 76:
					this.LoadFriend(1);
					break;
				case 77:
					this.LoadFriend(2);
					break;
				case 78:
					this.LoadFriend(3);
					break;
				case 79:
					this.LoadFriend(4);
					break;
				case 80:
					this.LoadFriend(5);
					break;
				case 81:
					this.LoadFriend(6);
					break;
				case 82:
					this.LoadFriend(7);
					break;
				case 83:
					this.LoadFriend(8);
					break;
				case 84:
					this.LoadFriend(9);
					break;
			}
			// For ids up to 74 the four preference fields come from the lookup tables and replace
			// whatever the branch wrote. Ids 1 to 20 get 0 for all four because the tables have no
			// entries for them, and friends keep what SetFriendLikeSweets copied. Trace for id 22:
			// imageColor_ 3 becomes 6, sweet_ 5 becomes 3, tex_ 2 becomes 3, and okashiKind_
			// becomes 4.
			if (id_ <= 74) {
				this.likeSweets_.imageColor_ = this.GetCharaLikeColor(id_);
				this.likeSweets_.sweet_ = this.GetCharaLikeSweet(id_);
				this.likeSweets_.tex_ = this.GetCharaLikeTex(id_);
				this.likeSweets_.okashiKind_ = Character.GetCharaLikeType(id_);
			}
			requestLvA_ = 2;
			requestLvB_ = 5;
			requestLvC_ = 10;
			requestLvD_ = 30;
			// SetClerk runs last, which lets it replace Load's salary and contract for every id
			// and fill ids 1 to 20, which the main switch skips. Moving it earlier would let
			// Load's literals survive for ids 0 and 21 to 74.
			this.SetNeedPop2(chara_ID);
			this.SetClerk(chara_ID);
		}
		
		/// <summary>
		/// Copies eight values one by one from a friend's Sweets into likeSweets_, so likeSweets_
		/// stays a separate object and later edits to the source are not seen. flavor_, tex_ and
		/// okashiKind_ are not copied and keep their previous values.
		/// </summary>
		public void SetFriendLikeSweets(Sweets friendSweets)
		{
			this.likeSweets_.finalAppearance_ = friendSweets.finalAppearance_;
			this.likeSweets_.finalTaste_ = friendSweets.finalTaste_;
			this.likeSweets_.finalFlavor_ = friendSweets.finalFlavor_;
			this.likeSweets_.calory_ = friendSweets.calory_;
			this.likeSweets_.temperature_ = friendSweets.temperature_;
			this.likeSweets_.wayou_ = friendSweets.wayou_;
			this.likeSweets_.sweet_ = friendSweets.sweet_;
			this.likeSweets_.imageColor_ = friendSweets.imageColor_;
		}
		
		/// <summary>
		/// Fills a friend entry from GameForm's per-slot fields. The values are copied once, so
		/// later changes to those GameForm fields do not reach this instance unless LoadFriend runs
		/// again. A friendNo outside 0 to 9 matches no case: id_, name and parts stay as they were,
		/// but the common fields after the switch are still written, with initial parts set to the
		/// current id_.
		/// </summary>
		public void LoadFriend(int friendNo)
		{
			int i = friendNo;
			switch (i) {
				case 0:
					id_ = 75;
					name_ = form.GameForm.friend1_name;
					male_ = false;
					head_ = form.GameForm.friend1_head;
					bodyUpper_ = form.GameForm.friend1_upper;
					bodyLower_ = form.GameForm.friend1_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_1);
					break;
				case 1:
					id_ = 76;
					name_ = form.GameForm.friend2_name;
					male_ = false;
					head_ = form.GameForm.friend2_head;
					bodyUpper_ = form.GameForm.friend2_upper;
					bodyLower_ = form.GameForm.friend2_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_2);
					break;
				case 2:
					id_ = 77;
					name_ = form.GameForm.friend3_name;
					male_ = false;
					head_ = form.GameForm.friend3_head;
					bodyUpper_ = form.GameForm.friend3_upper;
					bodyLower_ = form.GameForm.friend3_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_3);
					break;
				case 3:
					id_ = 78;
					name_ = form.GameForm.friend4_name;
					male_ = false;
					head_ = form.GameForm.friend4_head;
					bodyUpper_ = form.GameForm.friend4_upper;
					bodyLower_ = form.GameForm.friend4_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_4);
					break;
				case 4:
					id_ = 79;
					name_ = form.GameForm.friend5_name;
					male_ = false;
					head_ = form.GameForm.friend5_head;
					bodyUpper_ = form.GameForm.friend5_upper;
					bodyLower_ = form.GameForm.friend5_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_5);
					break;
				case 5:
					id_ = 80;
					name_ = form.GameForm.friend6_name;
					male_ = false;
					head_ = form.GameForm.friend6_head;
					bodyUpper_ = form.GameForm.friend6_upper;
					bodyLower_ = form.GameForm.friend6_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_6);
					break;
				case 6:
					id_ = 81;
					name_ = form.GameForm.friend7_name;
					male_ = false;
					head_ = form.GameForm.friend7_head;
					bodyUpper_ = form.GameForm.friend7_upper;
					bodyLower_ = form.GameForm.friend7_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_7);
					break;
				case 7:
					id_ = 82;
					name_ = form.GameForm.friend8_name;
					male_ = false;
					head_ = form.GameForm.friend8_head;
					bodyUpper_ = form.GameForm.friend8_upper;
					bodyLower_ = form.GameForm.friend8_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_8);
					break;
				case 8:
					id_ = 83;
					name_ = form.GameForm.friend9_name;
					male_ = false;
					head_ = form.GameForm.friend9_head;
					bodyUpper_ = form.GameForm.friend9_upper;
					bodyLower_ = form.GameForm.friend9_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_9);
					break;
				case 9:
					id_ = 84;
					name_ = form.GameForm.friend10_name;
					male_ = false;
					head_ = form.GameForm.friend10_head;
					bodyUpper_ = form.GameForm.friend10_upper;
					bodyLower_ = form.GameForm.friend10_lower;
					speed_ = 180;
					money_ = 5000;
					this.SetFriendLikeSweets(form.GameForm.friendSweets_10);
					break;
			}
			// These fields are the same for all slots. The initial parts are the id (75 to 84)
			// itself, while the current parts are the GameForm values, so drawing with initial_img
			// true uses image index 75 to 84 rather than the friend's chosen head and body.
			type_ = 1;
			initialHead_ = id_;
			initialBodyUpper_ = id_;
			initialBodyLower_ = id_;
			direction_ = 1;
			likePointThreshold_ = 6;
		}
		
		/// <summary>
		/// Fills ids 1 to 20 and, for every id, sets salary_ and contract_ from the clerk lookups.
		/// Because Load calls it for all ids, it also resets salary_ and contract_ of non-clerk ids
		/// to 0. Its branches set appearance, speed_, charge_, makingSpeed_ and the comment fields,
		/// and all but ids 17 to 20 also set lvUpCost_.
		/// </summary>
		public void SetClerk(int chara_ID)
		{
			id_ = chara_ID;
			contract_ = 0;
			switch (id_) {
				case 1:
					name_ = "山芋けんじ";
					male_ = true;
					type_ = 1;
					initialHead_ = 1;
					initialBodyUpper_ = 1;
					initialBodyLower_ = 1;
					direction_ = 1;
					head_ = 1;
					bodyUpper_ = 8;
					bodyLower_ = 0;
					speed_ = 160;
					charge_ = 90;
					makingSpeed_ = 50;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "高校の時にお菓子工場でﾊﾞｲﾄ経験";
					lvUpCost_ = 5000;
					break;
				case 2:
					name_ = "川上次郎";
					male_ = true;
					type_ = 1;
					initialHead_ = 2;
					initialBodyUpper_ = 2;
					initialBodyLower_ = 2;
					direction_ = 1;
					head_ = 2;
					bodyUpper_ = 9;
					bodyLower_ = 0;
					speed_ = 165;
					charge_ = 110;
					makingSpeed_ = 60;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "ﾃﾞﾊﾟ地下の試食を全品制覇";
					lvUpCost_ = 6000;
					break;
				case 3:
					name_ = "和賀氏すきお";
					male_ = true;
					type_ = 1;
					initialHead_ = 3;
					initialBodyUpper_ = 3;
					initialBodyLower_ = 3;
					direction_ = 1;
					head_ = 3;
					bodyUpper_ = 18;
					bodyLower_ = 0;
					speed_ = 140;
					charge_ = 65;
					makingSpeed_ = 125;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "和菓子職人として8カ月の経験あり";
					lvUpCost_ = 6500;
					break;
				case 4:
					name_ = "高橋ﾌﾟﾘﾝｽｷｰ";
					male_ = true;
					type_ = 1;
					initialHead_ = 4;
					initialBodyUpper_ = 4;
					initialBodyLower_ = 4;
					direction_ = 1;
					head_ = 4;
					bodyUpper_ = 6;
					bodyLower_ = 0;
					speed_ = 180;
					charge_ = 107;
					makingSpeed_ = 90;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "お菓子学校で成績ﾄｯﾌﾟの友達を持つ";
					lvUpCost_ = 7000;
					break;
				case 5:
					name_ = "栗田まろ彦";
					male_ = true;
					type_ = 1;
					initialHead_ = 5;
					initialBodyUpper_ = 5;
					initialBodyLower_ = 5;
					direction_ = 1;
					head_ = 5;
					bodyUpper_ = 27;
					bodyLower_ = 7;
					speed_ = 190;
					charge_ = 132;
					makingSpeed_ = 50;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "冷蔵庫のﾌﾟﾘﾝを勝手に食べるﾀｲﾌﾟ";
					lvUpCost_ = 8000;
					break;
				case 6:
					name_ = "甘上まなぶ";
					male_ = true;
					type_ = 1;
					initialHead_ = 6;
					initialBodyUpper_ = 6;
					initialBodyLower_ = 6;
					direction_ = 1;
					head_ = 6;
					bodyUpper_ = 23;
					bodyLower_ = 4;
					speed_ = 200;
					charge_ = 50;
					makingSpeed_ = 160;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "実家は人気ｹｰｷ店の隣の八百屋";
					lvUpCost_ = 9000;
					break;
				case 7:
					name_ = "中野坂介";
					male_ = true;
					type_ = 1;
					initialHead_ = 7;
					initialBodyUpper_ = 7;
					initialBodyLower_ = 7;
					direction_ = 1;
					head_ = 7;
					bodyUpper_ = 75;
					bodyLower_ = 17;
					speed_ = 220;
					charge_ = 100;
					makingSpeed_ = 145;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "幼いころから生ｸﾘｰﾑが苦手気味";
					lvUpCost_ = 50000;
					break;
				case 8:
					name_ = "ｱﾌﾞﾌｧﾗ国王";
					male_ = true;
					type_ = 1;
					initialHead_ = 8;
					initialBodyUpper_ = 8;
					initialBodyLower_ = 8;
					direction_ = 1;
					head_ = 8;
					bodyUpper_ = 107;
					bodyLower_ = 1;
					speed_ = 240;
					charge_ = 160;
					makingSpeed_ = 250;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "来日時に銀座で食べたｸﾚｰﾌﾟに夢中";
					lvUpCost_ = 100000;
					break;
				case 9:
					name_ = "白山まろん";
					male_ = false;
					type_ = 1;
					initialHead_ = 9;
					initialBodyUpper_ = 9;
					initialBodyLower_ = 9;
					direction_ = 1;
					// Initial parts are 9, but the current head is 11, matching CLERK_9_FACE_ID.
					// Id 11 is the mirror case, with head_ 9.
					head_ = 11;
					bodyUpper_ = 60;
					bodyLower_ = 43;
					speed_ = 160;
					charge_ = 60;
					makingSpeed_ = 90;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "中学の調理実習以来の料理に挑戦";
					lvUpCost_ = 5000;
					break;
				// Ids 10 to 12 take their initial parts from other ids (2, 1 and 6). Draw with
				// initial_img true therefore shows those images instead of the current heads 10, 9
				// and 12.
				case 10:
					name_ = "天野ばなな";
					male_ = false;
					type_ = 1;
					initialHead_ = 2;
					initialBodyUpper_ = 2;
					initialBodyLower_ = 2;
					direction_ = 1;
					head_ = 10;
					bodyUpper_ = 51;
					bodyLower_ = 30;
					speed_ = 170;
					charge_ = 50;
					makingSpeed_ = 160;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "祖父方の祖母がミカン農園出身";
					lvUpCost_ = 6000;
					break;
				case 11:
					name_ = "真戸れいな";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 1;
					initialBodyUpper_ = 1;
					initialBodyLower_ = 1;
					direction_ = 1;
					head_ = 9;
					bodyUpper_ = 70;
					bodyLower_ = 44;
					speed_ = 176;
					charge_ = 130;
					makingSpeed_ = 90;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "ﾌﾗﾝｽ育ちに憧れる母を持つ江戸っ子";
					lvUpCost_ = 7000;
					break;
				case 12:
					name_ = "蜂蜜なめ代";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 6;
					initialBodyUpper_ = 6;
					initialBodyLower_ = 6;
					direction_ = 1;
					head_ = 12;
					bodyUpper_ = 66;
					bodyLower_ = 46;
					speed_ = 180;
					charge_ = 100;
					makingSpeed_ = 170;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "伝説のハチミツ職人の孫と同じｸﾗｽ";
					lvUpCost_ = 7500;
					break;
				case 13:
					name_ = "花夢りぼん";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 13;
					initialBodyUpper_ = 13;
					initialBodyLower_ = 13;
					direction_ = 1;
					head_ = 13;
					bodyUpper_ = 48;
					bodyLower_ = 32;
					speed_ = 190;
					charge_ = 150;
					makingSpeed_ = 140;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "趣味はﾚｼﾋﾟ帳を見て妄想すること";
					lvUpCost_ = 20000;
					break;
				case 14:
					name_ = "ｽﾌﾚ･ﾌﾜﾘｰﾉ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 14;
					initialBodyUpper_ = 14;
					initialBodyLower_ = 14;
					direction_ = 1;
					head_ = 14;
					bodyUpper_ = 63;
					bodyLower_ = 57;
					speed_ = 190;
					charge_ = 180;
					makingSpeed_ = 140;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "交換留学で日本のお菓子に恋をした";
					lvUpCost_ = 10000;
					break;
				case 15:
					name_ = "葡萄ふみ子";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 15;
					initialBodyUpper_ = 15;
					initialBodyLower_ = 15;
					direction_ = 1;
					head_ = 15;
					bodyUpper_ = 55;
					bodyLower_ = 35;
					speed_ = 200;
					charge_ = 190;
					makingSpeed_ = 160;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "一度食べたﾚｼﾋﾟの暗記力が7割くらい";
					lvUpCost_ = 45000;
					break;
				case 16:
					name_ = "信濃りんご";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 16;
					initialBodyUpper_ = 16;
					initialBodyLower_ = 16;
					direction_ = 1;
					head_ = 16;
					bodyUpper_ = 73;
					bodyLower_ = 71;
					speed_ = 240;
					charge_ = 60;
					makingSpeed_ = 250;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "いつか日本一のﾊﾟﾃｨｼｴになりたい";
					lvUpCost_ = 500000;
					break;
				// Ids 17 and 18 share appearance and stats with ids 19 and 20 (head 83 or 84,
				// upper 114 or 115, bodyLower_ 31). They have no entries in the salary, contract
				// or caption tables, so they end with salary_ and contract_ 0, keep lvUpCost_ 6000
				// and get no caption.
				case 17:
					name_ = string.Empty;
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 17;
					initialBodyUpper_ = 17;
					initialBodyLower_ = 17;
					direction_ = 1;
					head_ = 83;
					bodyUpper_ = 114;
					bodyLower_ = 31;
					speed_ = 350;
					charge_ = 440;
					makingSpeed_ = 380;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "ああ";
					break;
				case 18:
					name_ = string.Empty;
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 18;
					initialBodyUpper_ = 18;
					initialBodyLower_ = 18;
					direction_ = 1;
					head_ = 84;
					bodyUpper_ = 115;
					bodyLower_ = 31;
					speed_ = 360;
					charge_ = 460;
					makingSpeed_ = 350;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "ああ";
					break;
				// Ids 19 and 20 set no lvUpCost_ and keep 6000. They carry the largest salary
				// (500000) and contract values (1500000 and 1600000).
				case 19:
					name_ = "ﾊﾟﾃｨｰｽ・ﾘｰ";
					male_ = true;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 19;
					initialBodyUpper_ = 19;
					initialBodyLower_ = 19;
					direction_ = 1;
					head_ = 83;
					bodyUpper_ = 114;
					bodyLower_ = 31;
					speed_ = 350;
					charge_ = 440;
					makingSpeed_ = 380;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "かつての手強いﾗｲﾊﾞﾙ その１";
					break;
				case 20:
					name_ = "ｶﾗﾒﾙ・ｶﾗﾏｰﾙ";
					male_ = false;
					lastName_ = "テス";
					firstName_ = "ト";
					type_ = 1;
					initialHead_ = 20;
					initialBodyUpper_ = 20;
					initialBodyLower_ = 20;
					direction_ = 1;
					head_ = 84;
					bodyUpper_ = 115;
					bodyLower_ = 31;
					speed_ = 360;
					charge_ = 460;
					makingSpeed_ = 350;
					inComment_ = "あああ";
					outComment_ = "ああああああ";
					notice_ = "かつての手強いﾗｲﾊﾞﾙ その２";
					break;
			}
			// Applied to every id whatever the switch did. Id 7 gets salary_ 120000 and contract_
			// 450000, while id 22 gets 0 and 0 in place of Load's 15000 and 20000.
			salary_ = Character.GetClerkSalary(id_);
			int i2 = Character.GetClerkContract(id_);
			contract_ = i2;
		}
		
		/// <summary>
		/// Builds the whole roster and registers it. Entries for ids 0 to 85 are created in order
		/// and then appended one by one to GameForm.charas_, so each character's list position
		/// equals its id when the list starts empty. GameForm's friend fields and friendSweets_
		/// objects must already be set, because ids 75 to 84 copy them during construction.
		/// </summary>
		public static void InitCharacter()
		{
			Character[] array = null;
			array = new Character[86];
			for (int i = 0; i < array.Length; i++) {
				Character character = new Character(i);
				// Stored by the id the instance reports. The constructor sets id_ to its argument,
				// so slot i always holds character i.
				array[character.id_] = character;
			}
			// Registration is a separate pass after all 86 are built, so an exception during any
			// construction leaves charas_ without any of them.
			for (int j = 0; j < 86; j++) {
				form.GameForm.charas_.AddElement(array[j]);
			}
		}
		
		/// <summary>
		/// Draws the current look facing down (direction 2).
		/// </summary>
		public void Draw(Graphics g, int x, int y)
		{
			this.Draw(g, x, y, 2, false);
		}
		
		/// <summary>
		/// Paints a whole figure at (x, y) as up to three layered parts. The direction picks the
		/// lower, upper and head frames through the SEB arrays, and the Get methods pick the images
		/// for the initial or current look. Two groups of head_ values replace the figure with a
		/// single head-resource sprite, and bodyUpper_ 111 adds a common-resource sprite in place
		/// of the lower body.
		/// </summary>
		public void Draw(Graphics g, int x, int y, int direction, bool initial_img)
		{
			// For direction 1 (right) the frames are lower 1, upper 2 and head 1; direction 3
			// gives 3, 6 and 3. A direction outside 0 to 3 throws here, before anything is drawn.
			int num = Character.SEB_BODY_LOWER_MOVE[direction];
			int num2 = Character.SEB_BODY_UPPER_MOVE00[direction];
			int num3 = Character.SEB_HEAD_MOVE[direction];
			int bodyLower = this.GetBodyLower(initial_img);
			int bodyUpper = this.GetBodyUpper(initial_img);
			int head = this.GetHead(initial_img);
			// flag suppresses the lower body; flag2 suppresses both the upper body and the normal
			// head.
			bool flag = false;
			bool flag2 = false;
			// Tests the field bodyUpper_, not the chosen image, so initial_img has no effect here.
			// Common sprite 131 goes 13 left of and 18 above the anchor, and only the lower body
			// is dropped, so the upper body and head still paint after it.
			if (this.bodyUpper_ == 111) {
				main.AppData.resCom_.DrawSeb(g, (float)(x - 13), (float)(y - 18), 131);
				flag = true;
			}
			// The judge head ids 85 to 99, 102 and 105 replace the figure with one head image in
			// frame 29, whatever the direction argument. Like the 111 test, this reads head_
			// directly and draws head_ rather than GetHead's result.
			if (this.head_ == 85 || this.head_ == 86 || this.head_ == 87 || this.head_ == 88 || this.head_ == 89 || this.head_ == 90 || this.head_ == 91 || this.head_ == 92 || this.head_ == 93 || this.head_ == 94 || this.head_ == 95 || this.head_ == 96 || this.head_ == 97 || this.head_ == 98 || this.head_ == 99 || this.head_ == 102 || this.head_ == 105) {
				num3 = 29;
				// The offset works out to (x - 2, y - 51), since -2 + 1 - 50 is -51.
				BaseData.apdat_.DrawSeb(g, x - 2, y - 2 + 1 - 50, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[this.head_], 0);
				flag = true;
				flag2 = true;
			}
			// Applies the same replacement to 104 using frame 31. The two id sets do not overlap,
			// so at most one of these branches draws.
			if (this.head_ == 104) {
				num3 = 31;
				BaseData.apdat_.DrawSeb(g, x - 2, y - 2 + 1 - 50, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[this.head_], 0);
				flag = true;
				flag2 = true;
			}
			// The lower body is drawn first, so the upper body and head paint after it. Only -1 is
			// skipped here; a lower id of 0 is a real image.
			if (!flag) {
				if (bodyLower != -1) {
					BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyLower_.seb[num], main.AppData.resBodyLower_.img[bodyLower], 0);
				}
			}
			if (!flag2) {
				// Upper id 114 always draws; for any other upper id, 0 and -1 mean no upper image.
				if (bodyUpper == 114) {
					BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyUpper_.seb[num2], main.AppData.resBodyUpper_.img[bodyUpper], 0);
				} else if (bodyUpper != -1 && bodyUpper != 0) {
					BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyUpper_.seb[num2], main.AppData.resBodyUpper_.img[bodyUpper], 0);
				}
				// The head paints last, on top of the body; 0 and -1 mean no head.
				if (head != -1 && head != 0) {
					BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[head], 0);
				}
			}
		}
		
		/// <summary>
		/// Draws only the current head, facing down.
		/// </summary>
		public void DrawClerkHead(Graphics g, int x, int y)
		{
			this.DrawClerkHead(g, x, y, 2, false);
		}
		
		/// <summary>
		/// Draws just the head for the given direction. It passes 2 as DrawSeb's final argument,
		/// where every other DrawSeb call here passes 0, and DrawSeb alone decides what that
		/// argument changes. Head ids 0 and -1 are not skipped.
		/// </summary>
		public void DrawClerkHead(Graphics g, int x, int y, int direction, bool initial_img)
		{
			int num3 = Character.SEB_HEAD_MOVE[direction];
			int head = this.GetHead(initial_img);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[head], 2);
		}
		
		/// <summary>
		/// Shortcut that draws the current look facing down.
		/// </summary>
		public void DrawWaitMove(Graphics g, int x, int y, int loop)
		{
			this.DrawWaitMove(g, x, y, 2, false, loop);
		}
		
		/// <summary>
		/// Paints all three parts with no special cases and no skipping of 0 or -1 ids. The lower
		/// body stays at y while the upper body and head are drawn at y + loop, so a caller that
		/// varies loop between frames moves the top of the figure against fixed legs; loop 2 draws
		/// them at y + 2.
		/// </summary>
		public void DrawWaitMove(Graphics g, int x, int y, int direction, bool initial_img, int loop)
		{
			int num = Character.SEB_BODY_LOWER_MOVE[direction];
			int num2 = Character.SEB_BODY_UPPER_MOVE00[direction];
			int num3 = Character.SEB_HEAD_MOVE[direction];
			int bodyLower = this.GetBodyLower(initial_img);
			int bodyUpper = this.GetBodyUpper(initial_img);
			int head = this.GetHead(initial_img);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyLower_.seb[num], main.AppData.resBodyLower_.img[bodyLower], 0);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resBodyUpper_.seb[num2], main.AppData.resBodyUpper_.img[bodyUpper], 0);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[head], 0);
		}
		
		/// <summary>
		/// Draws only the head for a direction at y + loop, the same position DrawWaitMove gives
		/// the head for that loop value.
		/// </summary>
		public void DrawHead(Graphics g, int x, int y, int direction, bool initial_img, int loop)
		{
			int seb = Character.SEB_HEAD_MOVE[direction];
			int head = this.GetHead(initial_img);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resHead_.seb[seb], main.AppData.resHead_.img[head], 0);
		}
		
		/// <summary>
		/// This overload takes loop before dir and forwards them as (dir, false, loop). Swapping
		/// the two at a call site still compiles, since both are ints, but draws the wrong frame or
		/// offset.
		/// </summary>
		public void DrawJudgeWaitMove(Graphics g, int x, int y, int loop, int dir)
		{
			this.DrawJudgeWaitMove(g, x, y, dir, false, loop);
		}
		
		/// <summary>
		/// Performs the same three draws as DrawWaitMove: the lower body at y, the upper body and
		/// head at y + loop, with no special cases.
		/// </summary>
		public void DrawJudgeWaitMove(Graphics g, int x, int y, int direction, bool initial_img, int loop)
		{
			int num = Character.SEB_BODY_LOWER_MOVE[direction];
			int num2 = Character.SEB_BODY_UPPER_MOVE00[direction];
			int num3 = Character.SEB_HEAD_MOVE[direction];
			int bodyLower = this.GetBodyLower(initial_img);
			int bodyUpper = this.GetBodyUpper(initial_img);
			int head = this.GetHead(initial_img);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyLower_.seb[num], main.AppData.resBodyLower_.img[bodyLower], 0);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resBodyUpper_.seb[num2], main.AppData.resBodyUpper_.img[bodyUpper], 0);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[head], 0);
		}
		
		/// <summary>
		/// Uses the same loop-then-dir argument order as DrawJudgeWaitMove's shortcut.
		/// </summary>
		public void DrawJudgeHappy(Graphics g, int x, int y, int loop, int dir)
		{
			this.DrawJudgeHappy(g, x, y, dir, false, loop);
		}
		
		/// <summary>
		/// Its body is the same as DrawJudgeWaitMove and DrawWaitMove, so all three draw identical
		/// pictures for the same arguments.
		/// </summary>
		public void DrawJudgeHappy(Graphics g, int x, int y, int direction, bool initial_img, int loop)
		{
			int num = Character.SEB_BODY_LOWER_MOVE[direction];
			int num2 = Character.SEB_BODY_UPPER_MOVE00[direction];
			int num3 = Character.SEB_HEAD_MOVE[direction];
			int bodyLower = this.GetBodyLower(initial_img);
			int bodyUpper = this.GetBodyUpper(initial_img);
			int head = this.GetHead(initial_img);
			BaseData.apdat_.DrawSeb(g, x, y, main.AppData.resBodyLower_.seb[num], main.AppData.resBodyLower_.img[bodyLower], 0);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resBodyUpper_.seb[num2], main.AppData.resBodyUpper_.img[bodyUpper], 0);
			BaseData.apdat_.DrawSeb(g, x, y + loop, main.AppData.resHead_.seb[num3], main.AppData.resHead_.img[head], 0);
		}
		
		/// <summary>
		/// Stores six thresholds in the order child, young, elder, each as man then woman. Every
		/// argument is an int, so the compiler cannot catch a caller that swaps two of them.
		/// </summary>
		public void SetNeedPop(int needPopChild_man, int needPopChild_woman, int needPopYoung_man, int needPopYoung_woman, int needPopElder_man, int needPopElder_woman)
		{
			this.needPopChild_man_ = needPopChild_man;
			this.needPopChild_woman_ = needPopChild_woman;
			this.needPopYoung_man_ = needPopYoung_man;
			this.needPopYoung_woman_ = needPopYoung_woman;
			this.needPopElder_man_ = needPopElder_man;
			this.needPopElder_woman_ = needPopElder_woman;
		}
		
		/// <summary>
		/// Table of thresholds per id. Ids 21 to 70 and 75 to 84 are explicitly set to zeros, ids
		/// without a case (0 to 20 and 85) keep what the fields held (0 for a new instance), and
		/// only ids 71 to 74 get nonzero values.
		/// </summary>
		public void SetNeedPop2(int chara_ID)
		{
			int i = chara_ID;
			switch (i) {
				case 21:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 22:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 23:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 24:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 25:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 26:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 27:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 28:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 29:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 30:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 31:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 32:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 33:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 34:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 35:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 36:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 37:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 38:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 39:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 40:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 41:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 42:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 43:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 44:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 45:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 46:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 47:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 48:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 49:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 50:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 51:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 52:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 53:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 54:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 55:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 56:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 57:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 58:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 59:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 60:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 61:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 62:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 63:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 64:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 65:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 66:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 67:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 68:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 69:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 70:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				// Ids 71 and 74 use one value for all six (450 and 2000). For id 72 the values are
				// child man 600, child woman 700, young man 700, young woman 255, elder man 100
				// and elder woman 400.
				case 71:
					this.SetNeedPop(450, 450, 450, 450, 450, 450);
					break;
				case 72:
					this.SetNeedPop(600, 700, 700, 255, 100, 400);
					break;
				case 73:
					this.SetNeedPop(690, 620, 690, 680, 570, 660);
					break;
				case 74:
					this.SetNeedPop(2000, 2000, 2000, 2000, 2000, 2000);
					break;
				case 75:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 76:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 77:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 78:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 79:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 80:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 81:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 82:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 83:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
				case 84:
					this.SetNeedPop(0, 0, 0, 0, 0, 0);
					break;
			}
		}
		
		/// <summary>
		/// Returns an empty string for every id.
		/// </summary>
		public static string GetSkillName(int id)
		{
			return string.Empty;
		}
		
		/// <summary>
		/// Caption text keyed by the same ids 1 to 16, 19 and 20 that GetClerkSalary prices. Ids
		/// 17, 18 and any other id give an empty string.
		/// </summary>
		public static string GetSkillCaption(int id)
		{
			string result = string.Empty;
			int i = id;
			switch (i) {
				case 1:
					result = "おいしさアップ";
					break;
				case 2:
					result = "試食会で心を掴む";
					break;
				case 3:
					result = "歯ごたえアップ";
					break;
				case 4:
					result = "ﾁｮｺ系に効果大";
					break;
				case 5:
					result = "カロリーダウン";
					break;
				case 6:
					result = "瞬時に冷やします";
					break;
				case 7:
					result = "平均的にアップ";
					break;
				case 8:
					result = "高級食材に効果大";
					break;
				case 9:
					result = "甘さアップ";
					break;
				case 10:
					result = "果物に効果大";
					break;
				case 11:
					result = "ボリュームアップ";
					break;
				case 12:
					result = "香りアップ";
					break;
				case 13:
					result = "何かが起こる…";
					break;
				case 14:
					result = "柔らかさアップ";
					break;
				case 15:
					result = "高Lv食材に効果大";
					break;
				case 16:
					result = "？？？？";
					break;
				case 19:
					result = "ｶﾛﾘｰを上げ能力超UP";
					break;
				case 20:
					result = "ソースに超効果";
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Salary per clerk id. Any id without a case gives 0, including every non-clerk id and ids
		/// 17 and 18. For example 5 gives 5000 and 15 gives 130000. SetClerk stores the result for
		/// every character.
		/// </summary>
		public static int GetClerkSalary(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 1:
					result = 400;
					break;
				case 2:
					result = 500;
					break;
				case 3:
					result = 700;
					break;
				case 4:
					result = 1200;
					break;
				case 5:
					result = 5000;
					break;
				case 6:
					result = 8000;
					break;
				case 7:
					result = 120000;
					break;
				case 8:
					result = 200000;
					break;
				case 9:
					result = 700;
					break;
				case 10:
					result = 800;
					break;
				case 11:
					result = 1300;
					break;
				case 12:
					result = 2200;
					break;
				case 13:
					result = 6800;
					break;
				case 14:
					result = 10000;
					break;
				case 15:
					result = 130000;
					break;
				case 16:
					result = 200000;
					break;
				case 19:
					result = 500000;
					break;
				case 20:
					result = 500000;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Contract value per clerk id, with the same key set as GetClerkSalary. Ids 1 and 9
		/// explicitly return 0, the same as an unknown id, so a 0 result does not tell a known
		/// clerk from a miss. For example 12 gives 12500.
		/// </summary>
		public static int GetClerkContract(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 1:
					result = 0;
					break;
				case 2:
					result = 600;
					break;
				case 3:
					result = 1200;
					break;
				case 4:
					result = 9100;
					break;
				case 5:
					result = 23000;
					break;
				case 6:
					result = 35000;
					break;
				case 7:
					result = 450000;
					break;
				case 8:
					result = 550000;
					break;
				case 9:
					result = 0;
					break;
				case 10:
					result = 850;
					break;
				case 11:
					result = 1000;
					break;
				case 12:
					result = 12500;
					break;
				case 13:
					result = 26000;
					break;
				case 14:
					result = 48000;
					break;
				case 15:
					result = 500000;
					break;
				case 16:
					result = 520000;
					break;
				case 19:
					result = 1500000;
					break;
				case 20:
					result = 1600000;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Preferred color code for ids 21 to 74. Every listed id yields a value from 1 to 7 (3
		/// never occurs), and any other id yields 0. It reads no instance state. Load stores the
		/// result in likeSweets_.imageColor_, for example 6 for id 22.
		/// </summary>
		public int GetCharaLikeColor(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 21:
					result = 1;
					break;
				case 22:
					result = 6;
					break;
				case 23:
					result = 4;
					break;
				case 24:
					result = 7;
					break;
				case 25:
					result = 4;
					break;
				case 26:
					result = 7;
					break;
				case 27:
					result = 1;
					break;
				case 28:
					result = 4;
					break;
				case 29:
					result = 7;
					break;
				case 30:
					result = 7;
					break;
				case 31:
					result = 1;
					break;
				case 32:
					result = 6;
					break;
				case 33:
					result = 4;
					break;
				case 34:
					result = 4;
					break;
				case 35:
					result = 5;
					break;
				case 36:
					result = 1;
					break;
				case 37:
					result = 7;
					break;
				case 38:
					result = 4;
					break;
				case 39:
					result = 1;
					break;
				case 40:
					result = 5;
					break;
				case 41:
					result = 4;
					break;
				case 42:
					result = 5;
					break;
				case 43:
					result = 6;
					break;
				case 44:
					result = 4;
					break;
				case 45:
					result = 1;
					break;
				case 46:
					result = 1;
					break;
				case 47:
					result = 4;
					break;
				case 48:
					result = 6;
					break;
				case 49:
					result = 7;
					break;
				case 50:
					result = 1;
					break;
				case 51:
					result = 7;
					break;
				case 52:
					result = 4;
					break;
				case 53:
					result = 6;
					break;
				case 54:
					result = 1;
					break;
				case 55:
					result = 5;
					break;
				case 56:
					result = 7;
					break;
				case 57:
					result = 7;
					break;
				case 58:
					result = 4;
					break;
				case 59:
					result = 5;
					break;
				case 60:
					result = 1;
					break;
				case 61:
					result = 6;
					break;
				case 62:
					result = 4;
					break;
				case 63:
					result = 4;
					break;
				case 64:
					result = 1;
					break;
				case 65:
					result = 5;
					break;
				case 66:
					result = 7;
					break;
				case 67:
					result = 5;
					break;
				case 68:
					result = 2;
					break;
				case 69:
					result = 4;
					break;
				case 70:
					result = 1;
					break;
				case 71:
					result = 6;
					break;
				case 72:
					result = 5;
					break;
				case 73:
					result = 4;
					break;
				case 74:
					result = 7;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Preferred sweetness for ids 21 to 74, always 0, 3 or 6. Unlisted ids also give 0, so a 0
		/// result cannot tell a listed id from an unlisted one. Load stores the result in
		/// likeSweets_.sweet_.
		/// </summary>
		public int GetCharaLikeSweet(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 21:
					result = 0;
					break;
				case 22:
					result = 3;
					break;
				case 23:
					result = 0;
					break;
				case 24:
					result = 6;
					break;
				case 25:
					result = 6;
					break;
				case 26:
					result = 0;
					break;
				case 27:
					result = 6;
					break;
				case 28:
					result = 0;
					break;
				case 29:
					result = 0;
					break;
				case 30:
					result = 6;
					break;
				case 31:
					result = 0;
					break;
				case 32:
					result = 6;
					break;
				case 33:
					result = 6;
					break;
				case 34:
					result = 3;
					break;
				case 35:
					result = 6;
					break;
				case 36:
					result = 3;
					break;
				case 37:
					result = 3;
					break;
				case 38:
					result = 3;
					break;
				case 39:
					result = 6;
					break;
				case 40:
					result = 0;
					break;
				case 41:
					result = 6;
					break;
				case 42:
					result = 3;
					break;
				case 43:
					result = 0;
					break;
				case 44:
					result = 0;
					break;
				case 45:
					result = 6;
					break;
				case 46:
					result = 6;
					break;
				case 47:
					result = 0;
					break;
				case 48:
					result = 6;
					break;
				case 49:
					result = 0;
					break;
				case 50:
					result = 6;
					break;
				case 51:
					result = 0;
					break;
				case 52:
					result = 6;
					break;
				case 53:
					result = 0;
					break;
				case 54:
					result = 6;
					break;
				case 55:
					result = 6;
					break;
				case 56:
					result = 6;
					break;
				case 57:
					result = 6;
					break;
				case 58:
					result = 6;
					break;
				case 59:
					result = 6;
					break;
				case 60:
					result = 6;
					break;
				case 61:
					result = 0;
					break;
				case 62:
					result = 6;
					break;
				case 63:
					result = 0;
					break;
				case 64:
					result = 0;
					break;
				case 65:
					result = 6;
					break;
				case 66:
					result = 6;
					break;
				case 67:
					result = 0;
					break;
				case 68:
					result = 6;
					break;
				case 69:
					result = 3;
					break;
				case 70:
					result = 0;
					break;
				case 71:
					result = 3;
					break;
				case 72:
					result = 6;
					break;
				case 73:
					result = 0;
					break;
				case 74:
					result = 6;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Preferred texture for ids 21 to 74, always 0, 3 or 6, with 0 for unlisted ids. Load
		/// stores it in likeSweets_.tex_, and for id 74 this is the only place tex_ is set.
		/// </summary>
		public int GetCharaLikeTex(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 21:
					result = 3;
					break;
				case 22:
					result = 3;
					break;
				case 23:
					result = 0;
					break;
				case 24:
					result = 3;
					break;
				case 25:
					result = 6;
					break;
				case 26:
					result = 0;
					break;
				case 27:
					result = 6;
					break;
				case 28:
					result = 3;
					break;
				case 29:
					result = 6;
					break;
				case 30:
					result = 3;
					break;
				case 31:
					result = 0;
					break;
				case 32:
					result = 6;
					break;
				case 33:
					result = 3;
					break;
				case 34:
					result = 6;
					break;
				case 35:
					result = 0;
					break;
				case 36:
					result = 6;
					break;
				case 37:
					result = 3;
					break;
				case 38:
					result = 0;
					break;
				case 39:
					result = 3;
					break;
				case 40:
					result = 0;
					break;
				case 41:
					result = 6;
					break;
				case 42:
					result = 3;
					break;
				case 43:
					result = 3;
					break;
				case 44:
					result = 0;
					break;
				case 45:
					result = 0;
					break;
				case 46:
					result = 3;
					break;
				case 47:
					result = 6;
					break;
				case 48:
					result = 3;
					break;
				case 49:
					result = 0;
					break;
				case 50:
					result = 6;
					break;
				case 51:
					result = 3;
					break;
				case 52:
					result = 0;
					break;
				case 53:
					result = 6;
					break;
				case 54:
					result = 0;
					break;
				case 55:
					result = 3;
					break;
				case 56:
					result = 0;
					break;
				case 57:
					result = 6;
					break;
				case 58:
					result = 3;
					break;
				case 59:
					result = 6;
					break;
				case 60:
					result = 0;
					break;
				case 61:
					result = 3;
					break;
				case 62:
					result = 0;
					break;
				case 63:
					result = 3;
					break;
				case 64:
					result = 6;
					break;
				case 65:
					result = 3;
					break;
				case 66:
					result = 0;
					break;
				case 67:
					result = 3;
					break;
				case 68:
					result = 6;
					break;
				case 69:
					result = 0;
					break;
				case 70:
					result = 6;
					break;
				case 71:
					result = 3;
					break;
				case 72:
					result = 0;
					break;
				case 73:
					result = 6;
					break;
				case 74:
					result = 6;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Returns Material.GetName for the material id paired with a kind from 0 to 33. The pairs
		/// are exactly those of GetCharaLikeTypeFromIconId, so for those kinds the result equals
		/// Material.GetName(GetCharaLikeTypeFromIconId(kind)): kind 2 uses material 6 and kind 25
		/// uses material 0. Any other kind returns an empty string without calling Material, and
		/// the two tables must be edited together.
		/// </summary>
		public static string GetNameFromKind(int kind)
		{
			string result = string.Empty;
			int i = kind;
			switch (i) {
				case 0:
					result = Material.GetName(29);
					break;
				case 1:
					result = Material.GetName(34);
					break;
				case 2:
					result = Material.GetName(6);
					break;
				case 3:
					result = Material.GetName(30);
					break;
				case 4:
					result = Material.GetName(5);
					break;
				case 5:
					result = Material.GetName(1);
					break;
				case 6:
					result = Material.GetName(2);
					break;
				case 7:
					result = Material.GetName(21);
					break;
				case 8:
					result = Material.GetName(35);
					break;
				case 9:
					result = Material.GetName(39);
					break;
				case 10:
					result = Material.GetName(40);
					break;
				case 11:
					result = Material.GetName(41);
					break;
				case 12:
					result = Material.GetName(42);
					break;
				case 13:
					result = Material.GetName(43);
					break;
				case 14:
					result = Material.GetName(44);
					break;
				case 15:
					result = Material.GetName(45);
					break;
				case 16:
					result = Material.GetName(46);
					break;
				case 17:
					result = Material.GetName(47);
					break;
				case 18:
					result = Material.GetName(48);
					break;
				case 19:
					result = Material.GetName(49);
					break;
				case 20:
					result = Material.GetName(50);
					break;
				case 21:
					result = Material.GetName(51);
					break;
				case 22:
					result = Material.GetName(52);
					break;
				case 23:
					result = Material.GetName(53);
					break;
				case 24:
					result = Material.GetName(54);
					break;
				case 25:
					result = Material.GetName(0);
					break;
				case 26:
					result = Material.GetName(114);
					break;
				case 27:
					result = Material.GetName(115);
					break;
				case 28:
					result = Material.GetName(116);
					break;
				case 29:
					result = Material.GetName(117);
					break;
				case 30:
					result = Material.GetName(118);
					break;
				case 31:
					result = Material.GetName(119);
					break;
				case 32:
					result = Material.GetName(120);
					break;
				case 33:
					result = Material.GetName(121);
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Maps a kind from 0 to 33 to a material id, for example 1 gives 34 and 26 to 33 give 114
		/// to 121. An unlisted id returns 0, which is also the answer for kind 25, so 0 cannot
		/// signal a miss.
		/// </summary>
		public static int GetCharaLikeTypeFromIconId(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 0:
					result = 29;
					break;
				case 1:
					result = 34;
					break;
				case 2:
					result = 6;
					break;
				case 3:
					result = 30;
					break;
				case 4:
					result = 5;
					break;
				case 5:
					result = 1;
					break;
				case 6:
					result = 2;
					break;
				case 7:
					result = 21;
					break;
				case 8:
					result = 35;
					break;
				case 9:
					result = 39;
					break;
				case 10:
					result = 40;
					break;
				case 11:
					result = 41;
					break;
				case 12:
					result = 42;
					break;
				case 13:
					result = 43;
					break;
				case 14:
					result = 44;
					break;
				case 15:
					result = 45;
					break;
				case 16:
					result = 46;
					break;
				case 17:
					result = 47;
					break;
				case 18:
					result = 48;
					break;
				case 19:
					result = 49;
					break;
				case 20:
					result = 50;
					break;
				case 21:
					result = 51;
					break;
				case 22:
					result = 52;
					break;
				case 23:
					result = 53;
					break;
				case 24:
					result = 54;
					break;
				case 25:
					result = 0;
					break;
				case 26:
					result = 114;
					break;
				case 27:
					result = 115;
					break;
				case 28:
					result = 116;
					break;
				case 29:
					result = 117;
					break;
				case 30:
					result = 118;
					break;
				case 31:
					result = 119;
					break;
				case 32:
					result = 120;
					break;
				case 33:
					result = 121;
					break;
			}
			return result;
		}
		
		/// <summary>
		/// Preferred kind for a character. Ids 21 to 74 come from the table, each value within 0 to
		/// 33, the range GetNameFromKind accepts. Ids 75 to 84 read the friend slot's okashiKind_
		/// from GameForm at call time, and anything else gives 0. Load calls it only for ids up to
		/// 74, so friends' likeSweets_.okashiKind_ is not filled from here during construction.
		/// </summary>
		public static int GetCharaLikeType(int id)
		{
			int result = 0;
			int i = id;
			switch (i) {
				case 21:
					result = 2;
					break;
				case 22:
					result = 4;
					break;
				case 23:
					result = 1;
					break;
				case 24:
					result = 3;
					break;
				case 25:
					result = 26;
					break;
				case 26:
					result = 5;
					break;
				case 27:
					result = 24;
					break;
				case 28:
					result = 27;
					break;
				case 29:
					result = 19;
					break;
				case 30:
					result = 17;
					break;
				case 31:
					result = 30;
					break;
				case 32:
					result = 16;
					break;
				case 33:
					result = 22;
					break;
				case 34:
					result = 32;
					break;
				case 35:
					result = 20;
					break;
				case 36:
					result = 8;
					break;
				case 37:
					result = 23;
					break;
				case 38:
					result = 28;
					break;
				case 39:
					result = 13;
					break;
				case 40:
					result = 18;
					break;
				case 41:
					result = 21;
					break;
				case 42:
					result = 29;
					break;
				case 43:
					result = 10;
					break;
				case 44:
					result = 2;
					break;
				case 45:
					result = 4;
					break;
				case 46:
					result = 3;
					break;
				case 47:
					result = 29;
					break;
				case 48:
					result = 19;
					break;
				case 49:
					result = 11;
					break;
				case 50:
					result = 28;
					break;
				case 51:
					result = 10;
					break;
				case 52:
					result = 0;
					break;
				case 53:
					result = 31;
					break;
				case 54:
					result = 14;
					break;
				case 55:
					result = 30;
					break;
				case 56:
					result = 6;
					break;
				case 57:
					result = 7;
					break;
				case 58:
					result = 22;
					break;
				case 59:
					result = 12;
					break;
				case 60:
					result = 26;
					break;
				case 61:
					result = 20;
					break;
				case 62:
					result = 18;
					break;
				case 63:
					result = 28;
					break;
				case 64:
					result = 32;
					break;
				case 65:
					result = 16;
					break;
				case 66:
					result = 15;
					break;
				case 67:
					result = 23;
					break;
				case 68:
					result = 27;
					break;
				case 69:
					result = 11;
					break;
				case 70:
					result = 9;
					break;
				case 71:
					result = 20;
					break;
				case 72:
					result = 33;
					break;
				case 73:
					result = 18;
					break;
				case 74:
					result = 25;
					break;
			}
			// Friend ids take this second switch, with id - 75 as the slot; id 78, for example,
			// reads slot 3, which is friendSweets_4.
			bool flag = id >= 75 && id <= 84;
			if (flag) {
				i = id;
				switch (i) {
					case 75:
						result = Character.GetFriendLikeOkashiKind(0);
						break;
					case 76:
						result = Character.GetFriendLikeOkashiKind(1);
						break;
					case 77:
						result = Character.GetFriendLikeOkashiKind(2);
						break;
					case 78:
						result = Character.GetFriendLikeOkashiKind(3);
						break;
					case 79:
						result = Character.GetFriendLikeOkashiKind(4);
						break;
					case 80:
						result = Character.GetFriendLikeOkashiKind(5);
						break;
					case 81:
						result = Character.GetFriendLikeOkashiKind(6);
						break;
					case 82:
						result = Character.GetFriendLikeOkashiKind(7);
						break;
					case 83:
						result = Character.GetFriendLikeOkashiKind(8);
						break;
					case 84:
						result = Character.GetFriendLikeOkashiKind(9);
						break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Reads okashiKind_ from GameForm's Sweets for slot 0 to 9, where slot n uses
		/// friendSweets_(n+1); other slots give 0. The value is read live on each call, so it
		/// reflects the current GameForm object.
		/// </summary>
		public static int GetFriendLikeOkashiKind(int friendId)
		{
			int result = 0;
			int i = friendId;
			switch (i) {
				case 0:
					result = form.GameForm.friendSweets_1.okashiKind_;
					break;
				case 1:
					result = form.GameForm.friendSweets_2.okashiKind_;
					break;
				case 2:
					result = form.GameForm.friendSweets_3.okashiKind_;
					break;
				case 3:
					result = form.GameForm.friendSweets_4.okashiKind_;
					break;
				case 4:
					result = form.GameForm.friendSweets_5.okashiKind_;
					break;
				case 5:
					result = form.GameForm.friendSweets_6.okashiKind_;
					break;
				case 6:
					result = form.GameForm.friendSweets_7.okashiKind_;
					break;
				case 7:
					result = form.GameForm.friendSweets_8.okashiKind_;
					break;
				case 8:
					result = form.GameForm.friendSweets_9.okashiKind_;
					break;
				case 9:
					result = form.GameForm.friendSweets_10.okashiKind_;
					break;
			}
			return result;
		}
	}
}
