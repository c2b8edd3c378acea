/*
 * Builds, lays out and draws a layered sweet held in haveMaterial_, whose order is stacking order.
 * AddMaterial appends copies of template materials at the end, AdjustSweetsGround sets each
 * entry's groundNow_ from the heights of the entries before it, and three drawing methods paint
 * the stack in depth layers under their own origin and clip. Update is the per-frame step: it runs
 * the collapse countdown, copies sauces onto lower entries and adds each new material's parameters
 * to the totals once. It then lays the stack out again, judges combos on the top entry, recomputes
 * derived stats and ages combo popups. UpdateWithoutEffect runs the same layout and stat pass
 * without collapse, parameter totals, combos or popups.
 */
using System;
using data;
using bririlin.unity.ui;
using bririlin.common.cfg;
using java.util;

namespace data
{


public partial class Sweets {

	// お菓子のデータをチェックし、お菓子の絵を作る  在庫表示
	public void DrawOkashiKyoukaPoint (Graphics g, int drawZureX, int drawZureY) {
		// Draws the stack in layers for the stock view, so each later pass paints over the earlier
		// ones: depth 2 first, then depth 1 (plus the big-circle decorations when a toy is
		// present), then depth 0, then the front part of each existing big-circle decoration, and
		// depth 3 last. The caller's origin is saved here and put back at the end.
		int bkOriginX, bkOriginY;

		bkOriginX = g.GetOriginX ();
		bkOriginY = g.GetOriginY ();
		// The origin follows the caller's offsets; for example drawZureX 0 and drawZureY 10 give
		// (3, -126), since 63 + 10 - 199 = -126.
		g.SetOrigin (3 + drawZureX, 63 + drawZureY - 199);
		g.SetClip (7f, 100f, 108f, 71f);

		// omochaOn becomes true when any entry has id 35, 49, 44, 51 or COMBO_DECOSIRO; only then
		// does the depth-1 pass go through the reordered index table below.
		bool omochaOn = false;
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			if (((Material)haveMaterial_.ElementAt (i)).id_ == 35 || ((Material)haveMaterial_.ElementAt (i)).id_ == 
				COMBO_DECOSIRO || ((Material)haveMaterial_.ElementAt (i)).id_ == 49 || ((Material)haveMaterial_.ElementAt (i)
				).id_ == 35 || ((Material)haveMaterial_.ElementAt (i)).id_ == 44 || ((Material)haveMaterial_.ElementAt (i)).id_ == 51
				) {
				omochaOn = true;
			}
		}
		// Depth-2 entries go first, so every later pass draws over them.
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 2 && m.exist_) {
				m.Draw (g);
			}
		}
		if (omochaOn == true) {
			// vec holds one row per entry: column 0 is the entry's index in haveMaterial_ and
			// column 1 its id, so rows can be reordered without touching the list itself.
			int[,] vec = new int[haveMaterial_.Size (),2];
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (i));
				vec [i,0] = i;
				vec [i,1] = m.id_;
			}
			// バブリングソート　これでデコシロ類を手前に持ってくる
			for (int i = 2; i < haveMaterial_.Size () - 1; i++) {
				// Slots 0 and 1 never move, since i starts at 2. For each later pair i < j, the
				// rows swap when slot i is not a big-circle decoration and slot j is, or otherwise
				// when slot i holds a later original index than slot j. With fewer than four
				// entries no pair is visited and no swap happens.
				for (int j = i + 1; j < haveMaterial_.Size (); j++) {
					if (!CheckBigCircleDeco (vec [i,1]) && CheckBigCircleDeco (vec [j,1])) {
						int[,] tmp = new int[1,2];
						tmp[0,0] = vec [i,0];
						tmp[0,1] = vec [i,1];
						vec[i,0] = vec[j,0];
						vec[i,1] = vec[j,1];
						vec[j,0] = tmp[0,0];
						vec[j,1] = tmp[0,1];
					} else {
						if (vec[i,0] > vec[j,0]) {
							int[,] tmp = new int[1,2];
							tmp[0,0] = vec [i,0];
							tmp[0,1] = vec [i,1];
							vec[i,0] = vec[j,0];
							vec[i,1] = vec[j,1];
							vec[j,0] = tmp[0,0];
							vec[j,1] = tmp[0,1];
						}
					}
				}
			}

			
			// 1段目を描く
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				// Depth-1 entries are drawn only if they exist. In this path a big-circle
				// decoration of any other depth is drawn whatever its exist_ flag, in the order of
				// the reordered table.
				Material m = ((Material)haveMaterial_.ElementAt (vec[i,0]));
				if (m.imgDepth_ == 1) {
					if (m.exist_) {
						m.Draw (g);
					}
				} else {
					if (CheckBigCircleDeco (vec[i,1])) {
						m.Draw (g);
					}
				}
			}
		} else {
			// 1段目を描く
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				// Without a toy, the depth-1 pass keeps list order and draws only existing depth-1
				// entries.
				Material m = ((Material)haveMaterial_.ElementAt (i));
				if (m.imgDepth_ == 1 && m.exist_) {
					m.Draw (g);
				}
			}
		}
		// 台を描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			// Depth 0 is drawn after either depth-1 path, so it covers them.
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 0 && m.exist_) {
				m.Draw (g);
			}
		}
		// 手前のデコ＆シロップ＆ホイップ描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			// Big-circle decorations get a second, front-facing draw after the base layer, which
			// puts that part over it.
			if (CheckBigCircleDeco (m.id_)) {
				if (m.exist_) {
					m.DrawFront (g);
				}
			}
		}
		// 手前のオモチャを描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			// Depth 3 is the last pass and ends up on top of everything.
			if (m.imgDepth_ == 3 && m.exist_) {
				m.Draw (g);
			}
		}
		// Only the origin is put back; ClearClip leaves no clip at all, so a caller that had its
		// own clip must set it again.
		g.SetOrigin (bkOriginX, bkOriginY);
		g.ClearClip ();
	}
	
	// お菓子のデータをチェックし、お菓子の絵を作る 詳細画面
	public void DrawOkashiDetailCustomerLike (Graphics g, int x, int y) {
		// Same layered drawing as DrawOkashiKyoukaPoint, for the detail screen. The origin is set
		// straight to (x, y), and two DrawSeb calls at x and x - 8 are made before any layer is
		// drawn.
		int bkOriginX, bkOriginY;

		bkOriginX = g.GetOriginX ();
		bkOriginY = g.GetOriginY ();
		g.SetOrigin (x, y);
		g.SetClip (11f, 103f, 101f, 60f);

		main.AppData.resCom_.DrawSeb (g, x, 103, 72);
		main.AppData.resCom_.DrawSeb (g, x - 8, 103, 72);
		// The toy check, reordering and layer passes below match DrawOkashiKyoukaPoint step for
		// step, so a change to the layer order in one of the three drawing methods has to be
		// repeated in the others to keep the screens alike.
		bool omochaOn = false;
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			if (((Material)haveMaterial_.ElementAt (i)).id_ == 35 || ((Material)haveMaterial_.ElementAt (i)).id_ == 
				COMBO_DECOSIRO || ((Material)haveMaterial_.ElementAt (i)).id_ == 49 || ((Material)haveMaterial_.ElementAt (i)
				).id_ == 35 || ((Material)haveMaterial_.ElementAt (i)).id_ == 44 || ((Material)haveMaterial_.ElementAt (i)).id_ == 51
				) {
				omochaOn = true;
			}
		}
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 2 && m.exist_) {
				m.Draw (g);
			}
		}
		if (omochaOn == true) {
			int[,] vec = new int[haveMaterial_.Size (),2];
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (i));
				vec [i,0] = i;
				vec [i,1] = m.id_;
			}
			// バブリングソート　これでデコシロ類を手前に持ってくる
			for (int i = 2; i < haveMaterial_.Size () - 1; i++) {
				for (int j = i + 1; j < haveMaterial_.Size (); j++) {
					if (!CheckBigCircleDeco (vec [i,1]) && CheckBigCircleDeco (vec [j,1])) {
						int[,] tmp = new int[1,2];
						tmp[0,0] = vec [i,0];
						tmp[0,1] = vec [i,1];
						vec[i,0] = vec[j,0];
						vec[i,1] = vec[j,1];
						vec[j,0] = tmp[0,0];
						vec[j,1] = tmp[0,1];
					} else {
						if (vec[i,0] > vec[j,0]) {
							int[,] tmp = new int[1,2];
							tmp[0,0] = vec [i,0];
							tmp[0,1] = vec [i,1];
							vec[i,0] = vec[j,0];
							vec[i,1] = vec[j,1];
							vec[j,0] = tmp[0,0];
							vec[j,1] = tmp[0,1];
						}
					}
				}
			}

			
			// 1段目を描く
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (vec[i,0]));
				if (m.imgDepth_ == 1) {
					if (m.exist_) {
						m.Draw (g);
					}
				} else {
					if (CheckBigCircleDeco (vec[i,1])) {
						m.Draw (g);
					}
				}
			}
		} else {
			// 1段目を描く
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (i));
				if (m.imgDepth_ == 1 && m.exist_) {
					m.Draw (g);
				}
			}
		}
		// 台を描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 0 && m.exist_) {
				m.Draw (g);
			}
		}
		// 手前のデコ＆シロップ＆ホイップ描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (CheckBigCircleDeco (m.id_)) {
				if (m.exist_) {
					m.DrawFront (g);
				}
			}
		}
		// 手前のオモチャを描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 3 && m.exist_) {
				m.Draw (g);
			}
		}
		g.SetOrigin (bkOriginX, bkOriginY);
		g.ClearClip ();
	}

	// お菓子のデータをチェックし、お菓子の絵を作る 棚　スペシャルユーザー用
	public void DrawOkashiShelfInfo (Graphics g, int offY) {
		// Same layered drawing, for the shelf view. The origin is (9, 22 + offY), since 64 - 42 =
		// 22, so only the vertical position follows the caller.
		int bkOriginX, bkOriginY;
		
		bkOriginX = g.GetOriginX ();
		bkOriginY = g.GetOriginY ();
		g.SetOrigin (9, 64 - 42 + offY);
		g.SetClip (15f, 109f, 92f, 62f);
		
		bool omochaOn = false;
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			if (((Material)haveMaterial_.ElementAt (i)).id_ == 35 || ((Material)haveMaterial_.ElementAt (i)).id_ == 
				COMBO_DECOSIRO || ((Material)haveMaterial_.ElementAt (i)).id_ == 49 || ((Material)haveMaterial_.ElementAt (i)
				).id_ == 35 || ((Material)haveMaterial_.ElementAt (i)).id_ == 44 || ((Material)haveMaterial_.ElementAt (i)).id_ == 51
				) {
				omochaOn = true;
			}
		}
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 2 && m.exist_) {
				m.Draw (g);
			}
		}
		if (omochaOn == true) {
			int[,] vec = new int[haveMaterial_.Size (),2];
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (i));
				vec [i,0] = i;
				vec [i,1] = m.id_;
			}
			// バブリングソート　これでデコシロ類を手前に持ってくる
			for (int i = 2; i < haveMaterial_.Size () - 1; i++) {
				for (int j = i + 1; j < haveMaterial_.Size (); j++) {
					if (!CheckBigCircleDeco (vec [i,1]) && CheckBigCircleDeco (vec [j,1])) {
						int[,] tmp = new int[1,2];
						tmp[0,0] = vec [i,0];
						tmp[0,1] = vec [i,1];
						vec[i,0] = vec[j,0];
						vec[i,1] = vec[j,1];
						vec[j,0] = tmp[0,0];
						vec[j,1] = tmp[0,1];
					} else {
						if (vec[i,0] > vec[j,0]) {
							int[,] tmp = new int[1,2];
							tmp[0,0] = vec [i,0];
							tmp[0,1] = vec [i,1];
							vec[i,0] = vec[j,0];
							vec[i,1] = vec[j,1];
							vec[j,0] = tmp[0,0];
							vec[j,1] = tmp[0,1];
						}
					}
				}
			}
			
			
			// 1段目を描く
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (vec[i,0]));
				if (m.imgDepth_ == 1) {
					if (m.exist_) {
						m.Draw (g);
					}
				} else {
					if (CheckBigCircleDeco (vec[i,1])) {
						m.Draw (g);
					}
				}
			}
		} else {
			// 1段目を描く
			for (int i = 0; i < haveMaterial_.Size (); i++) {
				Material m = ((Material)haveMaterial_.ElementAt (i));
				if (m.imgDepth_ == 1 && m.exist_) {
					m.Draw (g);
				}
			}
		}
		// 台を描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 0 && m.exist_) {
				m.Draw (g);
			}
		}
		// 手前のデコ＆シロップ＆ホイップ描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (CheckBigCircleDeco (m.id_)) {
				if (m.exist_) {
					m.DrawFront (g);
				}
			}
		}
		// 手前のオモチャを描く
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			Material m = ((Material)haveMaterial_.ElementAt (i));
			if (m.imgDepth_ == 3 && m.exist_) {
				m.Draw (g);
			}
		}
		g.SetOrigin (bkOriginX, bkOriginY);
		g.ClearClip ();
	}
	/// <summary>
	/// Per-frame step, run in this order: collapse, per-material update, layout, combo evaluation
	/// on the top entry, stat recomputation, then popup aging.
	/// </summary>
	public void Update() {
		// When both the debug config flag and GameForm.enableSweetsUpdate_ are set, the whole
		// frame is skipped and the sweet stays frozen.
		if (form.GameForm.enableSweetsUpdate_ && bririlin.common.cfg.Config.DEBUG) {
			return;
		}
		
		// Combo selection on the making form is blocked while any combo popup is alive, and
		// released once the popup list is empty.
		if (this.NowComboNothing () == false) {
			form.MakingForm.sweetsComboCantSelect_ = true;
		} else {
			form.MakingForm.sweetsComboCantSelect_ = false;
		}
		// お菓子の崩壊処理
		if (this.CheckOverHeight ()) {
			// OverHeight_ counts down by one each frame that CheckOverHeight holds. When
			// huttobiflag_ is set, every entry gets random velocities and a direction, and defVx_
			// and defVy_ keep copies of that launch velocity. The counter is then reloaded to
			// OVER_HEIGHT_FRAME and the flag cleared, so the launch happens once.
			OverHeight_--;
			if (this.huttobiflag_ == true) {
				for (int i = 0; i < this.haveMaterial_.Size (); i++) {
					// Material.huttobiNow_ is shared by all materials, not set per entry; with an
					// empty list it is left untouched.
					Material.huttobiNow_ = true;
					((Material)this.haveMaterial_.ElementAt (i)).vx_ = ((int)main.AppData.Random(3) + 1);
					((Material)this.haveMaterial_.ElementAt (i)).vy_ = ((int)main.AppData.Random(2) - 3);
					((Material)this.haveMaterial_.ElementAt (i)).defVx_ = ((Material)this.haveMaterial_.ElementAt (i)).vx_
						;
					((Material)this.haveMaterial_.ElementAt (i)).defVy_ = ((Material)this.haveMaterial_.ElementAt (i)).vy_
						;
					((Material)this.haveMaterial_.ElementAt (i)).dir_ = ((int)main.AppData.Random(2));
				}
				this.huttobiflag_ = false;
				this.OverHeight_ = this.OVER_HEIGHT_FRAME;
			}
		}
		// The reset fires on the frame the counter reads 1, whether or not the stack is still too
		// high. With OVER_HEIGHT_FRAME at 3, the launch frame sets 3, the next frames give 2 and
		// then 1, and that frame resets the sweet. If CheckOverHeight stops holding, the count
		// freezes.
		if (this.OverHeight_ == 1) {
			this.OverHeight_ = 0;
		    this.ResetSweets ();
		}
		//sweetsの更新処理----------------------------
		//materialの更新処理	
		for (int i = 0; i < this.haveMaterial_.Size (); i++) {
			Material m = (Material)this.haveMaterial_.ElementAt (i);
		
			// ソースのコピーを行う
			if (m.type_ == 1 && m.emitEffect_ == true) {
				// ソースは一度消えたら戻らないので生クリームよりも上に有るかどうかチェックは
				// 現在床にある物のソースの有無だけ行う
				for (int j = i - 1; j >= 0; j--) {
					// A sauce entry (type 1 that has emitted its effect) hands its sauce_ to the
					// nearest entry below it that qualifies. That entry is either genre 4, or an
					// existing entry that is not a big-circle decoration and whose depth is
					// neither 2 nor 3. Entries in between are passed over, and if none qualifies,
					// no entry receives the sauce.
					if (((Material)this.haveMaterial_.ElementAt (j)).genre_ == 4) {
						((Material)this.haveMaterial_.ElementAt (j)).sauce_ = m.sauce_;
						break;
					} else {
						if (CheckBigCircleDeco (((Material)this.haveMaterial_.ElementAt (j)).id_) != true) {
							if (((Material)this.haveMaterial_.ElementAt (j)).exist_ == true) {
								if (((Material)this.haveMaterial_.ElementAt (j)).imgDepth_ != 2 && ((Material)this.haveMaterial_.
									ElementAt (j)).imgDepth_ != 3) {
									((Material)this.haveMaterial_.ElementAt (j)).sauce_ = m.sauce_;
									break;
								}
							}
						}
					}
				}
				// ソースは乗ったら消える
				((Material)this.haveMaterial_.ElementAt (i)).exist_ = false;
			}
			
			//Materialの更新処理
			// パラメーターの計算も行っている
			if (m.havePara_ == true) {
				// A new entry's appearance, taste, flavor and food cost are added to the sweet's
				// totals, with the food cost first increased by RoundNum of itself. Clearing
				// havePara_ stops later frames from adding them again.
				appearance_ += m.appearance_;
				taste_ += m.taste_;
				flavor_ += m.flavor_;
				int foodCost = m.foodCost_;
				foodCost += main.AppData.RoundNum (foodCost);
				foodCost_ += foodCost;
				m.havePara_ = false;
			}
			// The entry's own Update runs after its sauce handling, so a consumed sauce already
			// has exist_ cleared when it updates.
			m.Update ();					
		}
		// Layout is redone after every entry has moved, so groundNow_ reflects this frame's stack.
		AdjustSweetsGround ();
		// 果物のソースがのったらパネル判定が行われる
		if (haveMaterial_.Size() >= 2) {
			Material m = (Material)haveMaterial_.ElementAt(haveMaterial_.Size() -1);
			if (m.emitEffect_ == true) {
				// Ids 31, 32, 33 and 76 switch combo totals off instead of computing a combo.
				if (m.id_ == 31 || m.id_ == 32 || m.id_ == 33 || m.id_ == 76) {
					culcComboAll_ = false;
				} else {
					// daburuChecker counts the combo kinds that fired, meaning every slot of
					// NowComboKindAll_ that is not -1. A result of {5, -1, 12} counts 2, and with
					// the end-frame extension pending that adds 2 * GAUGE_END_COMMENT_RANK_E
					// frames to the form's forced wait.
					NowComboKindAll_ = GetNowComboKind (true, false, m);
					int daburuChecker = 0;
					for (int i = 0; i < NowComboKindAll_.Length; i++) {
						if (NowComboKindAll_[i] != -1) {
							daburuChecker++;
						}
					}
					// 伝動が起きたとき２個目のコンボポップの
					// 終了フレームを伸ばす
					// ここで判らないと１コンボのひとの終了判定について判ることになってしまう
					if (dendouEndFrameExtend_ == true) {
						form.MakingForm.forceEndWait_ += daburuChecker * GAUGE_END_COMMENT_RANK_E;
						dendouEndFrameExtend_ = false;
					}
					// ここでコンボの計算してコンボの結果のお店評価に入る
					culcComboAll_ = true;
					// ここで進化判定を行う
					CheckEvolve ();
				}
			}
		}
		// [前に動いた所から移動した処理]
		// ここで見ておかないと、お菓子が消えてしまいコンボ前に生クリームの規格を満たしているかどうか分からなくなってしまう
		// Appearanceの計算の前にコンボ計算がしてないと行けないので始めの方に操作してある　生クリームがある
		CalcStatus ();
		// CalcStatus, just above, copies the accumulated magnifiers into the boost fields before
		// the remaining stat passes run in this fixed order.
		CheckWayou ();
		ChangeNehuda ();
		CulcCalory ();
		ActEffect ();
		// ------------パラメーター算出処理２
		CulcColor ();
		CulcTex ();
		// Food cost is recomputed only on this path; UpdateWithoutEffect leaves it alone.
		CulcFoodCost ();
		CulcTemperature ();
		CulcSweet ();
		CulcFruit ();
		CulcChocolate ();
		CulcCream ();
		//popUpの更新処理
		for (int j = this.comboPop_.Size() - 1; j >= 0; j--) {
			
			// 要素m_in_listのupdateを呼びpopupYtoppを更新
			((ComboPopup)((ComboPopup)this.comboPop_.ElementAt (j))).Update ();
			
			// もし上昇が最高値に達していたらリストから削除
			if (((ComboPopup)((ComboPopup)this.comboPop_.ElementAt (j))).frame_ > 50 + ((ComboPopup)((ComboPopup
				)this.comboPop_.ElementAt (j))).id_ * GAUGE_END_COMMENT_RANK_E) {
				// Walking the popup list from the end lets RemoveElementAt drop an entry without
				// skipping the next one. A popup is removed once frame_ passes 50 plus its id
				// times GAUGE_END_COMMENT_RANK_E, so id 0 goes after frame 50 and each higher id
				// stays that many frames longer, the same step used to extend forceEndWait_ above.
				comboPop_.RemoveElementAt (j);
			}
		}
	}
	/// <summary>
	/// True only while no combo popup is alive; Update uses it to block combo selection.
	/// </summary>
	public bool NowComboNothing() {
		if (this.comboPop_.Size () == 0) {
			return true;
		} else {
			return false;
		}
	}
	/// <summary>
	/// Same as UpdateWithoutEffect(false).
	/// </summary>
	public void UpdateWithoutEffect() {
		UpdateWithoutEffect (false);
	}
	/// <summary>
	/// Settles the sweet without collapse, parameter totals, combo checks or popups. Materials use
	/// their UpdateWithoutEffect, and a sauce goes to the nearest lower entry that is not a
	/// big-circle decoration, with no genre, existence or depth test. Several stat passes take
	/// their true variant.
	/// </summary>
	public void UpdateWithoutEffect(bool firstBoot) {
		//sweetsの更新処理----------------------------
		//materialの更新処理	
		for (int i = 0; i < this.haveMaterial_.Size (); i++) {
			Material m = (Material)this.haveMaterial_.ElementAt (i);
		
			// ソースのコピーを行う
			if (m.type_ == 1 && m.emitEffect_ == true) {
				// ソースは一度消えたら戻らないので生クリームよりも上に有るかどうかチェックは
				// 現在床にある物のソースの有無だけ行う
				for (int j = i - 1; j >= 0; j--) {
					if (CheckBigCircleDeco (((Material)this.haveMaterial_.ElementAt (j)).id_) != true) {
						((Material)this.haveMaterial_.ElementAt (j)).sauce_ = m.sauce_;
						break;
					}
				}
				// ソースは乗ったら消える
				((Material)this.haveMaterial_.ElementAt (i)).exist_ = false;
			}

			m.UpdateWithoutEffect ();					
		}
		AdjustSweetsGround ();
		CalcStatus ();
		CheckWayou ();
		ChangeNehuda ();
		CulcCalory (true);
		ActEffect ();
		// ------------パラメーター算出処理２
		CulcColor ();
		CulcTemperature (true);
		CulcSweet (true);
		CulcTex (true);
		CulcFruit ();
		CulcChocolate ();
		CulcCream ();
	}

	/// <summary>
	/// Sets groundNow_ for every entry from the entries below it. posY starts as the summed height
	/// of all earlier entries and is trimmed by the rules below. Most branches set groundNow_ to a
	/// height measure taken from 174 and mark flag, and only an entry no branch handles falls back
	/// to 174 - posY at the end.
	/// </summary>
	public void AdjustSweetsGround() {
		// 地面を調整してミルクが流れ込んでいる様にする
		// この後に流れ込み処理とソースのめり込み処理をする
		bool hoiippuOn = false;
		// hoiippuOn and shiroppuOn record whether any entry has id 48 or id 46. Either one turns
		// on the extra adjustments near the end of the loop, for every entry.
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			if (((Material)haveMaterial_.ElementAt (i)).id_ == 48) {
				// ほいっぷがある
				hoiippuOn = true;
			}
		}
		bool shiroppuOn = false;
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			if (((Material)haveMaterial_.ElementAt (i)).id_ == 46) {
				// シロップがある
				shiroppuOn = true;
			}
		}
		// BaseSize is the size_ of the first genre-3 entry in list order, or 0 when there is none.
		// It chooses how big-circle decorations and the split-cream offset are measured.
		int BaseSize = 0;
		bool useFirst = true;
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			if (((Material)haveMaterial_.ElementAt (i)).genre_ == 3) {
				if (useFirst == true) {
					BaseSize = ((Material)haveMaterial_.ElementAt (i)).size_;
					useFirst = false;
				}
			}
		}
		int shiropeHeight = 0;
		int delta = 0;
		for (int i = 0; i < haveMaterial_.Size (); i++) {
			bool flag = false;
			int CreamCheck = 0;
			Material m = (Material)haveMaterial_.ElementAt (i);
			int posY = 0;
			// 生クリームより下にあるものの高さを引いていく物
			for (int j = i; j > 0; j--) {
				// Heights 20, 10 and 8 at indexes 0 to 2, for example, give entry 2 a posY of 30.
				posY += ((Material)haveMaterial_.ElementAt (j - 1)).height_;
			}
			// ソースの多重高さの所を引いていく物
			for (int j = i; j > 0; j--) {
				// Each pair of adjacent genre-4 entries from index 1 to i takes 6 off. In the
				// example above, if entries 1 and 2 are both genre 4, posY drops from 30 to 24.
				if (((Material)haveMaterial_.ElementAt (j)).genre_ == 4 && ((Material)haveMaterial_.ElementAt (j
					- 1)).genre_ == 4) {
					posY -= 6;
				}
			}
			// 生クリームは分割されてるから…
			if (((Material)haveMaterial_.ElementAt (0)).size_ == 3 && BaseSize == 2 && i > 0) {
				posY += 6;
			}
			// 生クリームを相手にする物は後々処理されるのでスルー
			bool visibleFickle = true;
			// visibleFickle stays true only when no entry from index 1 to i, this one included, is
			// genre 3. A genre-1 entry of depth 0 or 3 in that state has 5 taken off posY.
			for (int j1 = i; j1 > 0; j1--) {
				if (((Material)haveMaterial_.ElementAt (j1)).genre_ == 3) {
					visibleFickle = false;
				}
			}
			// 生クリームと果物の間は1/3埋まる感じに
			if (visibleFickle == true && m.genre_ == 1) {
				if (m.imgDepth_ == 0 || m.imgDepth_ == 3) {
					posY -= 5;
				}
			}
			// Decoも後々で処理します
			if (m.id_ == 38 || m.id_ == 82) {
				// 上付き解決
				for (int j = i; j > 0; j--) {
					// For ids 38 and 82, the height of every non-genre-3 entry from index 1 to i,
					// this one included, comes back off posY. That leaves roughly the index-0
					// height and the genre-3 heights, minus this entry's own height when it is not
					// genre 3.
					if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
						posY -= ((Material)haveMaterial_.ElementAt (j)).height_;
					}
				}
				// デコはソースのとき上げる
				m.groundNow_ = 174 - posY;
				flag = true;
			} else {
				if (CheckBigCircleDeco (m.id_)) {
					// Decoはソースで高さ調整
					if (BaseSize == 2 || BaseSize == 0) {
						for (int j = i; j > 0; j--) {
							if (((Material)haveMaterial_.ElementAt (j)).genre_ != 4) {
								posY -= ((Material)haveMaterial_.ElementAt (j)).height_;
							}
						}
					} else {
						// ホットの時
						for (int j = i; j > 0; j--) {
							if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
								posY -= ((Material)haveMaterial_.ElementAt (j)).height_;
							}
						}
					}
					m.groundNow_ = 174 - posY - delta;
					delta += m.height_;
					flag = true;
				} else {
					// Entries that CheckFallToMain accepts sit at 174 - posY + y_dif. y_dif adds
					// back the heights of entries, walked downward from i, that neither fall to
					// main nor are genre 3, stopping at the first genre-3 entry or at index 1.
					if (CheckFallToMain (m.id_)) {
						// スプレーはほいっぷにつく
						bool HoiipuOn = false;
						int HoiipuHeight = 0;
						int y_dif = 0;
						// もしホイップより下にソースがあったら適応させよう
						for (int j = i; j > 0; j--) {
							if (CheckFallToMain (((Material)haveMaterial_.ElementAt (j)).id_)) {
							} else {
								if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
									y_dif += ((Material)haveMaterial_.ElementAt (j)).height_;
								}
							}
							if (((Material)haveMaterial_.ElementAt (j)).genre_ == 3) {
								HoiipuOn = true;
								HoiipuHeight = j;
								for (int j2 = HoiipuHeight - 1; j2 > 0; j2--) {
									if (CheckFallToMain (((Material)haveMaterial_.ElementAt (j)).id_)) {
										continue;
									}
									if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
										y_dif += ((Material)haveMaterial_.ElementAt (j2)).height_;
									}
								}
								break;
							}
						}

						m.groundNow_ = 174 - posY + y_dif;
						flag = true;
					} else {
						// Ids 36 and 73 get the same measure as ids 38 and 82; hifuLocked is never
						// set, so every non-genre-3 height from index 1 to i is taken off.
						if (m.id_ == 36 || m.id_ == 73) {
							bool hifuLocked = false;
							for (int j = i; j > 0; j--) {
								if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
									if (hifuLocked == false) {
										posY -= ((Material)haveMaterial_.ElementAt (j)).height_;
									}
								}
							}
							m.groundNow_ = 174 - posY;
							flag = true;
						} else if (m.imgDepth_ == 0 || m.imgDepth_ == 3) {
							// Depth 0 and 3 entries use the same downward walk as the fall-to-main
							// case, but pass over entries of depth 0 or 3 instead.
							bool hoiipuOn = false;
							int hoiipuHeight = 0;
							int y_dif = 0;
							for (int j = i; j > 0; j--) {
								if (((Material)haveMaterial_.ElementAt (j)).imgDepth_ == 0 || ((Material)
									haveMaterial_.ElementAt (j)).imgDepth_ == 3) {
								} else {
									if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
										y_dif += ((Material)haveMaterial_.ElementAt (j)).height_;
									}
								}
								if (((Material)haveMaterial_.ElementAt (j)).genre_ == 3) {
									hoiipuOn = true;
									hoiipuHeight = j;
									for (int j2 = hoiipuHeight - 1; j2 > 0; j2--) {
										if (((Material)haveMaterial_.ElementAt (j)).imgDepth_ == 0 || ((Material)
											haveMaterial_.ElementAt (j)).imgDepth_ == 3) {
											continue;
										}
										if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
											y_dif += ((Material)haveMaterial_.ElementAt (j2)).height_;
										}
									}
									break;
								}
							}
							m.groundNow_ = 174 - posY + y_dif;
							flag = true;
						} else if (m.imgDepth_ == 1) {
							// スプレーはほいっぷにつく
							bool hoiipuOn = false;
							// Depth-1 entries repeat that walk, passing over depth-1 entries.
							int hoiipuHeight = 0;
							int y_dif = 0;
							for (int j = i; j > 0; j--) {
								if (((Material)haveMaterial_.ElementAt (j)).imgDepth_ == 1) {
								} else {
									if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
										y_dif += ((Material)haveMaterial_.ElementAt (j)).height_;
									}
								}
								if (((Material)haveMaterial_.ElementAt (j)).genre_ == 3) {
									hoiipuOn = true;
									hoiipuHeight = j;
									for (int j2 = hoiipuHeight - 1; j2 > 0; j2--) {
										if (((Material)haveMaterial_.ElementAt (j)).imgDepth_ == 1) {
											continue;
										}
										if (((Material)haveMaterial_.ElementAt (j)).genre_ != 3) {
											y_dif += ((Material)haveMaterial_.ElementAt (j2)).height_;
										}
									}
									break;
								}
							}
							m.groundNow_ = 174 - posY + y_dif;
							flag = true;
						} else if (m.imgDepth_ == 2) {
							// Depth-2 entries are placed from a genre-3 entry: 174 minus its
							// height minus COMBO_ALAMODE, or fixed at 170 for id 48 and 145 for id
							// 46. The walk runs downward, so the lowest genre-3 entry above index
							// 0 decides; with none, groundNow_ keeps its previous value.
							for (int j = i; j > 0; j--) {
								if (((Material)haveMaterial_.ElementAt (j)).genre_ == 3) {
									m.groundNow_ = 174 - ((Material)haveMaterial_.ElementAt (j)).height_ - 
										COMBO_ALAMODE;
									if (((Material)haveMaterial_.ElementAt (j)).id_ == 48) {
										m.groundNow_ = 170f;
									} else if (((Material)haveMaterial_.ElementAt (j)).id_ == 46) {
										m.groundNow_ = 145f;
									}
								}
							}
							flag = true;
						} else {
							// Only entries no branch above handles reach here. These size offsets,
							// like the size-3 step below, change posY only for the fallback at the
							// end.
							if (m.size_ == 1) {
								posY += 35;
							}
							if (m.size_ == 2) {
								posY += 30;
							}
							if (m.size_ == 3) {
								posY -= 35;
							}
						}
					}
				}
			}
			// Rangeがサイズ３で後ろのサイズが１につく時は６たかくしないと
			for (int j = i; j > 0; j--) {
				// Each genre-1 entry below size 3 that rests on a size-3 entry takes 6 off posY;
				// only the fallback reads posY after this point.
				if (((Material)haveMaterial_.ElementAt (j)).genre_ == 1 && ((Material)haveMaterial_.
					ElementAt (j)).size_ != 3 && ((Material)haveMaterial_.ElementAt (j - 1)).size_ ==
					 3) {
					posY -= 6;
				}
			}
			// ホイップ状態を見る
			if (hoiippuOn) {
				// With id 48 present, groundNow_ drops by 2 for a small depth-1 fruit and by 40
				// for a depth-2 fruit. Every big-circle decoration is placed at 175 minus the
				// summed heights of the big-circle decorations from index 1 to i, this one
				// included, replacing its branch value.
				if (m.imgDepth_ == 1 && m.genre_ == 1 && m.size_ == 1) {
					// 果物はホイップやシロップの上にいかないようにする
					shiropeHeight = 1;
					m.groundNow_ -= shiropeHeight * 2;
				} else if (m.imgDepth_ == 2 && m.genre_ == 1) {
					// 果物はフレームの上に乗せない
					m.groundNow_ -= 40f;
				}
				// ホイップがあったら
				// ボトル系をみつける
				for (int j = i; j > 0; j--) {
					if (CheckBigCircleDeco (((Material)haveMaterial_.ElementAt (j)).id_)) {
						CreamCheck += ((Material)haveMaterial_.ElementAt (j)).height_;
					}
				}
				if (CheckBigCircleDeco (m.id_)) {
					m.groundNow_ = 175 - CreamCheck;
				}
				flag = true;
			}
			// With id 46 present, the small fruit moves by 2 the other way, and decorations sit at
			// 148 minus the sum. CreamCheck is not cleared between the two blocks, so with both
			// ids present it holds the sum twice when read here.
			if (shiroppuOn) {
				if (m.imgDepth_ == 1 && m.genre_ == 1 && m.size_ == 1) {
					// 果物はホイップやシロップの上にいかないようにする
					shiropeHeight = 1;
					m.groundNow_ += shiropeHeight * 2;
				} else if (m.imgDepth_ == 2 && m.genre_ == 1) {
					// 果物はフレームの上に乗せない
					m.groundNow_ -= 40f;
				}
				// シロップがあったら
				// ボトル系をみつける
				for (int j = i; j > 0; j--) {
					if (CheckBigCircleDeco (((Material)haveMaterial_.ElementAt (j)).id_)) {
						CreamCheck += ((Material)haveMaterial_.ElementAt (j)).height_;
					}
				}
				if (CheckBigCircleDeco (m.id_)) {
					m.groundNow_ = 148 - CreamCheck;
				}
				flag = true;
			}
			// flag stays false only for an entry of depth outside 0 to 3 that no id or decoration
			// rule caught, and only when neither id 48 nor id 46 is present.
			if (!flag) {
				m.groundNow_ = 174 - posY;
			}
		}
	}

	public void AdjuctGroundOffY() {
	}

	/// <summary>
	/// Appends a copy of the template at materialAll_[id], starting at y 79 with no vertical speed.
	/// havePara_ makes the next Update add its parameters once, and being last in the list it
	/// becomes the top entry that Update checks for combos.
	/// </summary>
	public void AddMaterial(int id) {
		Material mNew = new Material();
		((Material)form.GameForm.materialAll_.ElementAt (id)).CopyMaterial (mNew);
		mNew.y_ = 79f;
		mNew.vy_ = 0f;
		// 補整のために明示的に始めからパラメーターをあげておく
		// 食材が空から降ってきたときから。
		mNew.havePara_ = true;
		// お菓子に入れちゃう
		haveMaterial_.AddElement (mNew);
	}
	/// <summary>
	/// Builds the entry exactly as AddMaterial(id) does.
	/// </summary>
	public void AddMaterial(int id, int addAppearance, int addTaste) {
		Material mNew = new Material();
		((Material)form.GameForm.materialAll_.ElementAt (id)).CopyMaterial (mNew);
		mNew.y_ = 79f;
		mNew.vy_ = 0f;
		// 補整のために明示的に始めからパラメーターをあげておく
		// 食材が空から降ってきたときから。
		mNew.havePara_ = true;
		// お菓子に入れちゃう
		haveMaterial_.AddElement (mNew);
	}
	/// <summary>
	/// Like AddMaterial(id), but the start height is 79 + off_y, so off_y 10 starts the entry at
	/// 89.
	/// </summary>
	public void AddMaterial(int id, int addAppearance, int addTaste, int off_y) {
		Material mNew = new Material();
		((Material)form.GameForm.materialAll_.ElementAt (id)).CopyMaterial (mNew);
		mNew.y_ = 79 + off_y;
		mNew.vy_ = 0f;
		// 補整のために明示的に始めからパラメーターをあげておく
		// 食材が空から降ってきたときから。
		mNew.havePara_ = true;
		// お菓子に入れちゃう
		haveMaterial_.AddElement (mNew);
	}
	/// <summary>
	/// Adds straight into the same total that Update grows from each new material's appearance_.
	/// </summary>
	public void PlusAppearance(int appearance) {
		appearance_ += appearance;
	}
	public void PlusTaste(int taste) {
		taste_ += taste;
	}
	/// <summary>
	/// Magnifiers only pile up here; they reach the boost fields when CalcStatus next runs.
	/// </summary>
	public void PlusAppearanceMag(int appearanceMag) {
		appearanceMag_ += appearanceMag;
	}
	public void PlusTasteMag(int tasteMag) {
		tasteMag_ += tasteMag;
	}
	public void PlusFlavorMag(int flavorMag) {
		flavorMag_ += flavorMag;
	}

	/// <summary>
	/// Copies the magnifier totals into the boost fields. Both update paths call it, so boosts lag
	/// any Plus…Mag call until the next update.
	/// </summary>
	public void CalcStatus() {
		appearanceBoost_ = appearanceMag_;
		tasteBoost_ = tasteMag_;
		flavorBoost_ = flavorMag_;
	}
}

}
