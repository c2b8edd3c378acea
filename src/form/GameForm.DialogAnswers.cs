/*
 * Runs the main screen's yes/no question flow one step per call. First, one-shot reservation flags
 * queue the ticket shop, the ticket heal question or the monthly continue question. Then the
 * answer held in dialog_ is consumed and routed by the first mode flag that is set: give-up check,
 * pending continue cost, ticket heal, failed mobile sale, then shelf removal. Each answer either
 * ends the exchange by clearing dialogNow_, or stores a follow-up dialog in dialog_ so that the
 * next call handles its answer.
 */
using bririlin;using bririlin.unity;
using bririlin.unity.util;
namespace form {
	
	/// <summary>  製作画面, メインメニュー画面
	/// </summary>
	public partial class GameForm : MyFormBase {

	    /// <summary>
	    /// Returns Push's result on paths that queue a form and return at once; every other path
	    /// ends at the final return true.
	    /// </summary>
	    private bool UpdateDialog() {

			// Checked before the heal reservation. When a ticket payment fails and sets both
			// flags, the shop opens first and the heal question is asked on a later call.
			if(gotoWairoShop){
				gotoWairoShop = false;
				return Push(SubForm.MakeTestWairoShopForm());
			}


			if(reservDialogHealMakePoint_){
				// Marks the next answer as belonging to the heal question, so the
				// continueMakePoint branch sends it down the ticket path.
				sugorokuHealNow_ = true;
				reservDialogHealMakePoint_ = false;
				string mes = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");	//------レート調整
				if(!Jp()){
					mes = main.AppData.ReplaceRate(mes, 1);
				}
				dialog_ = SubForm.MakeDialog(mes,"はい\tいいえ");
				return Push(dialog_);
			}

			if(reservDialogContinue_){
				reservDialogContinue_ = false;
				string mes = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>使って<br>来月もコンテニューしますか？";
				// The placeholder is filled after localising; a cost of 300 turns <0> into 300.
				mes  = StringUtil.Replace(LT(mes),"<0>","" + continueMakePoint);
				dialog_ = SubForm.MakeDialog(mes,"はい\tいいえ");
				return Push(dialog_);
			}
			if(dialog_ != null) {

				dialogNow_ = true;
				mainMenuOn_ = false;

				// Index 0 is the first button, はい. The dialog is dropped at once so each answer is
				// handled only once.
				int result = dialog_.result_;
				dialog_ = null;

				// Set after the player declined to continue: yes confirms giving up, and no brings
				// back the continue question.
				if(sugorokuGameOverCheck_){
					if(result == 0){
						sugorokuHealNow_ = false;
						Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2,"レシピロボ、爆発します!!"));

						// Giving up resets the challenge state, erases the recipe being
						// strengthened and saves, all before the failure form is shown.
						SugorokuInit();
						continueMakePoint = 0;
						sugorokuDialog = 0;
						sugorokuGameOverCheck_ = false;
                        dialogNow_ = false;
                        
                    
                    
						EraseSelectRecipe(SubForm.tempKyoukaSweets.recipeId_);
						SubForm.InitKyoukaSweets();
						apdat_.SaveGame(true);
                        
						return Push(SubForm.MakeLaboEventNGForm("無念…<br>また挑戦してね!!"));

					}else{
						sugorokuGameOverCheck_ = false;
						reservDialogContinue_ = false;
						string mes = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>使って<br>来月もコンテニューしますか？";
						mes  = StringUtil.Replace(LT(mes),"<0>","" + continueMakePoint);
						dialog_ = SubForm.MakeDialog(mes,"はい\tいいえ");
						return Push(dialog_);
					}
				}
				
				#region continueMakePoint
				// A positive cost means a continue question is pending. The else below chains past
				// the region into the other modes.
				if(continueMakePoint > 0){
					if(sugorokuHealNow_){
						if(result == 0){
							// Paying needs at least TicketRate(1) tickets. If they are lacking,
							// the heal question is reserved again and the shop flag is set.
							if(apdat_.GetPlatinumMedal() < main.AppData.TicketRate(1)){
								reservDialogHealMakePoint_ = true;
								Push(SubForm.MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません…"));
								gotoWairoShop = true;
							}else{
								// After a paid heal, the continue question is reserved so it comes
								// back after the heal notice.
								reservDialogContinue_ = true;
								
								sugorokuHealNow_ = false;
								apdat_.SubPlatinumMedal(main.AppData.TicketRate(1));
								return Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復","創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
							}
						}else{
							sugorokuHealNow_ = false;
							string mes = "創作Pを<co=0000ff><0>ﾎﾟｲﾝﾄ</co>使って<br>来月もコンテニューしますか？";
							mes  = StringUtil.Replace(LT(mes),"<0>","" + continueMakePoint);
							dialog_ = SubForm.MakeDialog(mes,"はい\tいいえ");
							return Push(dialog_);
						}
					}else{
						if(result == 0){	//----------creationPintがあるか
							// With 500 points and a cost of 300, the 300 are spent, the cost and
							// timer reset, and mining goes on. With 200, the ticket heal is
							// offered instead.
							if(GetMakePointNow() >= continueMakePoint){
								sugorokuHealNow_ = false;
								SubMakePoint(continueMakePoint);
								continueMakePoint = 0;
								sugorokuDialog = 0;
                                dialogNow_ = false;   
								sugorokuTimeEla_ = 0;
								return Push(SubForm.MakeTalkForm(FLAG_FIRST_MONEY_MINUS_2,"助かりました!!<br>引き続き一カ月かけてレアメタルの採掘に励みます!!"));
							}else{
								Push(SubForm.MakeTalkForm("創作ﾎﾟｲﾝﾄが足りません…"));
								string mes = LT("<co=0000ff>ﾌﾟﾚﾐｱﾁｹｯﾄ</co>を１枚消費して<br>創作ﾎﾟｲﾝﾄを全回復しますか？");	//------レート調整
								if(!Jp()){
									mes = main.AppData.ReplaceRate(mes, 1);
								}
								dialog_ = SubForm.MakeDialog(mes,"はい\tいいえ");
								sugorokuHealNow_ = true;
								return Push(dialog_);
							}
							
						}else{
							// Declining must be confirmed; that answer is handled by the
							// sugorokuGameOverCheck_ branch above.
							sugorokuGameOverCheck_ = true;
							dialog_ = SubForm.MakeDialog("<co=ff0000>強化中のﾚｼﾋﾟが無くなりますが<br>本当にあきらめますか？","はい\tいいえ");
							return Push(dialog_);
						}
					}
				}
				else
				#endregion
				if(useTicketToHealMakePoint_){
					// Second stage, reached only when tickets were lacking: yes opens the ticket
					// shop, and either answer ends the heal mode.
					if(useTicketToHealMakePoint2_){
						if(result == 0){
							useTicketToHealMakePoint2_ = false;
							useTicketToHealMakePoint_ = false;
							dialogNow_ = false;
							return Push(SubForm.MakeTestWairoShopForm());
						}else{
							useTicketToHealMakePoint2_ = false;
							useTicketToHealMakePoint_ = false;
							dialogNow_ = false;
						}
					}else{
						if(result == 0){
							if(apdat_.GetPlatinumMedal() < main.AppData.TicketRate(1)){
								useTicketToHealMakePoint2_ = true;
								dialog_ = SubForm.MakeTicketDialog("<co=FF0000>ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。</co><br>ﾁｹｯﾄｼｮｯﾌﾟに行きますか？","はい\tいいえ");
								return Push(dialog_);
							}else{
								apdat_.SubPlatinumMedal(main.AppData.TicketRate(1));

								useTicketToHealMakePoint2_ = false;
								dialogNow_ = false;
								useTicketToHealMakePoint_ = false;
								
								return Push(SubForm.MakeSpecialMiniMakeHealForm("創作ﾎﾟｲﾝﾄ回復","創作ﾎﾟｲﾝﾄが<co=ffff00>全回復</co>しました!!"));
							}
						}else{
							useTicketToHealMakePoint2_ = false;
							useTicketToHealMakePoint_ = false;
							dialogNow_ = false;
						}
					}
				}
				else if(moveSalesFailed_){
					// With enough tickets the payment is saved and the temporary finds are kept.
					// Without tickets, or on no, the pending sales, treasure event and temporary
					// finds are cleared.
					if(result == 0){
						if(apdat_.GetPlatinumMedal() < main.AppData.TicketRate(1)){
							Push(SubForm.MakeTalkForm("ﾌﾟﾚﾐｱﾁｹｯﾄを持っていません。"));
							allMoveSellOccurenece_.RemoveAllElements();
							InitTresureEvent();
							InitDiscoverTempItem();
							dialogNow_ = false;
						}else{
							apdat_.SubPlatinumMedal(main.AppData.TicketRate(1));
							GameForm.apdat_.SaveGame(true);
							SwapDiscoverTempItemToDiscoverItem();
							Push(SubForm.MakeTalkForm("では大至急レッカー車で回収します！"));
							moveSalesFailed_ = false;
							SetMoveTrackReturn();
							dialogNow_ = false;
						}
					}else{
						Push(SubForm.MakeTalkForm("では今回は諦めて販売員を帰宅させます!!"));
						allMoveSellOccurenece_.RemoveAllElements();
						InitTresureEvent();
						InitDiscoverTempItem();
						SetMoveTrackReturn();
						dialogNow_ = false;
					}
	                // Cleared on every answer so the failed-sale question is never routed again.
	                moveSalesFailed_ = false;

                // 棚を撤去する
                } else if (selectChelfFlag_) {
                    // 棚撤去確認でyesが押された時 
                    if (result == 0) {
                        // Counts usable shelves among the seven slots. With two available, the
                        // chosen one is removed; with only one, removal is refused.
                        int count = 0;
                        // 最後の棚か調べている
						for (int i = 0; i < 7; i++) {
                            if (((data.Shelf)shelf_.ElementAt(i)).available_) {
                                count++;
                            }
                        }

                        if (count <= 1) {
							Push(SubForm.MakeTalkForm("棚に商品を置かないとお客さんが来てくれませんよ。"));
							dialogNow_ = false;
						    // 棚を撤去しています
                        } else {
                            Push(SubForm.MakeTalkForm("棚を撤去しました。"));
                            ((data.Shelf)shelf_.ElementAt(selectShelf_)).available_ = false;
                            EraseAllCustomerRootToShelf(selectShelf_);
                            
                            //売れ行きが０なら、リストから削除する
                            if(LastKindStock(((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.okashiKind_,1)){
                                EraseAllTargetStock(((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.okashiKind_);
                            }
                            
                            ((data.Shelf)shelf_.ElementAt(selectShelf_)).amountsOfGoods_ = 0;
                            shelfReserve_[selectShelf_] = 0;
							// Clears sellingNow_ on the first of the 102 recipes that matches the
							// shelf's goods. The break matters because the shelf's recipeId is
							// overwritten with 106 inside the loop.
							for (int i = 0; i < 102; i++) {
                                if (((data.Sweets)allRecipe_.ElementAt(i)).recipeId_ == ((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.recipeId_) {
                                    ((data.Sweets)allRecipe_.ElementAt(i)).sellingNow_ = false;
                                    ((data.Shelf)shelf_.ElementAt(selectShelf_)).goods_.recipeId_ = 106;
                                    break;
                                }
                            }
                            SetSoftLabel(main.AppData.softLabels_[0], main.AppData.softLabels_[3], null, null);
                            dialogNow_ = false;
                        }
                    // 棚撤去確認でNOが押された時
                    } else { 
                        dialogNow_ = false;
                    }
                }
            }
			return true;
		}
	}
}
