/*
 * Scans the shop's customers in list order. For the first one whose money level has reached an
 * unfinished request level, it marks that level done, shows two lines of thanks and grants one
 * reward. Levels are tested in the order A, B, C, D, and each level uses the same readiness rules:
 * visits left this month, not eating, no active SILVER effect and not a clerk. Each level block
 * looks up the reward with GetRewardFromChara, or with GetFriendRewardFromChara when the customer
 * is a friend. The result's first slot picks both the dialogue and the reward branch, and its
 * second slot carries the id or amount. Results are pushed as talk and event forms, and the
 * changes land in apdat_ and in the form's own availability lists.
 */
using System;
using System.Linq;

using UnityEngine;

using game;
using data;
using bririlin.unity.util;


namespace form {
	/// <summary>
	/// CheckHumanRequest works on state held by the form: humans_, flag_list, apdat_ and
	/// materialAll_.
	/// </summary>
	public partial class GameForm : MyFormBase	{
		/// <summary>
		/// お客さんのリクエストをチェック
		/// </summary>
		public void CheckHumanRequest() {
			// Walks humans_ by index with ElementAt and casts each entry to Human. A break in any
			// level block ends the whole loop, so customers after the rewarded one wait for a
			// later call.
			for (int i = 0; i < humans_.Size(); i++) {
				Human human = (Human)humans_.ElementAt(i);
				// num carries the request level, 1 to 4 for A to D, into the reward lookups. It
				// stays 0 when no block fires.
				int num = 0;

				//今月はもう来ない
				if ( human.comeAmountLimit_ <= 0 ) continue;

				//A
				if (human.money_lv_ >= human.requestLvA_ && !human.requestDoneA_ && human.eatTime_ == 0 && human.effectFrame_[(int)MATERIAL_EFFECT.SILVER] <= 0 && !human.flagClerk_) {
					// One-time explanation pushed ahead of the first request reward that ever
					// fires. Setting CHECK_REQUEST right after keeps it from showing again.
					if ( flag_list[(int)FLAG.CHECK_REQUEST] == false ){
						Push(SubForm.MakeTalkForm( "あ、お客さんがお菓子に満足してレベルアップしたようです!!" + "\t" + "レベルアップするとお客さんの所持金が増えて、たくさんお菓子を買ってくれるようになります。" + "\t" + "今後も新しい商品メニューを増やして、どんどんお店のファンをふやしましょう!!" ) );
						flag_list[(int)FLAG.CHECK_REQUEST] = true;
					}


					num = 1;
					// The level is marked done before any form is pushed, so it cannot fire again
					// on a later check even if the customer stays eligible. B, C and D each keep
					// their own done flag.
					human.requestDoneA_ = true;
					string line = string.Empty;
					// One of five opening thanks is picked. Three of them hold a <0> placeholder
					// for the sweet this customer bought.
					switch (main.AppData.Random(5)){
						case 0: line = "いつもステキなお菓子ありがとうございます。特に<0>が大好きです。"; break;
						case 1: line = "こんにちわ。いつもおいしいお菓子ありがとうございます。"; break;
						case 2: line = "いつも通ってますが…おたくの<br><0>は絶品ですね!!ほんと美味しい。"; break;
						case 3: line = "この<0>…今まで食べたことない味わいで感動しました!!"; break;
						case 4: line = "ネットでおいしいと聞いてきたのですが、予想以上のお店でしたね。" + "\t" + "帰ってから口コミサイトに星５つをささげたいと思います。"; break;
					}
					// The placeholder is filled after LT is applied to the template, and the sweet
					// name is wrapped in a <co=0000FF> colour tag.
					line = StringUtil.Replace( LT(line), "<0>", "<co=0000FF>" + LT(human.purchaseSweetsName_) + "</co>" );
					string line2 = string.Empty;

					// k is only used to choose the second dialogue line. The reward that is
					// actually granted is chosen by o further down.
					int k = 0;
					int[] rewards = new int[2];
					// Slot 0 of the lookup result is the reward kind, and slot 1 is the id or
					// amount that goes with it. Level A looks up with num = 1.
					rewards = GetRewardFromChara(human.id_, num);
					k = rewards[0];
					// For a friend, the friend table replaces the normal result entirely, so k
					// comes from whichever lookup ran last.
					if (human.CheckFriend()){	
						rewards = GetFriendRewardFromChara(human.id_, num);
						k = rewards[0];
					}
					// The second line depends on the reward kind: 7 mentions a new clerk, 6 a
					// contest, 4 an investment plan and 8 an item now in the shop. Every other
					// kind, including -1, gets one of five generic thank-you lines.
					if ( k == 7 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "あーあの人がここで働いたら、もっと美味しいお菓子ができるかもしれない。" + "\t" + "募集できる店員さんに追加しておきますから、よかったら採用してあげてください。"; break;
							case 1: line2 = "そういえば、こちらで働きたいという知り合いがいるので募集できる店員さんに追加しておきますね。" + "\t" + "きっとあの人なら美味しいお菓子を作れるんじゃないかな。そんな顔してましたよ。"; break;
						}
					}else if ( k == 6 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "これなら、あの有名なコンクールで優勝できるんじゃないですか？" + "\t" + "案内のパンフレットをお渡しするので、検討してみてくださいね!!"; break;
							case 1: line2 = "そうだ!!あのコンクールに出てみたらどうです!?きっと<0>なら優勝できますよ!!"  + "\t" + "パンフレット置いておきますから見てみてください。出場されたら絶対応援しますからね!!"; 
								// Only this variant has a placeholder, and it is filled with the
								// shop name from apdat_, not with a contest name.
								line2 = StringUtil.Replace( LT(line2), "<0>", apdat_.GetShopName() );
								break; 
						}
					}else if ( k == 4 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "こんなに美味しいんだからもっと新規のお客さんを増やせばいいのに…" + "\t" + "経営計画を考えてきたので、ぜひ投資してみてくださいね!!"; break;
							case 1: line2 = "この美味しさはもっと世間に広めるべきだと思います!!"  + "\t" + "私なりに経営計画を練ってきたので、投資してみてはいかがでしょうか？"; break;
						}
					
					}else if ( k == 8 ) {
						switch (main.AppData.Random(2) ){
							case 0: 
								line2 = "今後も美味しいお菓子を作ってもらいたいので、耳寄りな情報をお教えします。" + "\t" + "ここだけの話ですがｼｮｯﾌﾟに<br><co=0066cc><0></co>できるｱｲﾃﾑが入荷されたみたいですよ。買ってみたらどうですか？"; 
								// The item name comes from rewards[1], the same kind of id that
								// the o == 8 branch below stocks.
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
							case 1:
								line2 = "ステキなお菓子のお礼に、とっておきの話を教えてあげます。" + "\t" + "ショップに｢<co=0066cc><0>｣</co>が入荷されてましたよ。オフレコでお願いしますね。"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
						}
					}else {
						switch (main.AppData.Random(5) ){
							case 0: line2 = "ステキなお菓子が食べられるお礼にこちらも差し上げます。今後も頑張って下さい。"; break;
							case 1: line2 = "おいしかったお礼にこちらを差し上げますので、今後も素晴らしいケーキに期待しています。"; break;
							case 2: line2 = "家のキッチンからこちらが出てきましたので、満足したお礼にプレゼントいたします。"; break;
							case 3: line2 = "ちょうどポケットにこちらが入ってましたのであげます。今後も頑張って下さいね。"; break;
							case 4: line2 = "今後もステキなお菓子を作っていただくために、こちらをお役立て下さいませ。"; break;
						}
					}

					// Both talk forms are pushed before any reward form below, so the thanks come
					// ahead of the reward notice.
					Push(SubForm.MakeTalkForm(human.id_, line));
					Push(SubForm.MakeTalkForm(human.id_, line2));

					//報酬が素材だった
					int o = 0;
					int[] rewards2 = new int[2];
					// The reward is looked up a second time with the same id and level. The
					// dialogue above used the first lookup, so the text matches the granted reward
					// only while both lookups return the same result.
					rewards2 = GetRewardFromChara(human.id_, num);
					o = rewards2[0];
					if (human.CheckFriend()){	
						rewards2 = GetFriendRewardFromChara(human.id_, num);
						o = rewards2[0];
					}
					// tempStr holds a looked-up name for the branches that put one into their
					// message.
					string tempStr = string.Empty;
					if (o == 1) {
						// Kind 1: rewards2[1] is a material id. It is made available, shown in a
						// new-material form, and one creation point is restored through
						// HealMakePoint.
						int mateId = rewards2[1];
						//素材を入手可能
						AddAvailMaterial(mateId);
						Push(SubForm.MakeGetNewMaterialForm(new Material(mateId)));
						HealMakePoint(1, "新材料GET 創作P １回復!!");
						// LARGE_PLATE_MATE is set after the first material reward from a level A
						// request, whether or not the hint was shown. Only that first material can
						// trigger the large-topping hint.
						if ( flag_list[(int)FLAG.LARGE_PLATE_MATE] == false ){
							// The hint needs genre TOPPING and size_ 3. The material is found by
							// using its id directly as an index into materialAll_.
							if ( ((Material)materialAll_.ElementAt(mateId)).genre_ == (int)MATERIAL_GENRE.TOPPING && ((Material)materialAll_.ElementAt(mateId)).size_ == 3 ){
								Push(SubForm.MakeTalkForm( "わぁ!!大きなﾄｯﾋﾟﾝｸﾞの食材ですね!!これは独創性を高められそうです。" + "\t" + "ふむふむ、添付のトリセツによると大きなお皿の時しか使えないようですよ。お皿選びに注意ですね。" ));
							}
							flag_list[(int)FLAG.LARGE_PLATE_MATE] = true;
						}

					}else if (o == 2) {
						// Kind 2: rewards2[1] is a fixed medal count, added straight to apdat_.
						int medal = rewards2[1];
						apdat_.AddMedal(medal);
						string newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + medal.ToString() );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 3) {
						// Kind 3: rewards2[1] is a fixed amount. It is recorded with
						// AddThisMonthCustomerReward and passed to MakeEventForm as its second
						// argument.
						int money = rewards2[1];
						string newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
						apdat_.AddThisMonthCustomerReward(money);
						Push(SubForm.MakeEventForm( LT(newStr), money ));
					}else if (o == 4) {
						// Kind 4: rewards2[1] is an investment plan id. It is enabled, and the
						// name from Invest.GetName fills the message.
						SetInvestAvailable_( rewards2[1] );
						tempStr = Invest.GetName(rewards2[1]);
						string newStr = "経営計画「<co=0066cc><0>」</co><br>を紹介してもらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 5) {
						// Kind 5: rewards2[1] goes to AddAvailShelfKind. The message names no
						// shelf, so the id is never shown to the player.
						AddAvailShelfKind( rewards2[1] );
						string newStr = "選べる棚の種類が<br>増えました";
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 6) {
						// Kind 6: rewards2[1] is a contest id passed to AddAvailConcour, and its
						// Concours name fills the message.
						AddAvailConcour( rewards2[1] );
						tempStr = Concours.GetName(rewards2[1]);
						string newStr = "ｺﾝｸｰﾙ<co=0066cc>「<0>」</co>に<br>挑戦可能になりました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 7) {
						// Kind 7: rewards2[1] goes to SetClerkAvailable. The message names no
						// clerk.
						SetClerkAvailable( rewards2[1] );
						string newStr = "新しい店員を<br>雇えるようになりました";
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 8) {
						// Kind 8: rewards2[1] is an item id that is added to stock, and its
						// ItemData name fills the message.
						AddItemStock(rewards2[1]);
						tempStr = ItemData.GetName(rewards2[1]);
						string newStr = "ｼｮｯﾌﾟに<co=0066cc>｢<0>｣</co>が<br>入荷されました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 9) {
						// Kind 9: rewards2[1] is a recycle point count. It is given to LT as a
						// second argument instead of going through StringUtil.Replace.
						apdat_.AddRecyclePoint( rewards2[1] );
						string newStr = LT("<0>SPもらいました！", string.Empty + rewards2[1]);
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == -1) {
						int rnd;
						string newStr;
						switch (main.AppData.Random(2) ){
						case 0:
							// Kind -1: rewards2[1] is not an amount but the bound passed to
							// Random, and a two-way roll picks medals or money. Medals are
							// Random(bound) * 2 + 5, so a bound of 3 and a roll of 2 give 9.
							rnd = main.AppData.Random(rewards2[1]) * 2 + 5;
							apdat_.AddMedal(rnd);
							newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
							newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + rnd.ToString() );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						case 1:
							// Money is (Random(bound) + 5) * 1000, so the same roll of 2 gives
							// 7000. This path both adds the money with AddMoney and records it
							// with AddThisMonthCustomerReward.
							int money = main.AppData.Random(rewards2[1]) + 5;
							money *= 1000;
							apdat_.AddMoney( money );
							newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
							apdat_.AddThisMonthCustomerReward(money);
							newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						}
					}
					// Leaves the for loop, not just this block. One call therefore grants at most
					// one reward, and B, C and D are not tested in the same call.
					break;
				}
				//A end

				//B
				if (human.money_lv_ >= human.requestLvB_ && !human.requestDoneB_ && human.eatTime_ == 0 && human.effectFrame_[(int)MATERIAL_EFFECT.SILVER] <= 0 && !human.flagClerk_) {
					// Level B runs only when A did not fire for this customer in this pass, either
					// because A is done or because requestLvA_ is not reached. It looks up with
					// num = 2.
					num = 2;
					// The done flag is set first, so later checks skip B even while the money
					// level stays high.
					human.requestDoneB_ = true;
					string line = string.Empty;
					switch (main.AppData.Random(5)){
						case 0: line = "いつもステキなお菓子ありがとうございます。特に<0>が大好きです。"; break;
						case 1: line = "こんにちわ。いつもおいしいお菓子ありがとうございます。"; break;
						case 2: line = "いつも通ってますが…おたくの<br><0>は絶品ですね!!ほんと美味しい。"; break;
						case 3: line = "この<0>…今まで食べたことない味わいで感動しました!!"; break;
						case 4: line = "ネットでおいしいと聞いてきたのですが、予想以上のお店でしたね。" + "\t" + "帰ってから口コミサイトに星５つをささげたいと思います。"; break;
					}
					line = StringUtil.Replace( LT(line), "<0>", "<co=0000FF>" + LT(human.purchaseSweetsName_) + "</co>" );
					string line2 = string.Empty;

					int k = 0;
					int[] rewards = new int[2];
					// Same two-slot result as level A, looked up for level 2, so the reward can
					// differ from A's.
					rewards = GetRewardFromChara(human.id_, num);
					k = rewards[0];
					if (human.CheckFriend()){	
						rewards = GetFriendRewardFromChara(human.id_, num);
						k = rewards[0];
					}
					if ( k == 7 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "あーあの人がここで働いたら、もっと美味しいお菓子ができるかもしれない。" + "\t" + "募集できる店員さんに追加しておきますから、よかったら採用してあげてください。"; break;
							case 1: line2 = "そういえば、こちらで働きたいという知り合いがいるので募集できる店員さんに追加しておきますね。" + "\t" + "きっとあの人なら美味しいお菓子を作れるんじゃないかな。そんな顔してましたよ。"; break;
						}
					}else if ( k == 6 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "これなら、あの有名なコンクールで優勝できるんじゃないですか？" + "\t" + "案内のパンフレットをお渡しするので、検討してみてくださいね!!"; break;
							case 1: line2 = "そうだ!!あのコンクールに出てみたらどうです!?きっと<0>なら優勝できますよ!!"  + "\t" + "パンフレット置いておきますから見てみてください。出場されたら絶対応援しますからね!!"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", apdat_.GetShopName() );
								break; 
						}
					}else if ( k == 4 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "こんなに美味しいんだからもっと新規のお客さんを増やせばいいのに…" + "\t" + "経営計画を考えてきたので、ぜひ投資してみてくださいね!!"; break;
							case 1: line2 = "この美味しさはもっと世間に広めるべきだと思います!!"  + "\t" + "私なりに経営計画を練ってきたので、投資してみてはいかがでしょうか？"; break;
						}
					
					}else if ( k == 8 ) {
						switch (main.AppData.Random(2) ){
							case 0: 
								line2 = "今後も美味しいお菓子を作ってもらいたいので、耳寄りな情報をお教えします。" + "\t" + "ここだけの話ですがｼｮｯﾌﾟに<br><co=0066cc><0></co>できるｱｲﾃﾑが入荷されたみたいですよ。買ってみたらどうですか？"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
							case 1:
								line2 = "ステキなお菓子のお礼に、とっておきの話を教えてあげます。" + "\t" + "ショップに｢<co=0066cc><0>｣</co>が入荷されてましたよ。オフレコでお願いしますね。"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
						}
					}else {
						switch (main.AppData.Random(5) ){
							case 0: line2 = "ステキなお菓子が食べられるお礼にこちらも差し上げます。今後も頑張って下さい。"; break;
							case 1: line2 = "おいしかったお礼にこちらを差し上げますので、今後も素晴らしいケーキに期待しています。"; break;
							case 2: line2 = "家のキッチンからこちらが出てきましたので、満足したお礼にプレゼントいたします。"; break;
							case 3: line2 = "ちょうどポケットにこちらが入ってましたのであげます。今後も頑張って下さいね。"; break;
							case 4: line2 = "今後もステキなお菓子を作っていただくために、こちらをお役立て下さいませ。"; break;
						}
					}

					Push(SubForm.MakeTalkForm(human.id_, line));
					Push(SubForm.MakeTalkForm(human.id_, line2));

					//報酬が素材だった
					int o = 0;
					int[] rewards2 = new int[2];
					// Second lookup for the granted reward, as in level A. The dialogue came from
					// the earlier lookup.
					rewards2 = GetRewardFromChara(human.id_, num);
					o = rewards2[0];
					if (human.CheckFriend()){	
						rewards2 = GetFriendRewardFromChara(human.id_, num);
						o = rewards2[0];
					}
					string tempStr = string.Empty;
					// Kind 1 here grants the material and the creation point but has no
					// large-topping hint, so that hint can only come from a level A reward.
					if (o == 1) {
						int mateId = rewards2[1];
						//素材を入手可能
						AddAvailMaterial(mateId);
						Push(SubForm.MakeGetNewMaterialForm(new Material(mateId)));
						HealMakePoint(1, "新材料GET 創作P １回復!!");

					}else if (o == 2) {
						int medal = rewards2[1];
						apdat_.AddMedal(medal);
						string newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + medal.ToString() );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 3) {
						int money = rewards2[1];
						string newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
						apdat_.AddThisMonthCustomerReward(money);
						Push(SubForm.MakeEventForm( newStr, money ));
					}else if (o == 4) {
						SetInvestAvailable_( rewards2[1] );
						tempStr = Invest.GetName(rewards2[1]);
						string newStr = "経営計画「<co=0066cc><0>」</co><br>を紹介してもらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 5) {
						AddAvailShelfKind( rewards2[1] );
						string newStr = "選べる棚の種類が<br>増えました";
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 6) {
						AddAvailConcour( rewards2[1] );
						tempStr = Concours.GetName(rewards2[1]);
						string newStr = "ｺﾝｸｰﾙ<co=0066cc>「<0>」</co>に<br>挑戦可能になりました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 7) {
						SetClerkAvailable( rewards2[1] );
						string newStr = "新しい店員を<br>雇えるようになりました";
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 8) {
						AddItemStock(rewards2[1]);
						tempStr = ItemData.GetName(rewards2[1]);
						string newStr = "ｼｮｯﾌﾟに<co=0066cc>｢<0>｣</co>が<br>入荷されました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 9) {
						apdat_.AddRecyclePoint( rewards2[1] );
						// The point count is turned into a string by concatenation before it is
						// handed to LT.
						string newStr = LT("<0>SPもらいました！", rewards2[1] + string.Empty);
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == -1) {
						int rnd;
						string newStr;
						switch (main.AppData.Random(2) ){
						case 0:
							// Same -1 amounts as level A: medals are Random(bound) * 2 + 5, and
							// money is (Random(bound) + 5) * 1000.
							rnd = main.AppData.Random(rewards2[1]) * 2 + 5;
							apdat_.AddMedal(rnd);
							newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
							newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + rnd.ToString() );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						case 1:
							int money = main.AppData.Random(rewards2[1]) + 5;
							money *= 1000;
							apdat_.AddMoney( money );
							newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
							apdat_.AddThisMonthCustomerReward(money);
							newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						}
					}
					// Ends the scan after this single level B reward, exactly as level A does.
					break;
				}
				//B end


				//C
				if (human.money_lv_ >= human.requestLvC_ && !human.requestDoneC_ && human.eatTime_ == 0 && human.effectFrame_[(int)MATERIAL_EFFECT.SILVER] <= 0 && !human.flagClerk_) {
					// Level C looks up with num = 3 and is tested only when neither A nor B fired
					// for this customer in this pass.
					num = 3;
					human.requestDoneC_ = true;
					string line = string.Empty;
					switch (main.AppData.Random(5)){
						case 0: line = "いつもステキなお菓子ありがとうございます。特に<0>が大好きです。"; break;
						case 1: line = "こんにちわ。いつもおいしいお菓子ありがとうございます。"; break;
						case 2: line = "いつも通ってますが…おたくの<br><0>は絶品ですね!!ほんと美味しい。"; break;
						case 3: line = "この<0>…今まで食べたことない味わいで感動しました!!"; break;
						case 4: line = "ネットでおいしいと聞いてきたのですが、予想以上のお店でしたね。" + "\t" + "帰ってから口コミサイトに星５つをささげたいと思います。"; break;
					}
					line = StringUtil.Replace( LT(line), "<0>", "<co=0000FF>" + LT(human.purchaseSweetsName_) + "</co>" );
					string line2 = string.Empty;

					int k = 0;
					int[] rewards = new int[2];
					// Level 3 lookup: the friend table again replaces the normal result when
					// CheckFriend holds.
					rewards = GetRewardFromChara(human.id_, num);
					k = rewards[0];
					if (human.CheckFriend()){	
						rewards = GetFriendRewardFromChara(human.id_, num);
						k = rewards[0];
					}
					if ( k == 7 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "あーあの人がここで働いたら、もっと美味しいお菓子ができるかもしれない。" + "\t" + "募集できる店員さんに追加しておきますから、よかったら採用してあげてください。"; break;
							case 1: line2 = "そういえば、こちらで働きたいという知り合いがいるので募集できる店員さんに追加しておきますね。" + "\t" + "きっとあの人なら美味しいお菓子を作れるんじゃないかな。そんな顔してましたよ。"; break;
						}
					}else if ( k == 6 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "これなら、あの有名なコンクールで優勝できるんじゃないですか？" + "\t" + "案内のパンフレットをお渡しするので、検討してみてくださいね!!"; break;
							case 1: line2 = "そうだ!!あのコンクールに出てみたらどうです!?きっと<0>なら優勝できますよ!!"  + "\t" + "パンフレット置いておきますから見てみてください。出場されたら絶対応援しますからね!!"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", apdat_.GetShopName() );
								break; 
						}
					}else if ( k == 4 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "こんなに美味しいんだからもっと新規のお客さんを増やせばいいのに…" + "\t" + "経営計画を考えてきたので、ぜひ投資してみてくださいね!!"; break;
							case 1: line2 = "この美味しさはもっと世間に広めるべきだと思います!!"  + "\t" + "私なりに経営計画を練ってきたので、投資してみてはいかがでしょうか？"; break;
						}
					
					}else if ( k == 8 ) {
						switch (main.AppData.Random(2) ){
							case 0: 
								line2 = "今後も美味しいお菓子を作ってもらいたいので、耳寄りな情報をお教えします。" + "\t" + "ここだけの話ですがｼｮｯﾌﾟに<br><co=0066cc><0></co>できるｱｲﾃﾑが入荷されたみたいですよ。買ってみたらどうですか？"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
							case 1:
								line2 = "ステキなお菓子のお礼に、とっておきの話を教えてあげます。" + "\t" + "ショップに｢<co=0066cc><0>｣</co>が入荷されてましたよ。オフレコでお願いしますね。"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
						}
					}else {
						switch (main.AppData.Random(5) ){
							case 0: line2 = "ステキなお菓子が食べられるお礼にこちらも差し上げます。今後も頑張って下さい。"; break;
							case 1: line2 = "おいしかったお礼にこちらを差し上げますので、今後も素晴らしいケーキに期待しています。"; break;
							case 2: line2 = "家のキッチンからこちらが出てきましたので、満足したお礼にプレゼントいたします。"; break;
							case 3: line2 = "ちょうどポケットにこちらが入ってましたのであげます。今後も頑張って下さいね。"; break;
							case 4: line2 = "今後もステキなお菓子を作っていただくために、こちらをお役立て下さいませ。"; break;
						}
					}

					Push(SubForm.MakeTalkForm(human.id_, line));
					Push(SubForm.MakeTalkForm(human.id_, line2));

					//報酬が素材だった
					int o = 0;
					int[] rewards2 = new int[2];
					// Second lookup for the granted reward. It must match the one above for the
					// dialogue to describe what is given.
					rewards2 = GetRewardFromChara(human.id_, num);
					o = rewards2[0];
					if (human.CheckFriend()){	
						rewards2 = GetFriendRewardFromChara(human.id_, num);
						o = rewards2[0];
					}
					string tempStr = string.Empty;
					if (o == 1) {
						int mateId = rewards2[1];
						//素材を入手可能
						AddAvailMaterial(mateId);
						Push(SubForm.MakeGetNewMaterialForm(new Material(mateId)));
						HealMakePoint(1, "新材料GET 創作P １回復!!");

					}else if (o == 2) {
						int medal = rewards2[1];
						apdat_.AddMedal(medal);
						string newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + medal.ToString() );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 3) {
						int money = rewards2[1];
						string newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
						apdat_.AddThisMonthCustomerReward(money);
						Push(SubForm.MakeEventForm( newStr, money ));
					}else if (o == 4) {
						SetInvestAvailable_( rewards2[1] );
						tempStr = Invest.GetName(rewards2[1]);
						string newStr = "経営計画「<co=0066cc><0>」</co><br>を紹介してもらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 5) {
						AddAvailShelfKind( rewards2[1] );
						string newStr = "選べる棚の種類が<br>増えました";
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 6) {
						AddAvailConcour( rewards2[1] );
						tempStr = Concours.GetName(rewards2[1]);
						string newStr = "ｺﾝｸｰﾙ<co=0066cc>「<0>」</co>に<br>挑戦可能になりました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 7) {
						SetClerkAvailable( rewards2[1] );
						string newStr = "新しい店員を<br>雇えるようになりました";
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 8) {
						AddItemStock(rewards2[1]);
						tempStr = ItemData.GetName(rewards2[1]);
						string newStr = "ｼｮｯﾌﾟに<co=0066cc>｢<0>｣</co>が<br>入荷されました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 9) {
						apdat_.AddRecyclePoint( rewards2[1] );
						// Here the point count is passed to LT as an int rather than as a string.
						string newStr = LT("<0>SPもらいました！", rewards2[1]);
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == -1) {
						int rnd;
						string newStr;
						switch (main.AppData.Random(2) ){
						case 0:
							// Level C raises the -1 floor: medals are Random(bound) * 2 + 10, so a
							// bound of 3 and a roll of 2 give 14.
							rnd = main.AppData.Random(rewards2[1]) * 2 + 10;
							apdat_.AddMedal(rnd);
							newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
							newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + rnd.ToString() );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						case 1:
							// Money is (Random(bound) + 7) * 1000, so a roll of 2 gives 9000,
							// which is 2000 more than the same roll at levels A and B.
							int money = main.AppData.Random(rewards2[1]) + 7;
							money *= 1000;
							apdat_.AddMoney( money );
							newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
							apdat_.AddThisMonthCustomerReward(money);
							newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						}
					}
					// Ends the scan after the level C reward.
					break;
				}
				//C end


				//D
				if (human.money_lv_ >= human.requestLvD_ && !human.requestDoneD_ && human.eatTime_ == 0 && human.effectFrame_[(int)MATERIAL_EFFECT.SILVER] <= 0 && !human.flagClerk_) {
					// Level D looks up with num = 4. It is the last level tried and is reached
					// only when A, B and C did not fire for this customer.
					num = 4;
					human.requestDoneD_ = true;
					string line = string.Empty;
					switch (main.AppData.Random(5)){
						case 0: line = "いつもステキなお菓子ありがとうございます。特に<0>が大好きです。"; break;
						case 1: line = "こんにちわ。いつもおいしいお菓子ありがとうございます。"; break;
						case 2: line = "いつも通ってますが…おたくの<br><0>は絶品ですね!!ほんと美味しい。"; break;
						case 3: line = "この<0>…今まで食べたことない味わいで感動しました!!"; break;
						case 4: line = "ネットでおいしいと聞いてきたのですが、予想以上のお店でしたね。" + "\t" + "帰ってから口コミサイトに星５つをささげたいと思います。"; break;
					}
					line = StringUtil.Replace( LT(line), "<0>", "<co=0000FF>" + LT(human.purchaseSweetsName_) + "</co>" );
					string line2 = string.Empty;

					int k = 0;
					int[] rewards = new int[2];
					// Level 4 lookup. Slot 1 is read as an item id only when k is 8.
					rewards = GetRewardFromChara(human.id_, num);
					k = rewards[0];
					if (human.CheckFriend()){	
						rewards = GetFriendRewardFromChara(human.id_, num);
						k = rewards[0];
					}
					if ( k == 7 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "あーあの人がここで働いたら、もっと美味しいお菓子ができるかもしれない。" + "\t" + "募集できる店員さんに追加しておきますから、よかったら採用してあげてください。"; break;
							case 1: line2 = "そういえば、こちらで働きたいという知り合いがいるので募集できる店員さんに追加しておきますね。" + "\t" + "きっとあの人なら美味しいお菓子を作れるんじゃないかな。そんな顔してましたよ。"; break;
						}
					}else if ( k == 6 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "これなら、あの有名なコンクールで優勝できるんじゃないですか？" + "\t" + "案内のパンフレットをお渡しするので、検討してみてくださいね!!"; break;
							case 1: line2 = "そうだ!!あのコンクールに出てみたらどうです!?きっと<0>なら優勝できますよ!!"  + "\t" + "パンフレット置いておきますから見てみてください。出場されたら絶対応援しますからね!!"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", apdat_.GetShopName() );
								break; 
						}
					}else if ( k == 4 ) {
						switch (main.AppData.Random(2) ){
							case 0: line2 = "こんなに美味しいんだからもっと新規のお客さんを増やせばいいのに…" + "\t" + "経営計画を考えてきたので、ぜひ投資してみてくださいね!!"; break;
							case 1: line2 = "この美味しさはもっと世間に広めるべきだと思います!!"  + "\t" + "私なりに経営計画を練ってきたので、投資してみてはいかがでしょうか？"; break;
						}
					}else if ( k == 8 ) {
						switch (main.AppData.Random(2) ){
							case 0: 
								line2 = "今後も美味しいお菓子を作ってもらいたいので、耳寄りな情報をお教えします。" + "\t" + "ここだけの話ですがｼｮｯﾌﾟに<br><co=0066cc><0></co>できるｱｲﾃﾑが入荷されたみたいですよ。買ってみたらどうですか？"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
							case 1:
								line2 = "ステキなお菓子のお礼に、とっておきの話を教えてあげます。" + "\t" + "ショップに｢<co=0066cc><0>｣</co>が入荷されてましたよ。オフレコでお願いしますね。"; 
								line2 = StringUtil.Replace( LT(line2), "<0>", LT(ItemData.GetName(rewards[1])) );
								break;
						}
					}else {
						switch (main.AppData.Random(5) ){
							case 0: line2 = "ステキなお菓子が食べられるお礼にこちらも差し上げます。今後も頑張って下さい。"; break;
							case 1: line2 = "おいしかったお礼にこちらを差し上げますので、今後も素晴らしいケーキに期待しています。"; break;
							case 2: line2 = "家のキッチンからこちらが出てきましたので、満足したお礼にプレゼントいたします。"; break;
							case 3: line2 = "ちょうどポケットにこちらが入ってましたのであげます。今後も頑張って下さいね。"; break;
							case 4: line2 = "今後もステキなお菓子を作っていただくために、こちらをお役立て下さいませ。"; break;
						}
					}

					Push(SubForm.MakeTalkForm(human.id_, line));
					Push(SubForm.MakeTalkForm(human.id_, line2));

					//報酬が素材だった
					int o = 0;
					int[] rewards2 = new int[2];
					// Second lookup for the granted reward, with the same friend override as
					// above.
					rewards2 = GetRewardFromChara(human.id_, num);
					o = rewards2[0];
					if (human.CheckFriend()){	
						rewards2 = GetFriendRewardFromChara(human.id_, num);
						o = rewards2[0];
					}
					string tempStr = string.Empty;
					if (o == 1) {
						int mateId = rewards2[1];
						//素材を入手可能
						AddAvailMaterial(mateId);
						Push(SubForm.MakeGetNewMaterialForm(new Material(mateId)));
						HealMakePoint(1, "新材料GET 創作P １回復!!");
					}else if (o == 2) {
						int medal = rewards2[1];
						apdat_.AddMedal(medal);
						string newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + medal.ToString() );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 3) {
						int money = rewards2[1];
						string newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
						apdat_.AddThisMonthCustomerReward(money);
						Push(SubForm.MakeEventForm( newStr, money ));
					}else if (o == 4) {
						SetInvestAvailable_( rewards2[1] );
						tempStr = Invest.GetName(rewards2[1]);
						string newStr = "経営計画「<co=0066cc><0>」</co><br>を紹介してもらいました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 5) {
						AddAvailShelfKind( rewards2[1] );
						string newStr = "選べる棚の種類が<br>増えました";
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 6) {
						AddAvailConcour( rewards2[1] );
						tempStr = Concours.GetName(rewards2[1]);
						string newStr = "ｺﾝｸｰﾙ<co=0066cc>「<0>」</co>に<br>挑戦可能になりました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr)); 
					}else if (o == 7) {
						SetClerkAvailable( rewards2[1] );
						string newStr = "新しい店員を<br>雇えるようになりました";
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == 8) {
						AddItemStock(rewards2[1]);
						tempStr = ItemData.GetName(rewards2[1]);
						string newStr = "ｼｮｯﾌﾟに<co=0066cc>｢<0>｣</co>が<br>入荷されました";
						newStr = StringUtil.Replace( LT(newStr), "<0>", LT(tempStr) );
						Push(SubForm.MakeEventForm(newStr));
					}else if (o == -1) {
						int rnd;
						string newStr;
						switch (main.AppData.Random(2) ){
						case 0:
							// Same -1 amounts as level C: medals are Random(bound) * 2 + 10, and
							// money is (Random(bound) + 7) * 1000.
							rnd = main.AppData.Random(rewards2[1]) * 2 + 10;
							apdat_.AddMedal( rnd );
							newStr = "満足ﾒﾀﾞﾙを<co=0066cc><0>枚</co>もらいました";
							newStr = StringUtil.Replace( LT(newStr), "<0>", string.Empty + rnd.ToString() );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						case 1:
							int money = main.AppData.Random(rewards2[1]) + 7;
							money *= 1000;
							apdat_.AddMoney( money );
							newStr = "お金を<co=0066cc><0>Ｇ</co>もらいました";
							apdat_.AddThisMonthCustomerReward(money);
							newStr = StringUtil.Replace( LT(newStr), "<0>", main.AppData.CommaSeparate(money) );
							Push(SubForm.MakeEventForm( newStr ));
							break;
						}
					}
					// Ends the scan after the level D reward. When no level fires, the loop moves
					// on to the next human, and the call returns without any form only when no
					// customer qualifies.
					break;
				}
				//D end





			}

		}
	}

}
