/*
 * Saves the whole game state as one record in a record store and refreshes a separate system
 * record around it. The save object's numbered binary slots are rebuilt one at a time from static
 * state held in GameForm, SubForm and AppData. Each slot gets a fresh in-memory stream, and most
 * slots start with an int count followed by the elements. The record is written once before this
 * rebuild and again after it, and then summary fields are copied into the system record. Loading
 * code has to read each slot with the same widths, order and prefixes used here.
 */
namespace main
{
	using data;
	using form;
	using game;
	using java.io;
	using java.lang;
	using bririlin.common.cfg;
	using bririlin.unity.io;
	using bririlin.unity.util;
	using System;

	public partial class AppData
	{
		/// <summary>
		/// Order matters here: the system record is saved first, then the game record twice, then
		/// the system record again. No exception is caught, so any failure while serializing
		/// reaches the caller, and the finally block still closes whatever stream and store are
		/// open. Slots that this method does not assign, such as 18, 66 and 67, keep whatever save_
		/// already held.
		/// </summary>
		private void _saveGame(bool autoauto)
		{
			// The system record is marked with 1 in ints[5] and persisted at once, before any game
			// data is written. The same value is set again and saved at the end, after the game
			// record has been stored.
			this.sys_.ints[5] = 1;
			this.SaveSystem();
			bririlin.unity.io.RecordStore rs = null;
			java.io.ByteArrayOutputStream bout = null;
			try
			{
				// This is set before the first ToByteArray call, so both record writes carry 100
				// in ints[0].
				this.save_.ints[0] = 100;
				// Store 0, record 1 is written here with the bins as they stood before this method
				// rebuilt them. The store is closed and reopened at the end, and the same record
				// is overwritten with the refreshed slots.
				rs = bririlin.unity.io.RecordStore.OpenRecordStore(0);
				rs.WriteRecord(1, this.save_.ToByteArray());
				// Copies the save's first string into the system record, so it can be read without
				// loading the full game record.
				this.sys_.strs[2] = this.save_.strs[0];
				// Slot 97 holds the protected counters in a fixed order: one long for money, then
				// eight ints. It has no count prefix, so the reader must take exactly these nine
				// values in this order.
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteLong(bout, this.secureMoney_.Get());
				StreamUtil.WriteInt(bout, this.secureMedal_.Get());
				StreamUtil.WriteInt(bout, this.secureTicket_.Get());
				StreamUtil.WriteInt(bout, this.secureMakePNow_.Get());
				StreamUtil.WriteInt(bout, this.secureMakePLimit_.Get());
				StreamUtil.WriteInt(bout, this.secureMoveLevel_.Get());
				StreamUtil.WriteInt(bout, this.secureMoveExp_.Get());
				StreamUtil.WriteInt(bout, this.secureTotalLogin_.Get());
				StreamUtil.WriteInt(bout, this.secureDendouP_.Get());
				this.save_.bins[97] = bout.ToByteArray();
				bout.Close();
				// The current application time is stamped as the last boot time after the
				// protected counters are captured. It also comes before the final record write, so
				// any change it makes to save_ is kept.
				this.SetLastBootTime(this.GetAppliTime());
				bout = new java.io.ByteArrayOutputStream();
				// Slot 98 is reached through the static instance rather than this. It holds an int
				// count, then each install entry's own Save output, in list order.
				StreamUtil.WriteInt(bout, AppData.instance_.installList_.Length);
				for (int i = 0; i < AppData.instance_.installList_.Length; i++)
				{
					AppData.instance_.installList_[i].Save(bout);
				}
				this.save_.bins[98] = bout.ToByteArray();
				bout = null;
				bout = new java.io.ByteArrayOutputStream();
				// Slot 0 holds the shelf count, then each shelf's Serialize output. Every element
				// is cast to data.Shelf, so an element of any other type throws
				// InvalidCastException and ends the save, with finally closing the open stream and
				// store.
				StreamUtil.WriteInt(bout, GameForm.shelf_.Size());
				for (int i = 0; i < GameForm.shelf_.Size(); i++)
				{
					((data.Shelf)GameForm.shelf_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[0] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Boolean-array slots such as this one, slot 1, use the same layout: an int
				// length, then one boolean per entry. A loader that allocates from the stored
				// length stays in step even if the array size changes.
				StreamUtil.WriteInt(bout, GameForm.availList_.Length);
				for (int i = 0; i < GameForm.availList_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.availList_[i]);
				}
				this.save_.bins[1] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.discoverComboList_.Length);
				for (int i = 0; i < GameForm.discoverComboList_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.discoverComboList_[i]);
				}
				this.save_.bins[3] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.chargeAvailableShelf_.Length);
				for (int i = 0; i < GameForm.chargeAvailableShelf_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.chargeAvailableShelf_[i]);
				}
				this.save_.bins[8] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 4 and 5 store int arrays as an int length followed by full ints, so unlike
				// the byte-narrowed slots further down, no value is truncated.
				StreamUtil.WriteInt(bout, GameForm.clerkManage_.Length);
				for (int i = 0; i < GameForm.clerkManage_.Length; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.clerkManage_[i]);
				}
				this.save_.bins[4] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.availableClerkList_.Length);
				for (int i = 0; i < GameForm.availableClerkList_.Length; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.availableClerkList_[i]);
				}
				this.save_.bins[5] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Customers in slot 2 and clerks in slot 6 are both cast to game.Human and written
				// with the same Serialize call, so both lists share one record format.
				StreamUtil.WriteInt(bout, GameForm.humans_.Size());
				for (int i = 0; i < GameForm.humans_.Size(); i++)
				{
					((game.Human)GameForm.humans_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[2] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.clerk_.Size());
				for (int i = 0; i < GameForm.clerk_.Size(); i++)
				{
					((game.Human)GameForm.clerk_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[6] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 7 has a fixed header of 1, then two sweets objects back to back. The header
				// does not count the two objects, so the reader must know that both follow.
				StreamUtil.WriteInt(bout, 1);
				GameForm.trendSweets_.Serialize(bout);
				GameForm.myselfSweets.Serialize(bout);
				this.save_.bins[7] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 38 follows the same pattern with a header of 1 and three sale sweets
				// objects, always in the order 1, 2, 3.
				StreamUtil.WriteInt(bout, 1);
				GameForm.moveSaleSweets_1.Serialize(bout);
				GameForm.moveSaleSweets_2.Serialize(bout);
				GameForm.moveSaleSweets_3.Serialize(bout);
				this.save_.bins[38] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.moveSellDiscoverCustomer_.Length);
				for (int i = 0; i < GameForm.moveSellDiscoverCustomer_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.moveSellDiscoverCustomer_[i]);
				}
				this.save_.bins[59] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 58 has no count prefix. It is a fixed 97 by 3 grid written row by row, 291
				// booleans in total, so the inner arrays must each hold at least 3 entries and the
				// outer array at least 97.
				for (int i = 0; i < 97; i++)
				{
					for (int j = 0; j < 3; j++)
					{
						StreamUtil.WriteBoolean(bout, GameForm.moveSellDiscoverItem_[i][j]);
					}
				}
				this.save_.bins[58] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 60 uses the same 97 by 3 row-major layout for the temporary grid, again
				// with no prefix.
				for (int i = 0; i < 97; i++)
				{
					for (int j = 0; j < 3; j++)
					{
						StreamUtil.WriteBoolean(bout, GameForm.moveSellDiscoverItemTemp_[i][j]);
					}
				}
				this.save_.bins[60] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 9's header is the constant 162, while the loop writes materialAll_.Size()
				// records. The header matches the number of records only when the list holds 162
				// materials.
				StreamUtil.WriteInt(bout, 162);
				for (int i = 0; i < GameForm.materialAll_.Size(); i++)
				{
					((data.Material)GameForm.materialAll_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[9] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 10 holds the recipe count, then each recipe's Serialize output.
				StreamUtil.WriteInt(bout, GameForm.allRecipe_.Size());
				for (int i = 0; i < GameForm.allRecipe_.Size(); i++)
				{
					((data.Sweets)GameForm.allRecipe_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[10] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 37 holds occurrences with an int count, then each entry serialized with its
				// index, the release time of the first entry and a change flag.
				StreamUtil.WriteInt(bout, GameForm.allMoveSellOccurenece_.Size());
				for (int i = 0; i < GameForm.allMoveSellOccurenece_.Size(); i++)
				{
					// The flag is true when either boost value differs from the previous entry.
					// Because the test is i - 1 > 0, it applies only from index 2 onward. For
					// example, i = 1 gives 0 > 0, which is false, so entries 0 and 1 are always
					// written with the flag false. At i = 2 with boostItemDrop_ values 3 and 5,
					// the difference is 2 and the flag becomes true.
					bool flag = false;
					if (i - 1 > 0)
					{
						if (((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i)).boostItemDrop_ - ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i - 1)).boostItemDrop_ != 0)
						{
							flag = true;
						}
						if (((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i)).boostTitleCustomer_ - ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i - 1)).boostTitleCustomer_ != 0)
						{
							flag = true;
						}
					}
					// The base time is always taken from element 0 and is looked up again on every
					// pass. Reading element 0 is only reached when the list is non-empty, because
					// the loop body does not run for size 0.
					long releaseTime = ((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_;
					((data.MoveSellOccurence)GameForm.allMoveSellOccurenece_.ElementAt(i)).Serialize(bout, i, releaseTime, flag);
				}
				this.save_.bins[37] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Past logs 1 to 4 go into slots 41 to 44. Each uses the same count, flag and
				// base-time rules as slot 37, and the base time comes from that log's own first
				// entry.
				StreamUtil.WriteInt(bout, GameForm.movePastLog1_.Size());
				for (int i = 0; i < GameForm.movePastLog1_.Size(); i++)
				{
					bool flag = false;
					if (i - 1 > 0)
					{
						if (((data.MoveSellOccurence)GameForm.movePastLog1_.ElementAt(i)).boostItemDrop_ - ((data.MoveSellOccurence)GameForm.movePastLog1_.ElementAt(i - 1)).boostItemDrop_ != 0)
						{
							flag = true;
						}
						if (((data.MoveSellOccurence)GameForm.movePastLog1_.ElementAt(i)).boostTitleCustomer_ - ((data.MoveSellOccurence)GameForm.movePastLog1_.ElementAt(i - 1)).boostTitleCustomer_ != 0)
						{
							flag = true;
						}
					}
					long releaseTime = ((data.MoveSellOccurence)GameForm.movePastLog1_.ElementAt(0)).releaseTime_;
					((data.MoveSellOccurence)GameForm.movePastLog1_.ElementAt(i)).Serialize(bout, i, releaseTime, flag);
				}
				this.save_.bins[41] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.movePastLog2_.Size());
				for (int i = 0; i < GameForm.movePastLog2_.Size(); i++)
				{
					bool flag = false;
					if (i - 1 > 0)
					{
						if (((data.MoveSellOccurence)GameForm.movePastLog2_.ElementAt(i)).boostItemDrop_ - ((data.MoveSellOccurence)GameForm.movePastLog2_.ElementAt(i - 1)).boostItemDrop_ != 0)
						{
							flag = true;
						}
						if (((data.MoveSellOccurence)GameForm.movePastLog2_.ElementAt(i)).boostTitleCustomer_ - ((data.MoveSellOccurence)GameForm.movePastLog2_.ElementAt(i - 1)).boostTitleCustomer_ != 0)
						{
							flag = true;
						}
					}
					long releaseTime = ((data.MoveSellOccurence)GameForm.movePastLog2_.ElementAt(0)).releaseTime_;
					((data.MoveSellOccurence)GameForm.movePastLog2_.ElementAt(i)).Serialize(bout, i, releaseTime, flag);
				}
				this.save_.bins[42] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.movePastLog3_.Size());
				for (int i = 0; i < GameForm.movePastLog3_.Size(); i++)
				{
					bool flag = false;
					if (i - 1 > 0)
					{
						if (((data.MoveSellOccurence)GameForm.movePastLog3_.ElementAt(i)).boostItemDrop_ - ((data.MoveSellOccurence)GameForm.movePastLog3_.ElementAt(i - 1)).boostItemDrop_ != 0)
						{
							flag = true;
						}
						if (((data.MoveSellOccurence)GameForm.movePastLog3_.ElementAt(i)).boostTitleCustomer_ - ((data.MoveSellOccurence)GameForm.movePastLog3_.ElementAt(i - 1)).boostTitleCustomer_ != 0)
						{
							flag = true;
						}
					}
					long releaseTime = ((data.MoveSellOccurence)GameForm.movePastLog3_.ElementAt(0)).releaseTime_;
					((data.MoveSellOccurence)GameForm.movePastLog3_.ElementAt(i)).Serialize(bout, i, releaseTime, flag);
				}
				this.save_.bins[43] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.movePastLog4_.Size());
				for (int i = 0; i < GameForm.movePastLog4_.Size(); i++)
				{
					bool flag = false;
					if (i - 1 > 0)
					{
						if (((data.MoveSellOccurence)GameForm.movePastLog4_.ElementAt(i)).boostItemDrop_ - ((data.MoveSellOccurence)GameForm.movePastLog4_.ElementAt(i - 1)).boostItemDrop_ != 0)
						{
							flag = true;
						}
						if (((data.MoveSellOccurence)GameForm.movePastLog4_.ElementAt(i)).boostTitleCustomer_ - ((data.MoveSellOccurence)GameForm.movePastLog4_.ElementAt(i - 1)).boostTitleCustomer_ != 0)
						{
							flag = true;
						}
					}
					long releaseTime = ((data.MoveSellOccurence)GameForm.movePastLog4_.ElementAt(0)).releaseTime_;
					((data.MoveSellOccurence)GameForm.movePastLog4_.ElementAt(i)).Serialize(bout, i, releaseTime, flag);
				}
				this.save_.bins[44] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Single-value slots from here on write a header of 1 and run a one-pass loop.
				// Slot 92 narrows the message value to sbyte with default unchecked wrapping: 100
				// stays 100, but 200 is stored as -56.
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.newProductionMessage_);
				}
				this.save_.bins[92] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 90 holds the current equipment as an int length followed by full ints.
				StreamUtil.WriteInt(bout, SubForm.equipItemNow_.Length);
				for (int i = 0; i < SubForm.equipItemNow_.Length; i++)
				{
					StreamUtil.WriteInt(bout, SubForm.equipItemNow_[i]);
				}
				this.save_.bins[90] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 91 packs seven fields under a header of 1: a result byte, a place byte, a
				// plan time as a short, the first plan entry as a byte, and three recipe ids as
				// bytes. The reader must use these exact widths in this order.
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.prepareMakeTresureResult_);
					StreamUtil.WriteByte(bout, (sbyte)SubForm.thisPlaceId_);
					// The plan time is narrowed to 16 bits, so a value of 40000 would wrap to
					// -25536 when stored.
					StreamUtil.WriteShort(bout, (short)SubForm.thisPlanTime_);
					StreamUtil.WriteByte(bout, (sbyte)SubForm.planNow_[0]);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.moveOkashi1_recipeId);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.moveOkashi2_recipeId);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.moveOkashi3_recipeId);
				}
				this.save_.bins[91] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					// Slots 96, 86, 87 and 88 each store one full int under a header of 1.
					StreamUtil.WriteInt(bout, GameForm.expandRecipeMaxAmount_);
				}
				this.save_.bins[96] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.now_mail_order);
				}
				this.save_.bins[86] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.nowMoveEndFrame_);
				}
				this.save_.bins[87] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.beforeTresureWait_);
				}
				this.save_.bins[88] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					// Slot 89 holds two booleans, success then failure, under a single header of
					// 1. The header counts groups, not values.
					StreamUtil.WriteBoolean(bout, GameForm.moveSalesSuccessed_);
					StreamUtil.WriteBoolean(bout, GameForm.moveSalesFailed_);
				}
				this.save_.bins[89] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.availShelfKind_.Length);
				for (int i = 0; i < GameForm.availShelfKind_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.availShelfKind_[i]);
				}
				this.save_.bins[11] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 12 is written as bytes, as are slots 13, 16, 21, 24, 26, 30, 31, 39 and 40.
				// Each element is cast to sbyte, so only values from -128 to 127 round-trip
				// unchanged.
				StreamUtil.WriteInt(bout, GameForm.investAvailable_.Length);
				for (int i = 0; i < GameForm.investAvailable_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.investAvailable_[i]);
				}
				this.save_.bins[12] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.eatTableAvailable.Length);
				for (int i = 0; i < GameForm.eatTableAvailable.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.eatTableAvailable[i]);
				}
				this.save_.bins[13] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 14 and 15 hold dough stock and conveyor items, each as a count followed by
				// the object's own Serialize output.
				StreamUtil.WriteInt(bout, GameForm.doughStock_.Size());
				for (int i = 0; i < GameForm.doughStock_.Size(); i++)
				{
					((data.Dough)GameForm.doughStock_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[14] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.okashiOnConveyor.Size());
				for (int i = 0; i < GameForm.okashiOnConveyor.Size(); i++)
				{
					((data.TempOkashi)GameForm.okashiOnConveyor.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[15] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.availConcours_.Length);
				for (int i = 0; i < GameForm.availConcours_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.availConcours_[i]);
				}
				this.save_.bins[16] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 17 holds held items as a count followed by each ItemData's Serialize
				// output.
				StreamUtil.WriteInt(bout, GameForm.haveItem_.Size());
				for (int i = 0; i < GameForm.haveItem_.Size(); i++)
				{
					((data.ItemData)GameForm.haveItem_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[17] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 54 to 57 store four parallel arrays of treasure-event data, each with its
				// own length and narrowed to short. The reader pairs entries by index, so the four
				// arrays must stay the same length.
				StreamUtil.WriteInt(bout, GameForm.tresureEventKind_.Length);
				for (int i = 0; i < GameForm.tresureEventKind_.Length; i++)
				{
					StreamUtil.WriteShort(bout, (short)GameForm.tresureEventKind_[i]);
				}
				this.save_.bins[54] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.tresureEventParam_.Length);
				for (int i = 0; i < GameForm.tresureEventParam_.Length; i++)
				{
					StreamUtil.WriteShort(bout, (short)GameForm.tresureEventParam_[i]);
				}
				this.save_.bins[55] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.tresureEventActTime_.Length);
				for (int i = 0; i < GameForm.tresureEventActTime_.Length; i++)
				{
					StreamUtil.WriteShort(bout, (short)GameForm.tresureEventActTime_[i]);
				}
				this.save_.bins[56] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.tresureEventRare_.Length);
				for (int i = 0; i < GameForm.tresureEventRare_.Length; i++)
				{
					StreamUtil.WriteShort(bout, (short)GameForm.tresureEventRare_[i]);
				}
				this.save_.bins[57] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 19 and 20 store availability flags as a length followed by booleans.
				StreamUtil.WriteInt(bout, GameForm.prouctionAvailable_.Length);
				for (int i = 0; i < GameForm.prouctionAvailable_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.prouctionAvailable_[i]);
				}
				this.save_.bins[19] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.developAvailableList_.Length);
				for (int i = 0; i < GameForm.developAvailableList_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.developAvailableList_[i]);
				}
				this.save_.bins[20] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 21 stores shop stock as one byte per entry, so a stock count above 127
				// would wrap to a negative value.
				StreamUtil.WriteInt(bout, GameForm.shop_item_stock.Length);
				for (int i = 0; i < GameForm.shop_item_stock.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.shop_item_stock[i]);
				}
				this.save_.bins[21] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.haveEquipItemAll_.Length);
				for (int i = 0; i < GameForm.haveEquipItemAll_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.haveEquipItemAll_[i]);
				}
				this.save_.bins[39] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.haveStockItemAll_.Length);
				for (int i = 0; i < GameForm.haveStockItemAll_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.haveStockItemAll_[i]);
				}
				this.save_.bins[40] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					// Slot 51 holds two medal counts as full ints under a header of 1.
					StreamUtil.WriteInt(bout, GameForm.getTresureMedal_);
					StreamUtil.WriteInt(bout, GameForm.getDendouMedal_);
				}
				this.save_.bins[51] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.flag_list.Length);
				for (int i = 0; i < GameForm.flag_list.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.flag_list[i]);
				}
				this.save_.bins[22] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 36 interleaves each result with its score. The loop bound is the length of
				// the result array, so the score array must be at least that long, or indexing
				// throws IndexOutOfRangeException.
				StreamUtil.WriteInt(bout, AppData.allAwardResult_.Length);
				for (int i = 0; i < AppData.allAwardResult_.Length; i++)
				{
					StreamUtil.WriteInt(bout, AppData.allAwardResult_[i]);
					StreamUtil.WriteInt(bout, AppData.allAwardResultScore_[i]);
				}
				this.save_.bins[36] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// The delay list is passed to WriteShort with no cast, so its element type already
				// fits that call.
				StreamUtil.WriteInt(bout, GameForm.delay_time_list.Length);
				for (int i = 0; i < GameForm.delay_time_list.Length; i++)
				{
					StreamUtil.WriteShort(bout, GameForm.delay_time_list[i]);
				}
				this.save_.bins[23] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.checkFirstComeInCustomer_.Length);
				for (int i = 0; i < GameForm.checkFirstComeInCustomer_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.checkFirstComeInCustomer_[i]);
				}
				this.save_.bins[24] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 25 has no prefix and always holds exactly 12 ints, so salesAll2_ must have
				// at least 12 entries.
				for (int i = 0; i < 12; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.salesAll2_[i]);
				}
				this.save_.bins[25] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 26 stores production levels as bytes. Slots 27 to 29 then store the three
				// experience thresholds as full-int arrays.
				StreamUtil.WriteInt(bout, GameForm.productionLv_.Length);
				for (int i = 0; i < GameForm.productionLv_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.productionLv_[i]);
				}
				this.save_.bins[26] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.productionNeedExpVolume_.Length);
				for (int i = 0; i < GameForm.productionNeedExpVolume_.Length; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.productionNeedExpVolume_[i]);
				}
				this.save_.bins[27] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.productionNeedExpTaste_.Length);
				for (int i = 0; i < GameForm.productionNeedExpTaste_.Length; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.productionNeedExpTaste_[i]);
				}
				this.save_.bins[28] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.productionNeedExpFlavor_.Length);
				for (int i = 0; i < GameForm.productionNeedExpFlavor_.Length; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.productionNeedExpFlavor_[i]);
				}
				this.save_.bins[29] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newRecipeDiscover.Length);
				for (int i = 0; i < GameForm.newRecipeDiscover.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.newRecipeDiscover[i]);
				}
				this.save_.bins[30] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.investAddFlag_.Length);
				for (int i = 0; i < GameForm.investAddFlag_.Length; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.investAddFlag_[i]);
				}
				this.save_.bins[31] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 32 and 93 each hold one sweets object under a header of 1.
				StreamUtil.WriteInt(bout, 1);
				GameForm.concour_sweets.Serialize(bout);
				this.save_.bins[32] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				SubForm.tempKyoukaSweets.Serialize(bout);
				this.save_.bins[93] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 33 and 34 store the current concours id and level as bytes. Slot 35 stores
				// the sale value as a full int.
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.nowConcourId_);
				}
				this.save_.bins[33] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteByte(bout, (sbyte)GameForm.nowConcourLv_);
				}
				this.save_.bins[34] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteInt(bout, GameForm.sale_concour_);
				}
				this.save_.bins[35] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 52 stores the place id again as a full int. Slot 91 holds the same value
				// narrowed to a byte, so the two copies differ for ids outside -128 to 127.
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteInt(bout, SubForm.thisPlaceId_);
				}
				this.save_.bins[52] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 72 to 77 store one boolean array each, as a length followed by values.
				StreamUtil.WriteInt(bout, GameForm.newFlagInvest_.Length);
				for (int i = 0; i < GameForm.newFlagInvest_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInvest_[i]);
				}
				this.save_.bins[72] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newFlagShop_.Length);
				for (int i = 0; i < GameForm.newFlagShop_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagShop_[i]);
				}
				this.save_.bins[73] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newFlagConcour_.Length);
				for (int i = 0; i < GameForm.newFlagConcour_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagConcour_[i]);
				}
				this.save_.bins[74] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newFlagMaterial_.Length);
				for (int i = 0; i < GameForm.newFlagMaterial_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagMaterial_[i]);
				}
				this.save_.bins[75] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newFlagProduction_.Length);
				for (int i = 0; i < GameForm.newFlagProduction_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagProduction_[i]);
				}
				this.save_.bins[76] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newFlagKyaku_.Length);
				for (int i = 0; i < GameForm.newFlagKyaku_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagKyaku_[i]);
				}
				this.save_.bins[77] = bout.ToByteArray();
				bout.Close();
				// Slot 78 joins nine arrays into one stream: the clerk flags, then eight interior
				// flag arrays in a fixed order, each with its own length. Reordering them changes
				// which flags the reader assigns where.
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newFlagClerk_.Length);
				for (int i = 0; i < GameForm.newFlagClerk_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagClerk_[i]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorGenkan_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorGenkan_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorGenkan_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorHashira_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorHashira_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorHashira_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorHisashi_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorHisashi_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorHisashi_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorInnerShop_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorInnerShop_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorInnerShop_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorKadan_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorKadan_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorKadan_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorShutter_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorShutter_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorShutter_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorTable_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorTable_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorTable_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newFlagInteriorYane_.Length);
				for (int j = 0; j < GameForm.newFlagInteriorYane_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newFlagInteriorYane_[j]);
				}
				this.save_.bins[78] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slots 79 to 85 mirror slots 72 to 78 for the temporary flags, using the same
				// layout and the same order.
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInvest_.Length);
				for (int i = 0; i < GameForm.newTempFlagInvest_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInvest_[i]);
				}
				this.save_.bins[79] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newTempFlagShop_.Length);
				for (int i = 0; i < GameForm.newTempFlagShop_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagShop_[i]);
				}
				this.save_.bins[80] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newTempFlagConcour_.Length);
				for (int i = 0; i < GameForm.newTempFlagConcour_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagConcour_[i]);
				}
				this.save_.bins[81] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newTempFlagMaterial_.Length);
				for (int i = 0; i < GameForm.newTempFlagMaterial_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagMaterial_[i]);
				}
				this.save_.bins[82] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newTempFlagProduction_.Length);
				for (int i = 0; i < GameForm.newTempFlagProduction_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagProduction_[i]);
				}
				this.save_.bins[83] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newTempFlagKyaku_.Length);
				for (int i = 0; i < GameForm.newTempFlagKyaku_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagKyaku_[i]);
				}
				this.save_.bins[84] = bout.ToByteArray();
				bout.Close();
				// Slot 85 repeats slot 78's nine-array sequence, this time for the temporary
				// flags.
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, GameForm.newTempFlagClerk_.Length);
				for (int i = 0; i < GameForm.newTempFlagClerk_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagClerk_[i]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorGenkan_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorGenkan_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorGenkan_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorHashira_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorHashira_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorHashira_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorHisashi_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorHisashi_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorHisashi_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorInnerShop_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorInnerShop_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorInnerShop_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorKadan_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorKadan_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorKadan_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorShutter_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorShutter_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorShutter_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorTable_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorTable_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorTable_[j]);
				}
				StreamUtil.WriteInt(bout, GameForm.newTempFlagInteriorYane_.Length);
				for (int j = 0; j < GameForm.newTempFlagInteriorYane_.Length; j++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.newTempFlagInteriorYane_[j]);
				}
				this.save_.bins[85] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Interior availability arrays go into slots 62, 63, 64, 65, 68, 69, 70 and 71.
				// Slots 66 and 67 are not written by this method.
				StreamUtil.WriteInt(bout, AppData.interiorAvailYane_.Length);
				for (int i = 0; i < AppData.interiorAvailYane_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailYane_[i]);
				}
				this.save_.bins[62] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailHisashi_.Length);
				for (int i = 0; i < AppData.interiorAvailHisashi_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailHisashi_[i]);
				}
				this.save_.bins[63] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailHashira_.Length);
				for (int i = 0; i < AppData.interiorAvailHashira_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailHashira_[i]);
				}
				this.save_.bins[64] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailGenkan_.Length);
				for (int i = 0; i < AppData.interiorAvailGenkan_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailGenkan_[i]);
				}
				this.save_.bins[65] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailKadan_.Length);
				for (int i = 0; i < AppData.interiorAvailKadan_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailKadan_[i]);
				}
				this.save_.bins[68] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailShutter_.Length);
				for (int i = 0; i < AppData.interiorAvailShutter_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailShutter_[i]);
				}
				this.save_.bins[69] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailTable_.Length);
				for (int i = 0; i < AppData.interiorAvailTable_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailTable_[i]);
				}
				this.save_.bins[70] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				StreamUtil.WriteInt(bout, AppData.interiorAvailInnerShop_.Length);
				for (int i = 0; i < AppData.interiorAvailInnerShop_.Length; i++)
				{
					StreamUtil.WriteBoolean(bout, AppData.interiorAvailInnerShop_[i]);
				}
				this.save_.bins[71] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 94 is one large board-game record under a header of 1, with mixed widths:
				// booleans, ints and sbyte-narrowed values interleaved. It has to be read field by
				// field in exactly this order.
				StreamUtil.WriteInt(bout, 1);
				for (int i = 0; i < 1; i++)
				{
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuNow_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuNormaClear_);
					StreamUtil.WriteInt(bout, GameForm.sugorokuFrame_);
					StreamUtil.WriteInt(bout, GameForm.tiyokoPointNorma_);
					StreamUtil.WriteInt(bout, GameForm.tiyokoHavePoint_);
					StreamUtil.WriteInt(bout, GameForm.nowSugorokuLoop_);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.nowSugorokuMasu_);
					StreamUtil.WriteInt(bout, GameForm.zureMasu_);
					StreamUtil.WriteInt(bout, GameForm.zureFrame_);
					StreamUtil.WriteInt(bout, GameForm.zureMasuScrollAll_);
					StreamUtil.WriteInt(bout, GameForm.beforeZureMasuScrollAll_);
					StreamUtil.WriteInt(bout, GameForm.zureMasuScrollTempSum_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuHatenaAllRandomMag_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuHatenaAllRandomPlus_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuHatenaAllRandomMinus_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuHatenaAllRandomPlusMinus1_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuHatenaAllRandomPlusMinus2_);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.thisTurnSaikoro_);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.sugorokuRewardPoint_);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.sugorokuNeedMakePoint_);
					StreamUtil.WriteInt(bout, GameForm.sugorokuTimeEla_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuReserverStart_);
					// The dice stock is written as bytes with no length prefix. A loader can only
					// recover it if the array length is fixed on both sides.
					for (int j = 0; j < GameForm.diceStock_.Length; j++)
					{
						StreamUtil.WriteByte(bout, (sbyte)GameForm.diceStock_[j]);
					}
					StreamUtil.WriteInt(bout, GameForm.actWaitDiceCount_);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.sugorokuJpPoint_);
					// The safe-map flags also have no prefix, so their count must match the
					// reader's array length.
					for (int j = 0; j < GameForm.sugorokuJPMapSafe_.Length; j++)
					{
						StreamUtil.WriteBoolean(bout, GameForm.sugorokuJPMapSafe_[j]);
					}
					StreamUtil.WriteInt(bout, GameForm.zureJPMasuScrollTempSum_);
					StreamUtil.WriteInt(bout, GameForm.zureJPMasuScrollAll_);
					StreamUtil.WriteInt(bout, GameForm.sugorokuJpPointBefore_);
					StreamUtil.WriteByte(bout, (sbyte)GameForm.JPDiceRest_);
					StreamUtil.WriteBoolean(bout, GameForm.sugorokuHatenaAllRandomJP_);
					StreamUtil.WriteInt(bout, GameForm.tempRestMedalDraw_);
					StreamUtil.WriteInt(bout, GameForm.tempRestUpMetal_);
					StreamUtil.WriteInt(bout, GameForm.tempRestUpMetalVal_);
				}
				this.save_.bins[94] = bout.ToByteArray();
				bout.Close();
				bout = new java.io.ByteArrayOutputStream();
				// Slot 95 holds available dendou entries as a count followed by each entry's
				// Serialize output.
				StreamUtil.WriteInt(bout, GameForm.availDendouAll_.Size());
				for (int i = 0; i < GameForm.availDendouAll_.Size(); i++)
				{
					((data.Dendou)GameForm.availDendouAll_.ElementAt(i)).Serialize(bout);
				}
				this.save_.bins[95] = bout.ToByteArray();
				bout.Close();
				// Slot 61 takes the raw bytes returned by the service's WriteGame, stored as they
				// are.
				system.BririlinService bririlinService = system.BririlinService.GetInstance();
				this.save_.bins[61] = bririlinService.WriteGame();
				// The store is closed and reopened before the second write. Record 1 is then
				// overwritten with the fully rebuilt save, and the finally block closes this
				// handle.
				rs.CloseRecordStore();
				rs = bririlin.unity.io.RecordStore.OpenRecordStore(0);
				rs.WriteRecord(1, this.save_.ToByteArray());
				// The money value is copied into the system record as text.
				this.sys_.strs[3] = java.lang.JString.ValueOf(this.secureMoney_.Get());
				// Three save fields are packed into decimal digit groups. For example, 3, 12 and 5
				// give 3*10000 + 12*100 + 5 = 31205. This stays unambiguous only while the second
				// and third values are between 0 and 99.
				this.sys_.ints[11] = (int)(this.save_.ints[1] * 100 * 100 + this.save_.ints[2] * 100 + this.save_.ints[3]);
				this.sys_.ints[5] = 1;
				// SaveData receives its own array copied from the serialized bytes, not the
				// instance that ToByteArray returned.
				byte[] data2 = this.save_.ToByteArray();
				byte[] copy = new byte[data2.Length];
				Array.Copy(data2, copy, data2.Length);
				this.SaveData(copy, 0);
				// The system record is saved last, so it carries the summary fields set just
				// above.
				this.SaveSystem();
				// The log reports size with a two-digit fraction of a kilobyte. For 5000 bytes:
				// 5000 / 1024 = 4, 5000 % 1024 = 904, 904 * 100 / 1024 = 88, which prints 4.88kb.
				if (Config.PRINT)
				{
					int num = this.save_.ToByteArray().Length;
					Log.Info(string.Concat(new object[]
					{
							"save:",
							num,
							"byte (",
							num / 1024,
							".",
							num % 1024 * 100 / 1024,
							"kb)"
					}), null);
				}
			}
			finally
			{
				// This runs on both normal and failed exits. It closes the last stream created and
				// the store if it is open, then clears both references.
				if (bout != null)
				{
					bout.Close();
				}
				bout = null;
				// On the normal path this closes the store handle opened for the second write. On
				// a failure it closes whichever handle was open at that moment.
				if (rs != null)
				{
					rs.CloseRecordStore();
				}
				rs = null;
			}
		}
	}
}
