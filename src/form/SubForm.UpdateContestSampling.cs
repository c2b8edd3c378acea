/*
 * Runs the per-frame update for several SubForm screens, picked by type_: the contest judging
 * scene (44), an idle screen (11), a material sort picker (12) and the contest entry menu (13);
 * any other type is handed to Update3. The judging scene uses frame_ as a timeline to drive three
 * judges, one clerk and two rivals. It then waits for concourTurbo_ to apply the win or loss
 * rewards, save counters and follow-up dialogs. Dialogs are stacked with Push, and the method
 * returns the Pop result when a screen closes; otherwise it returns true to keep the screen
 * running.
 */
using UnityEngine;

namespace form
{
	public partial class SubForm : MyFormBase, java.lang.JRunnable
	{
		public bool Update2()
		{
			if (type_ == 44)
			{
				// Wraps to 0 instead of overflowing, so the frame comparisons below stay
				// non-negative.
				frame_ = (frame_ + 1) % int.MaxValue;
				main.AppData.resCom_.seb[10].Frame();
				bool flag = false;
				if (GameForm.nowConcourId_ == 23)
				{
					flag = true;
				}
				// Picks the BGM index from the contest id: 23 and above use 6 (7 at level 3), 18
				// to 22 use 5, and 0 to 17 use 3. Once frame_ reaches 1050, ids from 23 up switch
				// to 5 on LastWin() and to 6 otherwise.
				int num = 0;
				if (GameForm.nowConcourId_ >= 23)
				{
					num = 6;
					if (GameForm.nowConcourLv_ == 3)
					{
						num = 7;
					}
					if (frame_ >= 1050)
					{
						if (LastWin())
						{
							num = 5;
						}
						else
						{
							num = 6;
						}
					}
				}
				else if (GameForm.nowConcourId_ >= 18)
				{
					num = 5;
				}
				else if (GameForm.nowConcourId_ >= 0)
				{
					num = 3;
				}
				// last_concour_bgm_stop works as a latch: value 1 plays sound effect 32 once and
				// advances to 2, and both values force the index to -1 on every later frame.
				if (last_concour_bgm_stop == 1)
				{
					num = -1;
					int bgm_ = 32;
					main.AppData.GetInstance().PlaySe(bgm_);
					last_concour_bgm_stop = 2;
				}
				if (last_concour_bgm_stop == 2)
				{
					num = -1;
				}
				// PlayBgm is called on every frame with the chosen index.
				main.AppData.GetInstance().PlayBgm(num);
				if (flag)
				{
					UpdateSmokeConc();
				}
				Judge_1.Update();
				Judge_2.Update();
				Judge_3.Update();
				Clerk_1.Update();
				Rival_1.Update();
				Rival_2.Update();
				// Timeline constants: num2 = 46 is the length of a judge's tasting window. Rounds
				// start at num3 = 100, num4 = 280 and num5 = 460, each 180 frames apart.
				int num2 = 46;
				int num3 = 100;
				int num4 = num3 + 3 * 60;
				int num5 = num4 + 3 * 60;
				// Each judge enters state 14 at the start of its window and frame_ is reset, so
				// its own animation restarts. Judge_2 and Judge_3 are staggered by 4 and 8 frames,
				// giving Judge_1 frames 100 to 146, Judge_2 104 to 150 and Judge_3 108 to 154.
				if (frame_ >= num3 && frame_ <= num3 + num2 && Judge_1.state_ != 14)
				{
					Judge_1.state_ = 14;
					Judge_1.frame_ = 0;
				}
				if (frame_ >= num3 + 4 && frame_ <= num3 + num2 + 4 && Judge_2.state_ != 14)
				{
					Judge_2.state_ = 14;
					Judge_2.frame_ = 0;
				}
				if (frame_ >= num3 + 8 && frame_ <= num3 + num2 + 8 && Judge_3.state_ != 14)
				{
					Judge_3.state_ = 14;
					Judge_3.frame_ = 0;
				}
				// When a window ends while the judge is still in state 14, the judge moves to
				// state 16 and gets a smile or bad reaction, depending on whether that judge's
				// first-rival score is at least 60. Judge_1 gets 90 - 46 = 44, Judge_2 48 and
				// Judge_3 52. The upper bound num4 keeps this step out of the second round.
				if (frame_ >= num3 + num2 && frame_ < num4 && Judge_1.state_ == 14)
				{
					Judge_1.state_ = 16;
					if (rival_1_com_a >= 60)
					{
						Judge_1.smilePrepare_ = 90 - num2;
					}
					else
					{
						Judge_1.badPrepare_ = 90 - num2;
					}
				}
				if (frame_ >= num3 + num2 + 4 && frame_ < num4 + 4 && Judge_2.state_ == 14)
				{
					Judge_2.state_ = 16;
					if (rival_1_com_b >= 60)
					{
						Judge_2.smilePrepare_ = 90 - num2 + 4;
					}
					else
					{
						Judge_2.badPrepare_ = 90 - num2 + 4;
					}
				}
				if (frame_ >= num3 + num2 + 8 && frame_ < num4 + 8 && Judge_3.state_ == 14)
				{
					Judge_3.state_ = 16;
					if (rival_1_com_c >= 60)
					{
						Judge_3.smilePrepare_ = 90 - num2 + 8;
					}
					else
					{
						Judge_3.badPrepare_ = 90 - num2 + 8;
					}
				}
				// The second round repeats the same pattern from frame 280, this time scored by
				// the rival_2_com_* values.
				if (frame_ >= num4 && frame_ <= num4 + num2 && Judge_1.state_ != 14)
				{
					Judge_1.state_ = 14;
					Judge_1.frame_ = 0;
				}
				if (frame_ >= num4 + 4 && frame_ <= num4 + num2 + 4 && Judge_2.state_ != 14)
				{
					Judge_2.state_ = 14;
					Judge_2.frame_ = 0;
				}
				if (frame_ >= num4 + 8 && frame_ <= num4 + num2 + 8 && Judge_3.state_ != 14)
				{
					Judge_3.state_ = 14;
					Judge_3.frame_ = 0;
				}
				if (frame_ >= num4 + num2 && frame_ < num5 && Judge_1.state_ == 14)
				{
					Judge_1.state_ = 16;
					if (rival_2_com_a >= 60)
					{
						Judge_1.smilePrepare_ = 90 - num2;
					}
					else
					{
						Judge_1.badPrepare_ = 90 - num2;
					}
				}
				if (frame_ >= num4 + num2 + 4 && frame_ < num5 + 4 && Judge_2.state_ == 14)
				{
					Judge_2.state_ = 16;
					if (rival_2_com_b >= 60)
					{
						Judge_2.smilePrepare_ = 90 - num2 + 4;
					}
					else
					{
						Judge_2.badPrepare_ = 90 - num2 + 4;
					}
				}
				if (frame_ >= num4 + num2 + 8 && frame_ < num5 + 8 && Judge_3.state_ == 14)
				{
					Judge_3.state_ = 16;
					if (rival_2_com_c >= 60)
					{
						Judge_3.smilePrepare_ = 90 - num2 + 8;
					}
					else
					{
						Judge_3.badPrepare_ = 90 - num2 + 8;
					}
				}
				// The final round scores comPoint_A to comPoint_C, and the judges go one at a time
				// rather than staggered. Judge_1 tastes from 460 to 506 and gets 47. Judge_2
				// tastes from 556 to 602 and gets 90 - 46 + 3 - 4 = 43. Judge_3 tastes from 652 to
				// 698 and gets 90 - 46 - 2 + 1 = 43.
				if (frame_ >= num5 && frame_ <= num5 + num2 && Judge_1.state_ != 14)
				{
					Judge_1.state_ = 14;
					Judge_1.frame_ = 0;
				}
				if (frame_ >= num5 + num2 && Judge_1.state_ == 14)
				{
					Judge_1.state_ = 16;
					if (comPoint_A >= 60)
					{
						Judge_1.smilePrepare_ = 90 - num2 + 3;
					}
					else
					{
						Judge_1.badPrepare_ = 90 - num2 + 3;
					}
				}
				if (frame_ >= num5 + num2 + 50 && frame_ <= num5 + num2 * 2 + 50 && Judge_2.state_ != 14)
				{
					Judge_2.state_ = 14;
					Judge_2.frame_ = 0;
				}
				if (frame_ >= num5 + num2 * 2 + 50 && Judge_2.state_ == 14)
				{
					Judge_2.state_ = 16;
					if (comPoint_B >= 60)
					{
						Judge_2.smilePrepare_ = 90 - num2 + 3 - 4;
					}
					else
					{
						Judge_2.badPrepare_ = 90 - num2 + 3 - 4;
					}
				}
				if (frame_ >= num5 + num2 * 2 + 100 && frame_ <= num5 + num2 * 3 + 100 && Judge_3.state_ != 14)
				{
					Judge_3.state_ = 14;
					Judge_3.frame_ = 0;
				}
				if (frame_ >= num5 + num2 * 3 + 100 && Judge_3.state_ == 14)
				{
					Judge_3.state_ = 16;
					if (comPoint_C >= 60)
					{
						Judge_3.smilePrepare_ = 90 - num2 - 2 + 1;
					}
					else
					{
						Judge_3.badPrepare_ = 90 - num2 - 2 + 1;
					}
				}
				// Results are applied only once frame_ is at least 1150 and concourTurbo_ is set.
				// Before frame 1150, concourTurbo_ fast-forwards the scene instead. If frame_ is
				// past 1150 without concourTurbo_, the scene just keeps animating.
				if (frame_ >= 1150 || concourTurbo_)
				{
					if (frame_ < 1150)
					{
						// With the regular increment this makes three frames per tick, and the
						// judges get two extra updates so their animations keep pace with the
						// timeline.
						frame_ += 2;
						for (int i = 0; i < 2; i++)
						{
							Judge_1.Update();
							Judge_2.Update();
							Judge_3.Update();
						}
					}
					else if (concourTurbo_)
					{
						// winnerIs_ equal to 3 takes the win branch; every other value counts as a
						// loss.
						if (winnerIs_ == 3)
						{
							data.Concours concours = new data.Concours(GameForm.nowConcourId_, GameForm.nowConcourLv_);
							int[] array = concours.WinReward();
							// WinReward returns a kind and a value: kind 1 grants the material
							// with that id, and kind 3 is prize money that is shown
							// comma-separated and added to this month's contest earnings. Other
							// kinds push nothing here.
							switch (array[0])
							{
							case 1:
								Push(MakeGetNewMaterialForm(new data.Material(array[1])));
								break;
							case 3:
							{
								string text = LT("コンクールに優勝しました！<br>賞金 <0><1>を獲得！", "<co=0066cc>" + main.AppData.CommaSeparate(array[1]) + "</co>\t" + apdat_.GetCurrncy());
								Push(MakeEventForm(text, array[1]));
								apdat_.AddThisMonthConcourReward(array[1]);
								break;
							}
							}
							string rewStringAndExe = concours.GetRewStringAndExe();
							Push(MakeEventForm(rewStringAndExe));
							if (concours.GetVariousReward()[0] == 4)
							{
								Push(MakeGetConcourTresureResultForm(concours.GetRewardItemMatome()));
							}
							// An extra reward of kind 3 introduces a character whose id is in slot
							// 1; ids without a case get no introduction.
							if (concours.GetVariousReward()[0] == 3)
							{
								switch (concours.GetVariousReward()[1])
								{
								case 43:
									Push(MakeTalkForm(43, "はじめまして。今日から拙者が考案した、お菓子を限界まで食べないといけない厳しい修業をしようと思います…\tるんるん。"));
									break;
								case 54:
									Push(MakeTalkForm(54, "はじめまして。<br>最近お菓子も量より質を求めるようになり、今ではホールケーキ４個が限界です。\t大人になった証拠かな？これから利用させてもらいます。"));
									break;
								case 67:
									Push(MakeTalkForm(67, "はじめまして。<br>森で動物たちと仲良く暮らしていたのですが、温暖化の影響等により町に来ました。\tそこの奥にある、すこやか荘というアパートに住んでますので良かったらダウンロードして遊んで下さいネ。"));
									break;
								case 68:
									Push(MakeTalkForm(68, "どうもこんにちは。<br>わたしはとあるおもちゃ会社のマスコットをしているロボットです。\t家賃が値上げされるので今日はこのあたりでアルバイトをしてるのですが…甘いものが食べたくなりました。\t体はさびても心はいつまでもフレッシュでいたいな、と思う今日この頃で…す、、、"));
									break;
								case 69:
									Push(MakeTalkForm(69, "どうもこんにちは。<br>最近普通のバナナでは満たされない体になってしまい、頭に乗せたりして楽しんでいます。\tそこでバナナ農園の経営をひらめいたのですが、どうもやる気が起きなくてこまってます!!<br>このお店で糖分補給だ!!"));
									break;
								case 70:
									Push(MakeTalkForm(70, "どうもこんにちは。こちらの味を家で再現してほしいと知人にお願いしたのですが、\tお話にならずビンタしておきました。これからプロの味を楽しもうと思います。どすこい。"));
									break;
								case 71:
									Push(MakeTalkForm(71, "どうもこんにちは。<br>毎度お世話になっております。\tお陰様で私のお店も大きくなりました。余裕ができましたのでそちらに買い物に行こうと思います。"));
									break;
								case 72:
									Push(MakeTalkForm(72, "こんにちは。密かに宇宙征服を狙っていたのですがこちらのお菓子を食べた途端にどうでもよくなりました。\tじっくりと時間をかけて全お菓子を征服しにいこうと思います。皿・・・じゃなくて首を洗って待っていなさい。"));
									break;
								case 73:
									Push(MakeTalkForm(73, "どうもこんにちは。ｺﾝｸｰﾙではうちの父が失礼しました。\tもっと失礼したいと言っていたのでここのお菓子をいっぱい買って黙らせようと思います。"));
									break;
								}
							}
							((data.Sweets)GameForm.allRecipe_.ElementAt(GameForm.concour_sweets.recipeId_)).haveOrder_ = 2;
							for (int j = 0; j < 7; j++)
							{
								if (((data.Shelf)GameForm.shelf_.ElementAt(j)).goods_.recipeId_ == GameForm.concour_sweets.recipeId_)
								{
									((data.Shelf)GameForm.shelf_.ElementAt(j)).goods_.haveOrder_ = 2;
									break;
								}
							}
							Push(MakeTalkForm(main.AppData.GetInstance().save_.strs[0] + LT("がｺﾝｸｰﾙに優勝したことで、お客さんが押し寄せそうです!!")));
							GameForm.sale_concour_ = 800;
							// Counts another win for this contest id.
							GameForm.availConcours_[GameForm.nowConcourId_]++;
							if (concours.lv_ == 1 && concours.id_ == 18)
							{
								GameForm.delay_time_list[11] = 120;
							}
							if (concours.lv_ == 1 && concours.id_ == 19)
							{
								GameForm.delay_time_list[11] = 120;
							}
							if (concours.lv_ == 1 && concours.id_ == 16)
							{
								apdat_.save_.ints[40] = 1;
							}
							if (concours.lv_ == 3 && concours.id_ == 17)
							{
								apdat_.save_.ints[97] = 1;
							}
							// Only these twenty id and level pairs also raise the creation point
							// limit.
							if ((concours.lv_ == 2 && concours.id_ == 1) || (concours.lv_ == 2 && concours.id_ == 4) || (concours.lv_ == 1 && concours.id_ == 3) || (concours.lv_ == 2 && concours.id_ == 6) || (concours.lv_ == 1 && concours.id_ == 9) || (concours.lv_ == 2 && concours.id_ == 8) || (concours.lv_ == 3 && concours.id_ == 7) || (concours.lv_ == 3 && concours.id_ == 8) || (concours.lv_ == 3 && concours.id_ == 9) || (concours.lv_ == 3 && concours.id_ == 10) || (concours.lv_ == 3 && concours.id_ == 11) || (concours.lv_ == 1 && concours.id_ == 13) || (concours.lv_ == 3 && concours.id_ == 14) || (concours.lv_ == 3 && concours.id_ == 15) || (concours.lv_ == 2 && concours.id_ == 16) || (concours.lv_ == 3 && concours.id_ == 17) || (concours.lv_ == 1 && concours.id_ == 19) || (concours.lv_ == 3 && concours.id_ == 18) || (concours.lv_ == 3 && concours.id_ == 19) || (concours.lv_ == 1 && concours.id_ == 21))
							{
								Push(MakeEventForm("副賞で創作ﾎﾟｲﾝﾄ限界ｱｯﾌﾟ<br>をもらいました!!"));
								GameForm.AddHaveMakeMaxUp();
							}
							GameForm.delay_time_list[0] = 100;
							// save_.ints[42] is only incremented here, on a win. Its values 6 and
							// 20 unlock clerks 4 and 11, and 7 and 51 set two further delay
							// timers.
							apdat_.save_.ints[42]++;
							if (apdat_.save_.ints[42] == 6)
							{
								GameForm.SetClerkAvailable(4);
							}
							else if (apdat_.save_.ints[42] == 20)
							{
								GameForm.SetClerkAvailable(11);
							}
							if (apdat_.save_.ints[42] == 7)
							{
								GameForm.delay_time_list[7] = 100;
							}
							if (apdat_.save_.ints[42] == 51)
							{
								GameForm.delay_time_list[8] = 100;
							}
						}
						else
						{
							Push(MakeKanasiiEventForm("惜しくも敗退しました…<br>他の商品で挑戦しましょう!!"));
							// A loss always grants 2 medals.
							int num6 = 2;
							GameForm.delay_time_list[1] = 100;
							Push(MakeTalkForm("あと一歩のところでしたが、参加賞として満足ﾒﾀﾞﾙを2枚もらいました!!"));
							apdat_.AddMedal(num6);
							// flag_list[56] makes this hint show at most once, and only when the
							// three org points add up to 100 or less.
							if (!GameForm.flag_list[56])
							{
								int num7 = orgPoint_A + orgPoint_B + orgPoint_C;
								if (num7 <= 100)
								{
									Push(MakeTalkForm("独創性を高めた商品を作るといいかもしれませんね。すごく甘くしたりするといいみたいですよ。"));
									GameForm.flag_list[56] = true;
								}
							}
							// save_.ints[59] counts losses: at 3 it shows a tutorial and grants 10
							// extra medals, and at 10 and 15 it shows tips.
							apdat_.save_.ints[59]++;
							if (apdat_.save_.ints[59] == 3)
							{
								Push(MakeTalkForm("ｺﾝｸｰﾙでなかなか勝てないようですね…。満足ﾒﾀﾞﾙを使って食材のﾚﾍﾞﾙを上げるのも良いかもしれません。"));
								Push(MakeTalkForm("良い食材で作ったお菓子ほど評価も高く、コンクールの入賞も間違いありません!!"));
								Push(MakeTalkForm("ﾒﾆｭｰ<co=0066cc>｢お菓子｣</co>から<co=0066cc>｢食材情報｣</co>で好きなお菓子のﾚﾍﾞﾙを上げる事ができます。"));
								Push(MakeTalkForm("今回は特別に私の満足ﾒﾀﾞﾙを10枚あげちゃいますので、強化してちょんまげ!!"));
								apdat_.AddMedal(10);
							}
							if (apdat_.save_.ints[59] == 10)
							{
								Push(MakeTalkForm("コンクールに勝てなくなってきましたね…ここでマル得ちよコラムコーナーです!!\tメインの食材ごとに高カロリーになるまでの上限が決まっています。\tしかし、なんとその<co=0066cc>メイン食材のレベルを上げる</co>と許容カロリーが増えるようです。\t何度作っても高カロリーになってしまう場合は、メインのお菓子のﾚﾍﾞﾙをどんどん上げてみると良さそうですね。"));
							}
							if (apdat_.save_.ints[59] == 15)
							{
								Push(MakeTalkForm("コンクールに勝てなくなってきましたね…ここで第２回マル得ちよコラムコーナーです!!<br>今回で最終回です。\t独創性ポイントがなかなか上がらない場合は<co=0066cc>産地スキル</co>を意識してみましょう。\t産地を変更すると創作時に<co=0066cc>スキル効果</co>が発揮され食感や甘さが変り、コンクールに勝ちやすくなります!!\tゲーム序盤の産地でもレベルを上げると役立つスキルが発見されることもありそうですね。"));
							}
						}
						// Both outcomes reset the contest entry and request an autosave before the
						// scene closes.
						InitConcourSweets();
						GameForm.SetAutoSave();
						return Pop();
					}
				}
				// After frame 1050 the clerk and rivals switch to state 15. For contest 23 with no
				// LastWin() they switch to 16 instead and the judges keep their current state. In
				// every other case the judges switch to 15.
				if (frame_ > 1050)
				{
					Clerk_1.state_ = 15;
					Rival_1.state_ = 15;
					Rival_2.state_ = 15;
					if (GameForm.nowConcourId_ == 23)
					{
						if (!LastWin())
						{
							Clerk_1.state_ = 16;
							Rival_1.state_ = 16;
							Rival_2.state_ = 16;
						}
						else
						{
							Judge_1.state_ = 15;
							Judge_2.state_ = 15;
							Judge_3.state_ = 15;
						}
					}
					else if (GameForm.nowConcourId_ == 22)
					{
						Judge_1.state_ = 15;
						Judge_2.state_ = 15;
						Judge_3.state_ = 15;
					}
					else
					{
						Judge_1.state_ = 15;
						Judge_2.state_ = 15;
						Judge_3.state_ = 15;
					}
				}
				apdat_.IsPushSoftLabel(3);
				return true;
			}
			if (type_ == 11)
			{
				return true;
			}
			if (type_ == 12)
			{
				frame_++;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				// Pulses on masks 524288 and 131072 step sortSelectNow_ up or down, with no bounds
				// check here. Mask 1048576 applies the chosen sort and closes the picker.
				if (canvas_.CheckKeyPulse(524288))
				{
					sortSelectNow_++;
				}
				if (canvas_.CheckKeyPulse(131072))
				{
					sortSelectNow_--;
				}
				if (canvas_.CheckKeyPulse(1048576))
				{
					GameForm.SortMaterial(sortSelectNow_);
					return Pop();
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				return true;
			}
			if (type_ == 13)
			{
				// returnNow_ is a one-shot request to close the menu and is cleared before the
				// Pop.
				if (returnNow_)
				{
					returnNow_ = false;
					return Pop();
				}
				// With no contests available, the menu closes first and the notice is pushed
				// afterwards, and the Push result is returned.
				if (GameForm.GetAvailableConcoursAmount() <= 0)
				{
					Pop();
					return Push(MakeTalkForm("現在参加できるコンクールがありません…"));
				}
				if (GameForm.flag_list[51])
				{
					Push(MakeTalkForm("既に応募したｺﾝｸｰﾙがあるので、開催まで待ちましょう。"));
					return Pop();
				}
				data.Sweets sweets = new data.Sweets();
				sweets = ((data.Shelf)GameForm.shelf_.ElementAt(contestOkashiSelectNow_)).goods_;
				// contestTalkFlag_ limits the greeting to once per menu visit. flag_list[16]
				// decides whether the greeting is the first-time explanation or the short prompt.
				if (contestTalkFlag_)
				{
					if (!GameForm.flag_list[16])
					{
						Push(MakeTalkForm("ここからお店自慢の一品を持ち込み、コンクールに参加することができます。\tみごと優勝できれば、ステキな賞品をゲットできるみたいですよ。"));
						contestTalkFlag_ = false;
						GameForm.flag_list[16] = true;
					}
					else
					{
						Push(MakeTalkForm("どのコンクールに挑戦しますか？"));
						contestTalkFlag_ = false;
					}
				}
				if (dialog_ != null)
				{
					dialog_ = null;
				}
				frame_ = (frame_ + 1) % int.MaxValue;
				textLay_.Frame();
				main.AppData.resCom_.seb[10].Frame();
				// Confirming works only for levels up to 3. The entry fee is halved with integer
				// division while weekly bonus 0 is active, so 1501 becomes 750. Money is only
				// checked here; it is not deducted.
				if (canvas_.CheckKeyPulse(1048576) && GameForm.nowConcourLv_ <= 3)
				{
					int expense = data.Concours.GetExpense(GameForm.nowConcourId_, GameForm.nowConcourLv_);
					if (main.AppData.WeeklyBonusNow(0))
					{
						expense /= 2;
					}
					if (apdat_.GetNowMoney() < expense)
					{
						Push(MakeTalkForm("お金が足りません"));
						if (GameForm.nowConcourId_ == 23)
						{
							Push(MakeTalkForm(125, "グハハハハ、ちゃんとお金を稼ぎましょう。それまで待っていますよ。"));
						}
					}
					else
					{
						// The contest info talk is pushed before the sweets selection form.
						string concourInfo = GetConcourInfo(GameForm.nowConcourId_);
						Push(MakeTalkForm(concourInfo));
						Push(MakeSelectConcoursOkashiForm());
					}
				}
				// Paging wraps around: with 4 contests, moving left from page 0 goes to 3 and
				// moving right from 3 goes to 0.
				int availableConcoursAmount = GameForm.GetAvailableConcoursAmount();
				if (canvas_.CheckKeyRepeat(65536))
				{
					page_--;
					if (page_ < 0)
					{
						page_ = availableConcoursAmount - 1;
					}
				}
				if (canvas_.CheckKeyRepeat(262144))
				{
					page_++;
					if (page_ >= availableConcoursAmount)
					{
						page_ = 0;
					}
				}
				if (apdat_.IsPushSoftLabel(3))
				{
					return Pop();
				}
				return true;
			}
			// Any type not handled above is updated by Update3, and the screen stays open.
			Update3();
			return true;
		}
	}
}
