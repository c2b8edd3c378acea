using System;

namespace data
{
	public class GatyaItem
	{
		public GatyaItem ()
		{
			this.Init ();
		}

		public GatyaItem( int id ) 
		{
			this.Init( id );
			
			this.type_ = this.GetTypeA();
		}
		
		public int[] GetAction(int masuID)
		{
			int insideKind = -1;
			int insideId = -1;
			
			switch( this.id_ )
			{
				//-- 創作ポイント全回復
				case G_ID_1:
				break;
				
				//-- ユニットセット
				case G_ID_SET_BRIRILIN:
					form.GameForm.AddHaveItem(65, 1);
				break;
				
				case G_ID_SET_WAIRO:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_INTERIOR_RARE_5, 1);
				break;
				
				case G_ID_SET_3DAN:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_SOUSAKU_MAX_UP, 1);
				break;
				
				case G_ID_SET_BABAROA:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_INTERIOR_RARE_3, 2);
				break;
				
				case G_ID_SET_BAUMU:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_3, 2);
				break;
				
				case G_ID_SET_CHOCOLAT:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_ALL, 3);
				break;
				
				case G_ID_SET_PUFF:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_4_MANY, 3);
				break;
				
				case G_ID_SET_DONUT:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_50, 3);
				break;
				
				case G_ID_SET_GRANITE:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_90, 2);
				break;
				
				case G_ID_SET_HUGE_PDING:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_INTERIOR_RARE_2, 3);
				break;
				
				case G_ID_SET_JUMBO_PAFE:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_100, 1);
				break;
				
				case G_ID_SET_M_TOWER:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_70, 1);
				break;
				
				case G_ID_SET_NOER:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_60, 2);
				break;
				
				case G_ID_SET_PANNA:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_INTERIOR_RARE_1, 2);
				break;
				
				case G_ID_SET_PDING:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_1, 3);
				break;
				
				case G_ID_SET_ROLE:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_2_MANY, 2);
				break;
				
				case G_ID_SET_SHORT:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_2, 3);
				break;
				
				case G_ID_SET_TARTO:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_80, 2);
				break;
				
				case G_ID_SET_TIRAMIS:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_4, 3);
				break;
				
				case G_ID_SET_VANILLA:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_30, 3);
				break;
				
				case G_ID_SET_WAFFLE:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_3_MANY, 2);
				break;
				
				case G_ID_SET_ZAHHA:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_MEDAL_40, 2);
				break;
				
				case G_ID_SET_R_CHEEZE:
					form.GameForm.AddHaveItem(GatyaItem.G_ID_INTERIOR_RARE_4, 2);
				break;
				
				case G_ID_SET_MILLE :
					form.GameForm.AddHaveItem(GatyaItem.G_ID_EQUIP_EXP_1_MANY, 2);
				break;
				
				case G_ID_26:
				break;
				
				case G_ID_27:
				break;
				
				case G_ID_28:
				break;
				
				case G_ID_29:
				break;
				
				case G_ID_30:
				break;
				
				//-- メダル
				case G_ID_MEDAL_1:
					main.AppData.GetInstance().AddGetMedalEstimate(1);
					break;
				
				case G_ID_MEDAL_2:
					main.AppData.GetInstance().AddGetMedalEstimate(2);
					break;
				
				case G_ID_MEDAL_3:
					main.AppData.GetInstance().AddGetMedalEstimate(3);
					break;
				
				case G_ID_MEDAL_4:
					main.AppData.GetInstance().AddGetMedalEstimate(4);
					break;
				
				case G_ID_MEDAL_5:
					main.AppData.GetInstance().AddGetMedalEstimate(5);
					break;
				
				case G_ID_MEDAL_6:
					main.AppData.GetInstance().AddGetMedalEstimate(6);
					break;
				
				case G_ID_MEDAL_7:
					main.AppData.GetInstance().AddGetMedalEstimate(7);
					break;
				
				case G_ID_MEDAL_8:
					main.AppData.GetInstance().AddGetMedalEstimate(8);
					break;
				
				case G_ID_MEDAL_9:
					main.AppData.GetInstance().AddGetMedalEstimate(9);
					break;
				
				case G_ID_MEDAL_10:
					main.AppData.GetInstance().AddGetMedalEstimate(10);
					break;
				
				case G_ID_MEDAL_20:
					main.AppData.GetInstance().AddGetMedalEstimate(20);
					break;
				
				case G_ID_MEDAL_25:
					main.AppData.GetInstance().AddGetMedalEstimate(25);
					break;
				
				case G_ID_MEDAL_30:
					main.AppData.GetInstance().AddGetMedalEstimate(30);
					break;
				
				case G_ID_MEDAL_40:
					main.AppData.GetInstance().AddGetMedalEstimate(40);
					break;
				
				case G_ID_MEDAL_50:
					main.AppData.GetInstance().AddGetMedalEstimate(50);
					break;
				
				//-- 製品消費EXP
				case G_ID_EQUIP_EXP_1:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_MEDAL_100);
					break;
				
				case G_ID_EQUIP_EXP_2:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_EQUIP_EXP_1_MANY);
					break;
				
				case G_ID_EQUIP_EXP_3:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_EQUIP_EXP_2_MANY);
					break;
				
				case G_ID_EQUIP_EXP_4:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_EQUIP_EXP_3_MANY);
					break;
				
				//-- レア
				//-- インテリア
				case G_ID_INTERIOR_RARE_1:
					insideKind = this.GetNotGetInterior(1)[0];
					insideId = this.notGet[1];
					
					main.AppData.EnableInterior(insideKind, insideId);
					break;
				
				case G_ID_INTERIOR_RARE_2:
					insideKind = this.GetNotGetInterior(2)[0];
					insideId = this.notGet[1];
					
					main.AppData.EnableInterior(insideKind, insideId);
					break;
				
				case G_ID_INTERIOR_RARE_3:
					insideKind = this.GetNotGetInterior(3)[0];
					insideId = this.notGet[1];
					
					main.AppData.EnableInterior(insideKind, insideId);
					break;
				
				case G_ID_INTERIOR_RARE_4:
					insideKind = this.GetNotGetInterior(4)[0];
					insideId = this.notGet[1];
					
					main.AppData.EnableInterior(insideKind, insideId);
					break;
				
				case G_ID_INTERIOR_RARE_5:
					insideKind = this.GetNotGetInterior(5)[0];
					insideId = this.notGet[1];
					
					main.AppData.EnableInterior(insideKind, insideId);
					break;
				
				//-- 創作ポイント限界値 + 1
				case G_ID_SOUSAKU_MAX_UP:
					main.AppData.GetInstance().SetFlagGatyaGetSousakuPointUp(true);
					main.AppData.GetInstance().AddGatyaGetSousakuAmount();
					break;
				
				//-- メダル
				case G_ID_MEDAL_60:
					main.AppData.GetInstance().AddGetMedalEstimate(60);
					break;
				
				case G_ID_MEDAL_70:
					main.AppData.GetInstance().AddGetMedalEstimate(70);
					break;
				
				case G_ID_MEDAL_80:
					main.AppData.GetInstance().AddGetMedalEstimate(80);
					break;
				
				case G_ID_MEDAL_90:
					main.AppData.GetInstance().AddGetMedalEstimate(90);
					break;
				
				case G_ID_MEDAL_100:
					main.AppData.GetInstance().AddGetMedalEstimate(100);
					break;
				
				//-- 製品消費EXP
				case G_ID_EQUIP_EXP_1_MANY:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_MEDAL_100, 3);
					break;
				
				case G_ID_EQUIP_EXP_2_MANY:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_EQUIP_EXP_1_MANY, 3);
					break;
				
				case G_ID_EQUIP_EXP_3_MANY:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_EQUIP_EXP_2_MANY, 3);
					break;
				
				case G_ID_EQUIP_EXP_4_MANY:
					form.GameForm.AddNewMoveItem(GatyaItem.G_ID_EQUIP_EXP_3_MANY, 3);
					break;
			}
			
			if(main.AppData.GetInstance().CheckGatyaCampaignNow() && GatyaItem.addedCampaignRareMasuID_ == masuID)
			{
				GatyaItem.addedCampaignRare_ = false;
				GatyaItem.addedCampaignRareMasuID_ = -1;
			}
			
			this.getAction[0] = insideKind;
			this.getAction[1] = insideId;
			
			return this.getAction;
		}
		
		public int[] GetNotGetInterior(int rank)
		{
			int start = 0;
			int i = 0;
			
			switch(rank)
			{
				case 1:
					start = main.AppData.Random(GatyaItem.itemInteriorList_1.Length);
					
					for( i = start; i < start + itemInteriorList_1.Length; i++)
					{
						int index_ = i % GatyaItem.itemInteriorList_1.Length;
						
						this.nowCheck = GatyaItem.itemInteriorList_1[index_];
						
						if(GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]) == false)
						{
							this.notGet = GatyaItem.itemInteriorList_1[index_];
							break;
						}
					}
					break;
				
				case 2:
					start = main.AppData.Random(GatyaItem.itemInteriorList_2.Length);
					
					for( i = start; i < start + itemInteriorList_2.Length; i++)
					{
						int index_ = i % GatyaItem.itemInteriorList_2.Length;
						
						this.nowCheck = GatyaItem.itemInteriorList_2[index_];
						
						if(GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]) == false)
						{
							this.notGet = GatyaItem.itemInteriorList_2[index_];
							break;
						}
					}
				break;
				
				case 3:
					start = main.AppData.Random(GatyaItem.itemInteriorList_3.Length);
					
					for( i = start; i < start + itemInteriorList_3.Length; i++)
					{
						int index_ = i % GatyaItem.itemInteriorList_3.Length;
						
						this.nowCheck = GatyaItem.itemInteriorList_3[index_];
						
						if(GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]) == false)
						{
							this.notGet = GatyaItem.itemInteriorList_3[index_];
							break;
						}
					}
					break;
				
				case 4:
					start = main.AppData.Random(GatyaItem.itemInteriorList_4.Length);
					
					for( i = start; i < start + itemInteriorList_4.Length; i++)
					{
						int index_ = i % GatyaItem.itemInteriorList_4.Length;
						
						this.nowCheck = GatyaItem.itemInteriorList_4[index_];
						
						if(GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]) == false)
						{
							this.notGet = GatyaItem.itemInteriorList_4[index_];
							break;
						}
					}
				break;
				
				case 5:
					start = main.AppData.Random(GatyaItem.itemInteriorList_5.Length);
					
					for( i = start; i < start + itemInteriorList_5.Length; i++)
					{
						int index_ = i % GatyaItem.itemInteriorList_5.Length;
						
						this.nowCheck = GatyaItem.itemInteriorList_5[index_];
						
						if(GatyaItem.CheckHaveInterior(this.nowCheck[0], this.nowCheck[1]) == false)
						{
							this.notGet = GatyaItem.itemInteriorList_5[index_];
							break;
						}
					}
				break;
			}
			
			return this.notGet;
		}
		
		//-- ガチャでゲットしたらお知らせに載せる(true:載せる)
		public int GetTypeA()
		{
			int type = 0;
			
			switch( this.id_ )
			{
				//-- 創作ポイント全回復
				case G_ID_1:
					type = 1;
					break;
				
				//-- ユニットセット
				case G_ID_SET_BRIRILIN:
					type = 2;
					break;
				
				case G_ID_SET_WAIRO:
					type = 2;
					break;
				
				case G_ID_SET_3DAN:
					type = 2;
					break;
				
				case G_ID_SET_BABAROA:
					type = 2;
					break;
				
				case G_ID_SET_BAUMU:
					type = 2;
					break;
				
				case G_ID_SET_CHOCOLAT:
					type = 2;
					break;
				
				case G_ID_SET_PUFF:
					type = 2;
					break;
				
				case G_ID_SET_DONUT:
					type = 2;
					break;
				
				case G_ID_SET_GRANITE:
					type = 2;
					break;
				
				case G_ID_SET_HUGE_PDING:
					type = 2;
					break;
				
				case G_ID_SET_JUMBO_PAFE:
					type = 2;
					break;
				
				case G_ID_SET_M_TOWER:
					type = 2;
					break;
				
				case G_ID_SET_NOER:
					type = 2;
					break;
				
				case G_ID_SET_PANNA:
					type = 2;
					break;
				
				case G_ID_SET_PDING:
					type = 2;
					break;
				
				case G_ID_SET_ROLE:
					type = 2;
					break;
				
				case G_ID_SET_SHORT:
					type = 2;
					break;
				
				case G_ID_SET_TARTO:
					type = 2;
					break;
				
				case G_ID_SET_TIRAMIS:
					type = 2;
					break;
				
				case G_ID_SET_VANILLA:
					type = 2;
					break;
				
				case G_ID_SET_WAFFLE:
					type = 2;
					break;
				
				case G_ID_SET_ZAHHA:
					type = 2;
					break;
				
				case G_ID_SET_R_CHEEZE:
					type = 2;
					break;
				
				case G_ID_SET_MILLE :
					type = 2;
					break;
				
				case G_ID_26:
					type = 1;
					break;
				
				case G_ID_27:
					type = 1;
					break;
				
				case G_ID_28:
					type = 1;
					break;
				
				case G_ID_29:
					type = 1;
					break;
				
				case G_ID_30:
					type = 1;
					break;
				
				//-- メダル
				case G_ID_MEDAL_1:
					type = 0;
					break;
				
				case G_ID_MEDAL_2:
					type = 0;
					break;
				
				case G_ID_MEDAL_3:
					type = 0;
					break;
				
				case G_ID_MEDAL_4:
					type = 0;
					break;
				
				case G_ID_MEDAL_5:
					type = 0;
					break;
				
				case G_ID_MEDAL_6:
					type = 0;
					break;
				
				case G_ID_MEDAL_7:
					type = 0;
					break;
				
				case G_ID_MEDAL_8:
					type = 0;
					break;
				
				case G_ID_MEDAL_9:
					type = 0;
					break;
				
				case G_ID_MEDAL_10:
					type = 0;
					break;
				
				case G_ID_MEDAL_20:
					type = 0;
					break;
				
				case G_ID_MEDAL_25:
					type = 0;
					break;
				
				case G_ID_MEDAL_30:
					type = 0;
					break;
				
				case G_ID_MEDAL_40:
					type = 0;
					break;
				
				case G_ID_MEDAL_50:
					type = 0;
					break;
				
				//-- 製品消費EXP
				case G_ID_EQUIP_EXP_1:
					type = 1;
					break;
				
				case G_ID_EQUIP_EXP_2:
					type = 1;
					break;
				
				case G_ID_EQUIP_EXP_3:
					type = 1;
					break;
				
				case G_ID_EQUIP_EXP_4:
					type = 1;
					break;
				
				//-- レア
				//-- インテリア
				case G_ID_INTERIOR_RARE_1:
					type = 3;
					break;
				
				case G_ID_INTERIOR_RARE_2:
					type = 3;
					break;
				
				case G_ID_INTERIOR_RARE_3:
					type = 3;
					break;
				
				case G_ID_INTERIOR_RARE_4:
					type = 3;
					break;
				
				case G_ID_INTERIOR_RARE_5:
					type = 3;
					break;
				
				//-- 創作ポイント限界値 + 1
				case G_ID_SOUSAKU_MAX_UP:
					type = 4;
					break;
				
				//-- 製品消費EXP
				case G_ID_EQUIP_EXP_1_MANY:
					type = 1;
					break;
				
				case G_ID_EQUIP_EXP_2_MANY:
					type = 1;
					break;
				
				case G_ID_EQUIP_EXP_3_MANY:
					type = 1;
					break;
				
				case G_ID_EQUIP_EXP_4_MANY:
					type = 1;
					break;
				
				//-- メダル
				case G_ID_MEDAL_60:
					type = 0;
					break;
				
				case G_ID_MEDAL_70:
					type = 0;
					break;
				
				case G_ID_MEDAL_80:
					type = 0;
					break;
				
				case G_ID_MEDAL_90:
					type = 0;
					break;
				
				case G_ID_MEDAL_100:
					type = 0;
					break;
			}
			
			return type;
		}
		
		public void Init()
		{
			this.id_ = -1;
		}
		
		public void Init( int id )
		{
			this.id_ = id;
		}
		
		public static string GetName(int id)
		{
			string html = string.Empty;
			
			switch(id)
			{
				//-- 創作ポイント全回復
				case G_ID_1:
					html = "創作ﾎﾟｲﾝﾄ全回復";
					break;
				
				//-- ユニットセット
				case G_ID_SET_BRIRILIN:
					html =  system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ｶｲﾛ芋ﾖｳｶﾝ" + '\t' + "" + 1 );
					break;
				
				case G_ID_SET_WAIRO:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾜｲﾛｹｰｷ" + '\t' + "" + 1 );
					break;
				
				case G_ID_SET_3DAN:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "3段ﾎｰﾙ" + '\t' + "" + 1 );
					break;
				
				case G_ID_SET_BABAROA:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾊﾞﾊﾞﾛｱ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_BAUMU:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾊﾞｳﾑｸｰﾍﾝ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_CHOCOLAT:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ｼｮｺﾗ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_PUFF:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ｼｭｰｸﾘｰﾑ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_DONUT:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾄﾞｰﾅﾂ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_GRANITE:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ｸﾞﾗﾆﾃ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_HUGE_PDING:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾃﾞｶﾌﾟﾘﾝ" + '\t' + "" + 1 );
					break;
				
				case G_ID_SET_JUMBO_PAFE:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾋﾞｯｸﾞﾊﾟﾌｪ" + '\t' + "" + 1 );
					break;
				
				case G_ID_SET_M_TOWER:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾏｶﾛﾝﾀﾜｰ" + '\t' + "" + 1 );
					break;
				
				case G_ID_SET_NOER:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾌﾞｯｼｭﾉｴﾙ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_PANNA:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾊﾟﾝﾅｺｯﾀ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_PDING:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾌﾟﾘﾝ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_ROLE:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾛｰﾙｹｰｷ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_SHORT:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ｼｮｰﾄｹｰｷ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_TARTO:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾀﾙﾄ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_TIRAMIS:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾃｨﾗﾐｽ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_VANILLA:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾊﾞﾆﾗｱｲｽ" + '\t' + "" + 3 );
					break;
				
				case G_ID_SET_WAFFLE:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾜｯﾌﾙ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_ZAHHA:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ｻﾞｯﾊﾄﾙﾃ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_MILLE:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾐﾙﾌｨｰﾕ" + '\t' + "" + 2 );
					break;
				
				case G_ID_SET_R_CHEEZE:
					html = system.BririlinText.LT( "<0>ｾｯﾄ <1>個", "ﾚｱﾁｰｽﾞｹｰｷ" + '\t' + "" + 2 );
					break;
				
				case G_ID_26:
					html = system.BririlinText.LT( "", G_ID_26 );
					break;
				
				case G_ID_27:
					html = system.BririlinText.LT( "", G_ID_INTERIOR_RARE_2 );
					break;
				
				case G_ID_28:
					html = system.BririlinText.LT( "", 75 );
					break;
				
				case G_ID_29:
					html = system.BririlinText.LT( "", 100 );
					break;
				
				case G_ID_30:
					html = system.BririlinText.LT( "", 200 );
					break;
				
				//-- メダル
				case G_ID_MEDAL_1:
					html = system.BririlinText.LT( "", 1 );
					break;
				
				case G_ID_MEDAL_2:
					html = system.BririlinText.LT( "", 2 );
					break;
				
				case G_ID_MEDAL_3:
					html = system.BririlinText.LT( "", 3 );
					break;
				
				case G_ID_MEDAL_4:
					html = system.BririlinText.LT( "", 4 );
					break;
				
				case G_ID_MEDAL_5:
					html = system.BririlinText.LT( "", 5 );
					break;
				
				case G_ID_MEDAL_6:
					html = system.BririlinText.LT( "", 6 );
					break;
				
				case G_ID_MEDAL_7:
					html = system.BririlinText.LT( "", 7 );
					break;
				
				case G_ID_MEDAL_8:
					html = system.BririlinText.LT( "", 8 );
					break;
				
				case G_ID_MEDAL_9:
					html = system.BririlinText.LT( "", 9 );
					break;
				
				case G_ID_MEDAL_10:
					html = system.BririlinText.LT( "", G_ID_SET_HUGE_PDING );
					break;
				
				case G_ID_MEDAL_20:
					html = system.BririlinText.LT( "", G_ID_SET_VANILLA );
					break;
				
				case G_ID_MEDAL_25:
					html = system.BririlinText.LT( "", G_ID_26 );
					break;
				
				case G_ID_MEDAL_30:
					html = system.BririlinText.LT( "", G_ID_MEDAL_1 );
					break;
				
				case G_ID_MEDAL_40:
					html = system.BririlinText.LT( "", G_ID_MEDAL_20 );
					break;
				
				case G_ID_MEDAL_50:
					html = system.BririlinText.LT( "", G_ID_INTERIOR_RARE_2 );
					break;
				
				//-- 製品消費EXP
				case G_ID_EQUIP_EXP_1:
					html = MoveItem.GetName(G_ID_MEDAL_100);
					break;
				
				case G_ID_EQUIP_EXP_2:
					html = MoveItem.GetName(G_ID_EQUIP_EXP_1_MANY);
					break;
				
				case G_ID_EQUIP_EXP_3:
					html = MoveItem.GetName(G_ID_EQUIP_EXP_2_MANY);
					break;
				
				case G_ID_EQUIP_EXP_4:
					html = MoveItem.GetName(G_ID_EQUIP_EXP_3_MANY);
					break;
				
				//-- レア
				//-- インテリア
				case G_ID_INTERIOR_RARE_1:
					//-- アサイヨｺﾞﾛ
					html = "珍しいｲﾝﾃﾘｱ";
					break;
				
				case G_ID_INTERIOR_RARE_2:
					//-- ﾔｼｷｰﾖﾎｲｺﾞﾛ
					html = "珍しいｲﾝﾃﾘｱ";
					break;
				
				case G_ID_INTERIOR_RARE_3:
					//-- ﾜﾘﾔｽｷｰﾖｶﾜﾕｶ
					html = "珍しいｲﾝﾃﾘｱ";
					break;
				
				case G_ID_INTERIOR_RARE_4:
					//-- ﾀﾞｲﾒｲﾜﾝｺﾞﾛﾌ｡ﾎﾘﾖｳｶｼ
					html = "珍しいｲﾝﾃﾘｱ";
					break;
				
				case G_ID_INTERIOR_RARE_5:
					//-- ｺｰｼﾞﾂｲﾀｷﾞﾝﾓｶｼｷﾖｳｶｼﾂ
					html = "珍しいｲﾝﾃﾘｱ";
					break;
				
				//-- 創作ポイント限界値 + 1
				case G_ID_SOUSAKU_MAX_UP:
					//-- 創作P:ｹﾞﾝｶｲ+1
					html = "創作P 限界+1";
					break;
				
				//-- メダル
				case G_ID_MEDAL_60:
					//-- ﾒﾀﾞﾙ:60
					html = system.BririlinText.LT( "", G_ID_EQUIP_EXP_1_MANY );
					break;
				
				case G_ID_MEDAL_70:
					//-- ﾒﾀﾞﾙ:70
					html = system.BririlinText.LT( "", 70 );
					break;
				
				case G_ID_MEDAL_80:
					//-- ﾒﾀﾞﾙ:80
					html = system.BririlinText.LT( "", 80 );
					break;
				
				case G_ID_MEDAL_90:
					//-- ﾒﾀﾞﾙ:90
					html = system.BririlinText.LT( "", 90 );
					break;
				
				case G_ID_MEDAL_100:
					//-- ﾒﾀﾞﾙ:100
					html = system.BririlinText.LT( "", 100 );
					break;
				
				//-- 製品消費EXP
				case G_ID_EQUIP_EXP_1_MANY:
					html = system.BririlinText.LT("<0><1>個", MoveItem.GetName(G_ID_MEDAL_100) + '\t' + "" + 3 );
					break;
				
				case G_ID_EQUIP_EXP_2_MANY:
					html = system.BririlinText.LT("<0><1>個", MoveItem.GetName(G_ID_EQUIP_EXP_1_MANY) + '\t' + "" + 3 );
					break;
				
				case G_ID_EQUIP_EXP_3_MANY:
					html = system.BririlinText.LT("<0><1>個", MoveItem.GetName(G_ID_EQUIP_EXP_2_MANY) + '\t' + "" + 3 );
					break;
				
				case G_ID_EQUIP_EXP_4_MANY:
					html = system.BririlinText.LT("<0><1>個", MoveItem.GetName(G_ID_EQUIP_EXP_3_MANY) + '\t' + "" + 3 );
					break;
			}
			
			return html;
		}
		
		public static readonly int[][] itemInteriorList_1 = new int[][]{ new int[]{0, 7}, new int[]{1, 5}, new int[]{2, 4}, new int[]{3, 3}, new int[]{5, 4}, new int[]{6, 7}, new int[]{7, 3} };//アサイヨゴロ
		public static readonly int[][] itemInteriorList_2 = new int[][]{ new int[]{0, 2}, new int[]{1, 4}, new int[]{2, 7}, new int[]{3, 4}, new int[]{3, 5}, new int[]{4, 2}, new int[]{6, 1}, new int[]{7, 7} };//ﾔｼｷｰﾖﾎｲｺﾞﾛ
		public static readonly int[][] itemInteriorList_3 = new int[][]{ new int[]{0, 3}, new int[]{1, 1}, new int[]{2, 2}, new int[]{3, 1}, new int[]{4, 1}, new int[]{5, 7}, new int[]{6, 4}, new int[]{7, 2} };//ﾜﾘﾔｽｷｰﾖｶﾜﾕｶ
		public static readonly int[][] itemInteriorList_4 = new int[][]{ new int[]{0, 4}, new int[]{1, 2}, new int[]{2, 5}, new int[]{3, 7}, new int[]{4, 4}, new int[]{5, 1}, new int[]{6, 3}, new int[]{7, 1} };//ﾀﾞｲﾒｲﾜﾝｺﾞﾛﾌ｡ﾎﾘﾖｳｶｼ
		public static readonly int[][] itemInteriorList_5 = new int[][]{ new int[]{0, 1}, new int[]{1, 7}, new int[]{2, 1}, new int[]{3, 2}, new int[]{4, 3}, new int[]{5, 2}, new int[]{6, 5}, new int[]{7, 4} };//ｺｰｼﾞﾂｲﾀｷﾞﾝﾓｶｼｷﾖｳｶｼﾂ
		
		public static bool addedCampaignRare_ = false;
		
		public static int addedCampaignRareMasuID_ = -1;
		
		public static int[] rare_rank_1_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_CHOCOLAT,
			GatyaItem.G_ID_SET_VANILLA,
			GatyaItem.G_ID_SET_SHORT,
			GatyaItem.G_ID_SET_CHOCOLAT,
			GatyaItem.G_ID_SET_VANILLA,
			GatyaItem.G_ID_SET_SHORT,
			GatyaItem.G_ID_SET_CHOCOLAT,
			GatyaItem.G_ID_SET_VANILLA,
			GatyaItem.G_ID_SET_SHORT,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_SET_ROLE,
			GatyaItem.G_ID_SET_BAUMU
		};
		
		public static int[] rare_rank_1_item_silver = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_1_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_2_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_PUFF,
			GatyaItem.G_ID_SET_DONUT,
			GatyaItem.G_ID_SET_PDING,
			GatyaItem.G_ID_SET_PUFF,
			GatyaItem.G_ID_SET_DONUT,
			GatyaItem.G_ID_SET_PDING,
			GatyaItem.G_ID_SET_PUFF,
			GatyaItem.G_ID_SET_DONUT,
			GatyaItem.G_ID_SET_PDING,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_SET_ZAHHA,
			GatyaItem.G_ID_SET_R_CHEEZE
		};
		
		public static int[] rare_rank_2_item_silver = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_2_MANY,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_2_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_3_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_TIRAMIS,
			GatyaItem.G_ID_SET_WAFFLE,
			GatyaItem.G_ID_SET_GRANITE,
			GatyaItem.G_ID_SET_TIRAMIS,
			GatyaItem.G_ID_SET_WAFFLE,
			GatyaItem.G_ID_SET_GRANITE,
			GatyaItem.G_ID_SET_TIRAMIS,
			GatyaItem.G_ID_SET_WAFFLE,
			GatyaItem.G_ID_SET_GRANITE,
			GatyaItem.G_ID_MEDAL_60,
			GatyaItem.G_ID_SET_NOER,
			GatyaItem.G_ID_SET_TARTO
		};
		
		public static int[] rare_rank_3_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_CHOCOLAT,
			GatyaItem.G_ID_SET_VANILLA,
			GatyaItem.G_ID_SET_SHORT,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_3_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_4_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_PANNA,
			GatyaItem.G_ID_SET_BABAROA,
			GatyaItem.G_ID_SET_MILLE,
			GatyaItem.G_ID_SET_PANNA,
			GatyaItem.G_ID_SET_BABAROA,
			GatyaItem.G_ID_SET_MILLE,
			GatyaItem.G_ID_SET_PANNA,
			GatyaItem.G_ID_SET_BABAROA,
			GatyaItem.G_ID_SET_MILLE,
			GatyaItem.G_ID_MEDAL_60,
			GatyaItem.G_ID_SET_NOER,
			GatyaItem.G_ID_SET_TARTO
		};
		
		public static int[] rare_rank_4_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_PUFF,
			GatyaItem.G_ID_SET_DONUT,
			GatyaItem.G_ID_SET_PDING,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_60
		};
		
		public static int[] rare_rank_4_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_5_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_ROLE,
			GatyaItem.G_ID_SET_BAUMU,
			GatyaItem.G_ID_SET_ROLE,
			GatyaItem.G_ID_SET_BAUMU,
			GatyaItem.G_ID_SET_ROLE,
			GatyaItem.G_ID_SET_BAUMU,
			GatyaItem.G_ID_EQUIP_EXP_4_MANY,
			GatyaItem.G_ID_MEDAL_70,
			GatyaItem.G_ID_SET_3DAN
		};
		
		public static int[] rare_rank_5_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_TIRAMIS,
			GatyaItem.G_ID_SET_WAFFLE,
			GatyaItem.G_ID_SET_GRANITE,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_60
		};
		
		public static int[] rare_rank_5_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_6_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_ZAHHA,
			GatyaItem.G_ID_SET_R_CHEEZE,
			GatyaItem.G_ID_SET_ZAHHA,
			GatyaItem.G_ID_SET_R_CHEEZE,
			GatyaItem.G_ID_SET_ZAHHA,
			GatyaItem.G_ID_SET_R_CHEEZE,
			GatyaItem.G_ID_EQUIP_EXP_4_MANY,
			GatyaItem.G_ID_MEDAL_70,
			GatyaItem.G_ID_SET_HUGE_PDING
		};
		
		public static int[] rare_rank_6_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_PANNA,
			GatyaItem.G_ID_SET_BABAROA,
			GatyaItem.G_ID_SET_MILLE,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_60
		};
		
		public static int[] rare_rank_6_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_7_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_NOER,
			GatyaItem.G_ID_SET_TARTO,
			GatyaItem.G_ID_SET_NOER,
			GatyaItem.G_ID_SET_TARTO,
			GatyaItem.G_ID_SET_NOER,
			GatyaItem.G_ID_SET_TARTO,
			GatyaItem.G_ID_EQUIP_EXP_4_MANY,
			GatyaItem.G_ID_SET_M_TOWER,
			GatyaItem.G_ID_MEDAL_80
		};
		
		public static int[] rare_rank_7_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_ROLE,
			GatyaItem.G_ID_SET_BAUMU,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_70
		};
		
		public static int[] rare_rank_7_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_8_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_3DAN,
			GatyaItem.G_ID_SET_HUGE_PDING,
			GatyaItem.G_ID_SET_3DAN,
			GatyaItem.G_ID_SET_HUGE_PDING,
			GatyaItem.G_ID_SET_3DAN,
			GatyaItem.G_ID_SET_HUGE_PDING,
			GatyaItem.G_ID_EQUIP_EXP_4_MANY,
			GatyaItem.G_ID_SET_JUMBO_PAFE,
			GatyaItem.G_ID_MEDAL_80
		};
		
		public static int[] rare_rank_8_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_ZAHHA,
			GatyaItem.G_ID_SET_R_CHEEZE,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_70
		};
		
		public static int[] rare_rank_8_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_9_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_JUMBO_PAFE,
			GatyaItem.G_ID_SET_M_TOWER,
			GatyaItem.G_ID_SET_JUMBO_PAFE,
			GatyaItem.G_ID_SET_M_TOWER,
			GatyaItem.G_ID_EQUIP_EXP_4_MANY,
			GatyaItem.G_ID_SET_WAIRO,
			GatyaItem.G_ID_MEDAL_90
		};
		
		public static int[] rare_rank_9_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_NOER,
			GatyaItem.G_ID_SET_TARTO,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_70
		};
		
		public static int[] rare_rank_9_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_50
		};
		
		public static int[] rare_rank_10_item_gold = new int[]
		{
			GatyaItem.G_ID_SET_BRIRILIN,
			GatyaItem.G_ID_SET_WAIRO,
			GatyaItem.G_ID_EQUIP_EXP_4_MANY,
			GatyaItem.G_ID_MEDAL_100
		};
		
		public static int[] rare_rank_10_item_silver = new int[]
		{
			GatyaItem.G_ID_SET_3DAN,
			GatyaItem.G_ID_SET_HUGE_PDING,
			GatyaItem.G_ID_EQUIP_EXP_3_MANY,
			GatyaItem.G_ID_MEDAL_70
		};
		
		public static int[] rare_rank_10_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_50
		};
		
		//ここから　普通排出
		public static int[] normal_rank_1_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_1
		};
		
		public static int[] normal_rank_1_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_4
		};
		
		public static int[] normal_rank_1_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_2,
			GatyaItem.G_ID_MEDAL_1
		};
		
		public static int[] normal_rank_2_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_MEDAL_20,
			GatyaItem.G_ID_MEDAL_10
		};
		
		public static int[] normal_rank_2_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_5
		};
		
		public static int[] normal_rank_2_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_2
		};
		
		public static int[] normal_rank_3_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_MEDAL_20,
			GatyaItem.G_ID_MEDAL_10
		};
		
		public static int[] normal_rank_3_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_6,
			GatyaItem.G_ID_MEDAL_5
		};
		
		public static int[] normal_rank_3_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_3
		};
		
		public static int[] normal_rank_4_item_gold = new int[]
		{
			
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_1,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_MEDAL_20,
			GatyaItem.G_ID_MEDAL_10
		};
		
		public static int[] normal_rank_4_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_6
		};
		
		public static int[] normal_rank_4_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_3
		};
		
		public static int[] normal_rank_5_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_10
		};
		
		public static int[] normal_rank_5_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_7,
			GatyaItem.G_ID_MEDAL_6
		};
		
		public static int[] normal_rank_5_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_4,
			GatyaItem.G_ID_EQUIP_EXP_1
		};
		
		public static int[] normal_rank_6_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_20
		};
		
		public static int[] normal_rank_6_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_7
		};
		
		public static int[] normal_rank_6_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_4,
			GatyaItem.G_ID_EQUIP_EXP_1
		};
		
		public static int[] normal_rank_7_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_MEDAL_30,
			GatyaItem.G_ID_MEDAL_20
		};
		
		public static int[] normal_rank_7_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_8,
			GatyaItem.G_ID_MEDAL_7
		};
		
		public static int[] normal_rank_7_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_4,
			GatyaItem.G_ID_EQUIP_EXP_1
		};
		
		public static int[] normal_rank_8_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_20
		};
		
		public static int[] normal_rank_8_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_8
		};
		
		public static int[] normal_rank_8_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_5,
			GatyaItem.G_ID_EQUIP_EXP_1
		};

		public static int[] normal_rank_9_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_2,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_MEDAL_40,
			GatyaItem.G_ID_MEDAL_20
		};
		
		public static int[] normal_rank_9_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_9,
			GatyaItem.G_ID_MEDAL_8
		};
		
		public static int[] normal_rank_9_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_5,
			GatyaItem.G_ID_EQUIP_EXP_1
		};
		
		public static int[] normal_rank_10_item_gold = new int[]
		{
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_EQUIP_EXP_3,
			GatyaItem.G_ID_MEDAL_50,
			GatyaItem.G_ID_MEDAL_25
		};
		
		public static int[] normal_rank_10_item_silver = new int[]
		{
			GatyaItem.G_ID_MEDAL_10
		};
		
		public static int[] normal_rank_10_item_blond = new int[]
		{
			GatyaItem.G_ID_MEDAL_5,
			GatyaItem.G_ID_EQUIP_EXP_2
		};

		public static int GetNowAppearItemRare( int rank, int box, int masuID )
		{
			int amount = 0;
			
			if( box == 0 )
			{
				switch( rank )
				{
					case 0:
						amount = GatyaItem.rare_rank_1_item_blond[main.AppData.Random(GatyaItem.rare_rank_1_item_blond.Length)];
						break;
					
					case 1:
						amount = GatyaItem.rare_rank_2_item_blond[main.AppData.Random(GatyaItem.rare_rank_2_item_blond.Length)];
						break;
					
					case 2:
						amount = GatyaItem.rare_rank_3_item_blond[main.AppData.Random(GatyaItem.rare_rank_3_item_blond.Length)];
						break;
					
					case 3:
						amount = GatyaItem.rare_rank_4_item_blond[main.AppData.Random(GatyaItem.rare_rank_4_item_blond.Length)];
						break;
					
					case 4:
						amount = GatyaItem.rare_rank_5_item_blond[main.AppData.Random(GatyaItem.rare_rank_5_item_blond.Length)];
						break;
					
					case 5:
						amount = GatyaItem.rare_rank_6_item_blond[main.AppData.Random(GatyaItem.rare_rank_6_item_blond.Length)];
						break;
					
					case 6:
						amount = GatyaItem.rare_rank_7_item_blond[main.AppData.Random(GatyaItem.rare_rank_7_item_blond.Length)];
						break;
					
					case 7:
						amount = GatyaItem.rare_rank_8_item_blond[main.AppData.Random(GatyaItem.rare_rank_8_item_blond.Length)];
						break;
					
					case 8:
						amount = GatyaItem.rare_rank_9_item_blond[main.AppData.Random(GatyaItem.rare_rank_9_item_blond.Length)];
						break;
					
					case 9:
						amount = GatyaItem.rare_rank_10_item_blond[main.AppData.Random(GatyaItem.rare_rank_10_item_blond.Length)];
						break;
				}
			}
			else if( box == 1 )
			{
				switch( rank )
				{
					case 0:
						amount = GatyaItem.rare_rank_1_item_silver[main.AppData.Random(GatyaItem.rare_rank_1_item_silver.Length)];
						break;
					
					case 1:
						amount = GatyaItem.rare_rank_2_item_silver[main.AppData.Random(GatyaItem.rare_rank_2_item_silver.Length)];
						break;
					
					case 2:
						amount = GatyaItem.rare_rank_3_item_silver[main.AppData.Random(GatyaItem.rare_rank_3_item_silver.Length)];
						break;
					
					case 3:
						amount = GatyaItem.rare_rank_4_item_silver[main.AppData.Random(GatyaItem.rare_rank_4_item_silver.Length)];
						break;
					
					case 4:
						amount = GatyaItem.rare_rank_5_item_silver[main.AppData.Random(GatyaItem.rare_rank_5_item_silver.Length)];
						break;
					
					case 5:
						amount = GatyaItem.rare_rank_6_item_silver[main.AppData.Random(GatyaItem.rare_rank_6_item_silver.Length)];
						break;
					
					case 6:
						amount = GatyaItem.rare_rank_7_item_silver[main.AppData.Random(GatyaItem.rare_rank_7_item_silver.Length)];
						break;
					
					case 7:
						amount = GatyaItem.rare_rank_8_item_silver[main.AppData.Random(GatyaItem.rare_rank_8_item_silver.Length)];
						break;
					
					case 8:
						amount = GatyaItem.rare_rank_9_item_silver[main.AppData.Random(GatyaItem.rare_rank_9_item_silver.Length)];
						break;
					
					case 9:
						amount = GatyaItem.rare_rank_10_item_silver[main.AppData.Random(GatyaItem.rare_rank_10_item_silver.Length)];
						break;
				}
			}
			else if( box == 2 )
			{
				switch( rank )
				{
					case 0:
						amount = GatyaItem.rare_rank_1_item_gold[main.AppData.Random(GatyaItem.rare_rank_1_item_gold.Length)];
						break;
					
					case 1:
						amount = GatyaItem.rare_rank_2_item_gold[main.AppData.Random(GatyaItem.rare_rank_2_item_gold.Length)];
						break;
					
					case 2:
						amount = GatyaItem.rare_rank_3_item_gold[main.AppData.Random(GatyaItem.rare_rank_3_item_gold.Length)];
						break;
					
					case 3:
						amount = GatyaItem.rare_rank_4_item_gold[main.AppData.Random(GatyaItem.rare_rank_4_item_gold.Length)];
						break;
					
					case 4:
						amount = GatyaItem.rare_rank_5_item_gold[main.AppData.Random(GatyaItem.rare_rank_5_item_gold.Length)];
						break;
					
					case 5:
						amount = GatyaItem.rare_rank_6_item_gold[main.AppData.Random(GatyaItem.rare_rank_6_item_gold.Length)];
						break;
					
					case 6:
						amount = GatyaItem.rare_rank_7_item_gold[main.AppData.Random(GatyaItem.rare_rank_7_item_gold.Length)];
						break;
					
					case 7:
						amount = GatyaItem.rare_rank_8_item_gold[main.AppData.Random(GatyaItem.rare_rank_8_item_gold.Length)];
						break;
					
					case 8:
						amount = GatyaItem.rare_rank_9_item_gold[main.AppData.Random(GatyaItem.rare_rank_9_item_gold.Length)];
						break;
					
					case 9:
						amount = GatyaItem.rare_rank_10_item_gold[main.AppData.Random(GatyaItem.rare_rank_10_item_gold.Length)];
						break;
				}
			}
			
			
			//-- インテリアを出す場合
			if(box == 2 && form.SubForm.CheckAddSlotInterior() == true && main.AppData.Random(3) == 1)
			{
				switch(rank)
				{
					case 0:
					case 1:
						if(true == CheckRestInteriorLevel_1())
						{
							//-- アサイヨｺﾞﾛ
							amount = GatyaItem.G_ID_INTERIOR_RARE_1;
						}
						break;
					
					case 2:
					case 3:
						if(true == CheckRestInteriorLevel_2())
						{
							amount = GatyaItem.G_ID_INTERIOR_RARE_2;
						}
						break;
					
					case 4:
					case 5:
						if(true == CheckRestInteriorLevel_3())
						{
							amount = GatyaItem.G_ID_INTERIOR_RARE_3;
						}
						break;
					
					case 6:
					case 7:
						if(true == CheckRestInteriorLevel_4())
						{
							amount = GatyaItem.G_ID_INTERIOR_RARE_4;
						}
						break;
					
					case 8:
					case 9:
						if(true == CheckRestInteriorLevel_5())
						{
							amount = GatyaItem.G_ID_INTERIOR_RARE_5;
						}
						break;
				}
			}

			//-- 創作ポイント上限照会を出す場合
			if(box == 2 && form.SubForm.CheckAddSlotSousakuMaxUp()
				&& main.AppData.GetInstance().GetGatyaGetSousakuAmount() < 5 && main.AppData.Random(3)==0 )
			{
				//-- 創作P上限+1
				amount = GatyaItem.G_ID_SOUSAKU_MAX_UP;
			}
			
			//-- 年末限定ガチャ
			if(main.AppData.GetInstance().CheckGatyaCampaignNow() == true
				&& GatyaItem.addedCampaignRare_ == false
				&& box == 2 )
			{
				int nowRank = 7 + main.AppData.Random(3);
				
				if(nowRank > 9)
				{
					nowRank = 9;
				}
				
				switch( nowRank )
				{
					case 7:
						amount = GatyaItem.rare_rank_8_item_gold[main.AppData.Random(GatyaItem.rare_rank_8_item_gold.Length)];
						break;
					
					case 8:
						amount = GatyaItem.rare_rank_9_item_gold[main.AppData.Random(GatyaItem.rare_rank_9_item_gold.Length)];
						break;
					
					case 9:
						amount = GatyaItem.rare_rank_10_item_gold[main.AppData.Random(GatyaItem.rare_rank_10_item_gold.Length)];
						break;
				}
				
				GatyaItem.addedCampaignRare_ = true;
				GatyaItem.addedCampaignRareMasuID_ = masuID;
			}
			
			//-- とちり対策
			if(form.GameForm.GetAvailProductAmount() <= 3)
			{
				switch(amount)
				{
					case GatyaItem.G_ID_SET_3DAN:
					case GatyaItem.G_ID_SET_BAUMU:
					case GatyaItem.G_ID_SET_HUGE_PDING:
					case GatyaItem.G_ID_SET_JUMBO_PAFE:
					case GatyaItem.G_ID_SET_M_TOWER:
					case GatyaItem.G_ID_SET_TARTO:
					case GatyaItem.G_ID_SET_ZAHHA:
					case GatyaItem.G_ID_SET_R_CHEEZE:
						
						if(rank == 0 || rank == 1 || rank == 2)
						{
							amount = GatyaItem.G_ID_MEDAL_50;
						}
						else if(rank == 3 || rank == 4 || rank == 5)
						{
							amount = GatyaItem.G_ID_MEDAL_60;
						}
						else if(rank == 6 || rank == 7 || rank == 8 || rank == 9)
						{
							amount = GatyaItem.G_ID_MEDAL_70;
						}
						break;
						
				}
			}
			
			return amount;
		}
		
		
		
		public static int GetNowAppearItemNormal( int rank, int box )
		{
			int amount = 0;
			
			if( box == 0 )
			{
				switch( rank )
				{
					case 0:
						amount = GatyaItem.normal_rank_1_item_blond[main.AppData.Random(GatyaItem.normal_rank_1_item_blond.Length)];
						break;
					
					case 1:
						amount = GatyaItem.normal_rank_2_item_blond[main.AppData.Random(GatyaItem.normal_rank_2_item_blond.Length)];
						break;
					
					case 2:
						amount = GatyaItem.normal_rank_3_item_blond[main.AppData.Random(GatyaItem.normal_rank_3_item_blond.Length)];
						break;
					
					case 3:
						amount = GatyaItem.normal_rank_4_item_blond[main.AppData.Random(GatyaItem.normal_rank_4_item_blond.Length)];
						break;
					
					case 4:
						amount = GatyaItem.normal_rank_5_item_blond[main.AppData.Random(GatyaItem.normal_rank_5_item_blond.Length)];
						break;
					
					case 5:
						amount = GatyaItem.normal_rank_6_item_blond[main.AppData.Random(GatyaItem.normal_rank_6_item_blond.Length)];
						break;
					
					case 6:
						amount = GatyaItem.normal_rank_7_item_blond[main.AppData.Random(GatyaItem.normal_rank_7_item_blond.Length)];
						break;
					
					case 7:
						amount = GatyaItem.normal_rank_8_item_blond[main.AppData.Random(GatyaItem.normal_rank_8_item_blond.Length)];
						break;
					
					case 8:
						amount = GatyaItem.normal_rank_9_item_blond[main.AppData.Random(GatyaItem.normal_rank_9_item_blond.Length)];
						break;
					
					case 9:
						amount = GatyaItem.normal_rank_10_item_blond[main.AppData.Random(GatyaItem.normal_rank_10_item_blond.Length)];
						break;
				}
			}
			else if( box == 1 )
			{
				switch( rank )
				{
					case 0:
						amount = GatyaItem.normal_rank_1_item_silver[main.AppData.Random(GatyaItem.normal_rank_1_item_silver.Length)];
						break;
					
					case 1:
						amount = GatyaItem.normal_rank_2_item_silver[main.AppData.Random(GatyaItem.normal_rank_2_item_silver.Length)];
						break;
					
					case 2:
						amount = GatyaItem.normal_rank_3_item_silver[main.AppData.Random(GatyaItem.normal_rank_3_item_silver.Length)];
						break;
					
					case 3:
						amount = GatyaItem.normal_rank_4_item_silver[main.AppData.Random(GatyaItem.normal_rank_4_item_silver.Length)];
						break;
					
					case 4:
						amount = GatyaItem.normal_rank_5_item_silver[main.AppData.Random(GatyaItem.normal_rank_5_item_silver.Length)];
						break;
					
					case 5:
						amount = GatyaItem.normal_rank_6_item_silver[main.AppData.Random(GatyaItem.normal_rank_6_item_silver.Length)];
						break;
					
					case 6:
						amount = GatyaItem.normal_rank_7_item_silver[main.AppData.Random(GatyaItem.normal_rank_7_item_silver.Length)];
						break;
					
					case 7:
						amount = GatyaItem.normal_rank_8_item_silver[main.AppData.Random(GatyaItem.normal_rank_8_item_silver.Length)];
						break;
					
					case 8:
						amount = GatyaItem.normal_rank_9_item_silver[main.AppData.Random(GatyaItem.normal_rank_9_item_silver.Length)];
						break;
					
					case 9:
						amount = GatyaItem.normal_rank_10_item_silver[main.AppData.Random(GatyaItem.normal_rank_10_item_silver.Length)];
						break;
				}
			}
			else if( box == 2 )
			{
				switch( rank )
				{
					case 0:
						amount = GatyaItem.normal_rank_1_item_gold[main.AppData.Random(GatyaItem.normal_rank_1_item_gold.Length)];
						break;
					
					case 1:
						amount = GatyaItem.normal_rank_2_item_gold[main.AppData.Random(GatyaItem.normal_rank_2_item_gold.Length)];
						break;
					
					case 2:
						amount = GatyaItem.normal_rank_3_item_gold[main.AppData.Random(GatyaItem.normal_rank_3_item_gold.Length)];
						break;
					
					case 3:
						amount = GatyaItem.normal_rank_4_item_gold[main.AppData.Random(GatyaItem.normal_rank_4_item_gold.Length)];
						break;
					
					case 4:
						amount = GatyaItem.normal_rank_5_item_gold[main.AppData.Random(GatyaItem.normal_rank_5_item_gold.Length)];
						break;
					
					case 5:
						amount = GatyaItem.normal_rank_6_item_gold[main.AppData.Random(GatyaItem.normal_rank_6_item_gold.Length)];
						break;
					
					case 6:
						amount = GatyaItem.normal_rank_7_item_gold[main.AppData.Random(GatyaItem.normal_rank_7_item_gold.Length)];
						break;
					
					case 7:
						amount = GatyaItem.normal_rank_8_item_gold[main.AppData.Random(GatyaItem.normal_rank_8_item_gold.Length)];
						break;
					
					case 8:
						amount = GatyaItem.normal_rank_9_item_gold[main.AppData.Random(GatyaItem.normal_rank_9_item_gold.Length)];
						break;
					
					case 9:
						amount = GatyaItem.normal_rank_10_item_gold[main.AppData.Random(GatyaItem.normal_rank_10_item_gold.Length)];
						break;
				}
			}
			
			return amount;
		}
		
		public static bool CheckHaveInterior(int kind, int id)
		{
			bool have = false;
			
			switch(kind)
			{
				case 3:	// genkan
					if(main.AppData.interiorAvailGenkan_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 2:	// hashira
					if(main.AppData.interiorAvailHashira_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 1:	// hisashi
					if(main.AppData.interiorAvailHisashi_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 4: // inner shop
					if(main.AppData.interiorAvailInnerShop_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 5:	// kadan
					if(main.AppData.interiorAvailKadan_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 7:	// shutter
					if(main.AppData.interiorAvailShutter_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 6:	// table
					if(main.AppData.interiorAvailTable_[id] == true)
					{
						have = true;
					}
					
					break;
				
				case 0:	// yane
					if(main.AppData.interiorAvailYane_[id] == true)
					{
						have = true;
					}
					
					break;
			}
			
			return have;
		}
		
		public static bool CheckRestInteriorLevel_1()
		{
			bool have = false;
			
			for(int i = 0; i < GatyaItem.itemInteriorList_1.Length; i++)
			{
				if(GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_1[i][0], GatyaItem.itemInteriorList_1[i][1]) == false)
				{
					have = true;
					break;
				}
			}
			
			return have;
		}
		
		public static bool CheckRestInteriorLevel_2()
		{
			bool have = false;
			
			for(int i = 0; i < GatyaItem.itemInteriorList_2.Length; i++)
			{
				if(GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_2[i][0], GatyaItem.itemInteriorList_2[i][1]) == false)
				{
					have = true;
					break;
				}
			}
			
			return have;
		}
		
		public static bool CheckRestInteriorLevel_3()
		{
			bool have = false;
			
			for(int i = 0; i < GatyaItem.itemInteriorList_3.Length; i++)
			{
				if(GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_3[i][0], GatyaItem.itemInteriorList_3[i][1]) == false)
				{
					have = true;
					break;
				}
			}
			
			return have;
		}
		
		public static bool CheckRestInteriorLevel_4()
		{
			bool have = false;
			
			for(int i = 0; i < GatyaItem.itemInteriorList_4.Length; i++)
			{
				if(GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_4[i][0], GatyaItem.itemInteriorList_4[i][1]) == false)
				{
					have = true;
					break;
				}
			}
			
			return have;
		}
		
		public static bool CheckRestInteriorLevel_5()
		{
			bool have = false;
			
			for(int i = 0; i < GatyaItem.itemInteriorList_5.Length; i++)
			{
				if(GatyaItem.CheckHaveInterior(GatyaItem.itemInteriorList_5[i][0], GatyaItem.itemInteriorList_5[i][1]) == false)
				{
					have = true;
					break;
				}
			}
			
			return have;
		}
		
		public bool CheckGetMedalItem()
		{
			if( this.id_ == GatyaItem.G_ID_MEDAL_1
			 || this.id_ == GatyaItem.G_ID_MEDAL_2
			 || this.id_ == GatyaItem.G_ID_MEDAL_3
			 || this.id_ == GatyaItem.G_ID_MEDAL_4
			 || this.id_ == GatyaItem.G_ID_MEDAL_5
			 || this.id_ == GatyaItem.G_ID_MEDAL_6
			 || this.id_ == GatyaItem.G_ID_MEDAL_7
			 || this.id_ == GatyaItem.G_ID_MEDAL_8
			 || this.id_ == GatyaItem.G_ID_MEDAL_9
			 || this.id_ == GatyaItem.G_ID_MEDAL_10
			 || this.id_ == GatyaItem.G_ID_MEDAL_20
			 || this.id_ == GatyaItem.G_ID_MEDAL_25
			 || this.id_ == GatyaItem.G_ID_MEDAL_30
			 || this.id_ == GatyaItem.G_ID_MEDAL_40
			 || this.id_ == GatyaItem.G_ID_MEDAL_50
			 || this.id_ == GatyaItem.G_ID_MEDAL_60
			 || this.id_ == GatyaItem.G_ID_MEDAL_70
			 || this.id_ == GatyaItem.G_ID_MEDAL_80
			 || this.id_ == GatyaItem.G_ID_MEDAL_90
			 || this.id_ == GatyaItem.G_ID_MEDAL_100 )
			{
				return true;
			}
			
			return false;
		}
		
		public bool CheckGetInteriorItem()
		{
			if( this.id_ == GatyaItem.G_ID_INTERIOR_RARE_1
			 || this.id_ == GatyaItem.G_ID_INTERIOR_RARE_2
			 || this.id_ == GatyaItem.G_ID_INTERIOR_RARE_3
			 || this.id_ == GatyaItem.G_ID_INTERIOR_RARE_4
			 || this.id_ == GatyaItem.G_ID_INTERIOR_RARE_5 )
			{
				return true;
			}
			
			return false;
		}
		
		public bool CheckGetSousakuPointUp()
		{
			if( this.id_ == GatyaItem.G_ID_SOUSAKU_MAX_UP )
			{
				return true;
			}
			
			return false;
		}
		
		public int id_;
		//-- ユニットセット
		public const int G_ID_1 = 0;
		public const int G_ID_SET_BRIRILIN = 1;
		public const int G_ID_SET_WAIRO = 2;
		public const int G_ID_SET_3DAN = 3;
		public const int G_ID_SET_BABAROA = 4;
		public const int G_ID_SET_BAUMU = 5;
		public const int G_ID_SET_CHOCOLAT = 6;
		public const int G_ID_SET_PUFF = 7;
		public const int G_ID_SET_DONUT = 8;
		public const int G_ID_SET_GRANITE = 9;
		public const int G_ID_SET_HUGE_PDING = 10;
		public const int G_ID_SET_JUMBO_PAFE = 11;
		public const int G_ID_SET_M_TOWER = 12;
		public const int G_ID_SET_NOER = 13;
		public const int G_ID_SET_PANNA = 14;
		public const int G_ID_SET_PDING = 15;
		public const int G_ID_SET_ROLE = 16;
		public const int G_ID_SET_SHORT = 17;
		public const int G_ID_SET_TARTO = 18;
		public const int G_ID_SET_TIRAMIS = 19;
		public const int G_ID_SET_VANILLA = 20;
		public const int G_ID_SET_WAFFLE = 21;
		public const int G_ID_SET_ZAHHA = 22;
		public const int G_ID_SET_MILLE = 23;
		public const int G_ID_SET_R_CHEEZE = 24;
		public const int G_ID_26 = 25;
		public const int G_ID_27 = 26;
		public const int G_ID_28 = 27;
		public const int G_ID_29 = 28;
		public const int G_ID_30 = 29;
		//-- メダル
		public const int G_ID_MEDAL_1 = 30;
		public const int G_ID_MEDAL_2 = 31;
		public const int G_ID_MEDAL_3 = 32;
		public const int G_ID_MEDAL_4 = 33;
		public const int G_ID_MEDAL_5 = 34;
		public const int G_ID_MEDAL_6 = 35;
		public const int G_ID_MEDAL_7 = 36;
		public const int G_ID_MEDAL_8 = 37;
		public const int G_ID_MEDAL_9 = 38;
		public const int G_ID_MEDAL_10 = 39;
		public const int G_ID_MEDAL_20 = 40;
		public const int G_ID_MEDAL_25 = 41;
		public const int G_ID_MEDAL_30 = 42;
		public const int G_ID_MEDAL_40 = 43;
		public const int G_ID_MEDAL_50 = 44;
		//-- 製品消費EXP
		public const int G_ID_EQUIP_EXP_1 = 45;
		public const int G_ID_EQUIP_EXP_2 = 46;
		public const int G_ID_EQUIP_EXP_3 = 47;
		public const int G_ID_EQUIP_EXP_4 = 48;
		//-- レア
		//-- インテリア
		public const int G_ID_INTERIOR_RARE_1 = 49;
		public const int G_ID_INTERIOR_RARE_2 = 50;
		public const int G_ID_INTERIOR_RARE_3 = 51;
		public const int G_ID_INTERIOR_RARE_4 = 52;
		public const int G_ID_INTERIOR_RARE_5 = 53;
		//-- 創作ポイント限界値 + 1
		public const int G_ID_SOUSAKU_MAX_UP = 54;
		
		//-- メダル
		public const int G_ID_MEDAL_60 = 55;
		public const int G_ID_MEDAL_70 = 56;
		public const int G_ID_MEDAL_80 = 57;
		public const int G_ID_MEDAL_90 = 58;
		public const int G_ID_MEDAL_100 = 59;

		//-- 製品消費EXP
		public const int G_ID_EQUIP_EXP_1_MANY = 60;
		public const int G_ID_EQUIP_EXP_2_MANY = 61;
		public const int G_ID_EQUIP_EXP_3_MANY = 62;
		public const int G_ID_EQUIP_EXP_4_MANY = 63;
		
		//-- お祝いガチャ用
		public const int G_ID_ALL = 64;

		public const int G_AMOUNT_BRIRILIN = 1;
		public const int G_AMOUNT_WAIRO = 1;
		public const int G_AMOUNT_3DAN = 1;
		public const int G_AMOUNT_BABAROA = 2;
		public const int G_AMOUNT_BAUMU = 2;
		public const int G_AMOUNT_CHOCOLAT = 3;
		public const int G_AMOUNT_PUFF = 3;
		public const int G_AMOUNT_DONUT = 3;
		public const int G_AMOUNT_GRANITE = 2;
		public const int G_AMOUNT_HUGE_PDING = 1;
		public const int G_AMOUNT_JUMBO_PAFE = 1;
		public const int G_AMOUNT_M_TOWER = 1;
		public const int G_AMOUNT_NOER = 2;
		public const int G_AMOUNT_PANNA = 2;
		public const int G_AMOUNT_PDING = 3;
		public const int G_AMOUNT_ROLE = 2;
		public const int G_AMOUNT_SHORT = 3;
		public const int G_AMOUNT_TARTO = 2;
		public const int G_AMOUNT_TIRAMISU = 3;
		public const int G_AMOUNT_VANILLA = 3;
		public const int G_AMOUNT_WAFFLE = 2;
		public const int G_AMOUNT_ZAHHA = 2;
		public const int G_AMOUNT_MILLE = 2;
		public const int G_AMOUNT_R_CHEEZE = 2;
		public const int G_AMOUNT_CREAMYCROISSANT_NEW2 = 3;
		public const int G_AMOUNT_MUFFIN_NEW3 = 3;
		public const int G_AMOUNT_CHEESECAKE_NEW4 = 3;
		public const int G_AMOUNT_CHOCOLATELAVACAKE_NEW5 = 2;
		public const int G_AMOUNT_NAGASAKICAKE_NEW6 = 2;
		public const int G_AMOUNT_SOUFFLE_NEW7 = 2;
		public const int G_AMOUNT_BLACKFORESTCAKE_NEW8 = 1;

		public int box_;
		public int kind_;
		public int type_;	//-- ガチャでゲットしたらお知らせに載せる(true:載せる)
		internal int[] getAction = new int[2];
		internal int[] notGet = new int[2];
		internal int[] nowCheck = new int[2];
	}
}
