/*
 * Holds the shop decoration data for eight kinds of piece: fixed names and prices, per-kind
 * availability flags, and accessors that keep the current and reserved piece of each kind in fixed
 * slots of save_.ints. EnableInterior and GetInteriorName select the kind by a code from 0 to 7,
 * while GetListAvailInterior selects the same flag arrays by separate codes from 78 to 87, so the
 * two numbering schemes must be kept apart. The drawing methods read the chosen ids back through
 * the getters and hand them to resFurniture_ as frames. The reward methods raise save counters,
 * may unlock a piece, and then persist the whole state with SaveGame(false).
 */
using game;
using bririlin.common.cfg;
using bririlin.unity.ui;
using bririlin.unity.util;
using System;

namespace main
{
    public partial class AppData
    {
        public static string GetInteriorNameInnerShop(int id)
        {
            // Any id outside 0–9 matches no case and returns this empty string, so a caller cannot
            // tell an unknown id from a missing name. Ten ids are named, matching the ten
            // inner-shop flags that SetAllInteriorAvailable enables.
            var result = string.Empty;
            switch (id)
            {
                case 0:
                    result = "普通な内装";
                    break;
                case 1:
                    result = "モダンな内装";
                    break;
                case 2:
                    result = "ポップな内装";
                    break;
                case 3:
                    result = "キュートな内装";
                    break;
                case 4:
                    result = "シックな内装";
                    break;
                case 5:
                    result = "チョコな内装";
                    break;
                case 6:
                    result = "グルメな内装";
                    break;
                case 7:
                    result = "カントリーな内装";
                    break;
                case 8:
                    result = "老舗な内装";
                    break;
                case 9:
                    result = "古典的内装";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Every price helper here follows the same rule: an id of -1 costs 0, and every other id,
        /// valid or not, costs the kind's flat price. For example, any roof id costs 20, but -1
        /// costs 0.
        /// </summary>
        public static int GetInteriorCostYane(int id)
        {
            var result = 20;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        public static int GetInteriorCostHisashi(int id)
        {
            var result = 10;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        public static int GetInteriorCostHashira(int id)
        {
            var result = 15;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        public static int GetInteriorCostGenkan(int id)
        {
            var result = 20;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        public static int GetInteriorCostKadan(int id)
        {
            var result = 15;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        public static int GetInteriorCostShutter(int id)
        {
            var result = 20;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        public static int GetInteriorCostTable(int id)
        {
            var result = 20;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// The inner-shop price of 40 is the highest of the eight kinds. The other prices are 10,
        /// 15 or 20.
        /// </summary>
        public static int GetInteriorCostInnerShop(int id)
        {
            var result = 40;
            if (id == -1)
            {
                result = 0;
            }

            return result;
        }

        /// <summary>
        /// Sets both the availability flag and the GameForm "new" flag for the same slot, so a
        /// freshly unlocked piece is both selectable and marked as new. An unknown kind does
        /// nothing. An id outside the array's length throws IndexOutOfRangeException. Setting a
        /// flag twice has no further effect.
        /// </summary>
        public static void EnableInterior(int kind, int id)
        {
            switch (kind)
            {
                case 3:
                    interiorAvailGenkan_[id] = true;
                    form.GameForm.newFlagInteriorGenkan_[id] = true;
                    break;
                case 2:
                    interiorAvailHashira_[id] = true;
                    form.GameForm.newFlagInteriorHashira_[id] = true;
                    break;
                case 1:
                    interiorAvailHisashi_[id] = true;
                    form.GameForm.newFlagInteriorHisashi_[id] = true;
                    break;
                case 4:
                    interiorAvailInnerShop_[id] = true;
                    form.GameForm.newFlagInteriorInnerShop_[id] = true;
                    break;
                case 5:
                    interiorAvailKadan_[id] = true;
                    form.GameForm.newFlagInteriorKadan_[id] = true;
                    break;
                case 7:
                    interiorAvailShutter_[id] = true;
                    form.GameForm.newFlagInteriorShutter_[id] = true;
                    break;
                case 6:
                    interiorAvailTable_[id] = true;
                    form.GameForm.newFlagInteriorTable_[id] = true;
                    break;
                case 0:
                    interiorAvailYane_[id] = true;
                    form.GameForm.newFlagInteriorYane_[id] = true;
                    break;
            }
        }

        /// <summary>
        /// Uses the same kind codes as EnableInterior: 0 Yane, 1 Hisashi, 2 Hashira, 3 Genkan, 4
        /// InnerShop, 5 Kadan, 6 Table, 7 Shutter. An unknown kind returns the empty string without
        /// calling any name helper.
        /// </summary>
        public static string GetInteriorName(int kind, int id)
        {
            var result = string.Empty;
            switch (kind)
            {
                case 3:
                    result = GetInteriorNameGenkan(id);
                    break;
                case 2:
                    result = GetInteriorNameHashira(id);
                    break;
                case 1:
                    result = GetInteriorNameHisashi(id);
                    break;
                case 4:
                    result = GetInteriorNameInnerShop(id);
                    break;
                case 5:
                    result = GetInteriorNameKadan(id);
                    break;
                case 7:
                    result = GetInteriorNameShutter(id);
                    break;
                case 6:
                    result = GetInteriorNameTable(id);
                    break;
                case 0:
                    result = GetInteriorNameYane(id);
                    break;
            }

            return result;
        }

        /// <summary>
        /// Clears every flag array first and only then re-enables index 0 of each. This leaves
        /// exactly one starting piece per kind, so GetListAvailInterior never returns an empty list
        /// afterwards. It assumes every array has at least one element.
        /// </summary>
        public static void FirstInitInteriorAvail()
        {
            for (var i = 0; i < interiorAvailYane_.Length; i++)
            {
                interiorAvailYane_[i] = false;
            }

            for (var j = 0; j < interiorAvailHisashi_.Length; j++)
            {
                interiorAvailHisashi_[j] = false;
            }

            for (var k = 0; k < interiorAvailHashira_.Length; k++)
            {
                interiorAvailHashira_[k] = false;
            }

            for (var l = 0; l < interiorAvailGenkan_.Length; l++)
            {
                interiorAvailGenkan_[l] = false;
            }

            for (var m = 0; m < interiorAvailKadan_.Length; m++)
            {
                interiorAvailKadan_[m] = false;
            }

            for (var n = 0; n < interiorAvailShutter_.Length; n++)
            {
                interiorAvailShutter_[n] = false;
            }

            for (var num = 0; num < interiorAvailTable_.Length; num++)
            {
                interiorAvailTable_[num] = false;
            }

            for (var num2 = 0; num2 < interiorAvailInnerShop_.Length; num2++)
            {
                interiorAvailInnerShop_[num2] = false;
            }

            // Index 0 is the default piece of each kind. Keeping it enabled guarantees that the
            // default stored in the save slots can still be picked.
            interiorAvailYane_[0] = true;
            interiorAvailHisashi_[0] = true;
            interiorAvailHashira_[0] = true;
            interiorAvailGenkan_[0] = true;
            interiorAvailKadan_[0] = true;
            interiorAvailShutter_[0] = true;
            interiorAvailTable_[0] = true;
            interiorAvailInnerShop_[0] = true;
        }

        public static void SetAllInteriorAvailable()
        {
            // Returns at once unless Config.DEBUG is set, so release builds never unlock
            // everything through this path.
            if (!Config.DEBUG)
            {
                return;
            }

            // Seven kinds are unlocked for ids 0–8. Only the inner-shop loop at the end runs to
            // 10. This assumes those arrays hold at least 9 and 10 entries, or EnableInterior
            // throws.
            for (var i = 0; i < 9; i++)
            {
                EnableInterior(0, i);
            }

            for (var j = 0; j < 9; j++)
            {
                EnableInterior(1, j);
            }

            for (var k = 0; k < 9; k++)
            {
                EnableInterior(2, k);
            }

            for (var l = 0; l < 9; l++)
            {
                EnableInterior(3, l);
            }

            for (var m = 0; m < 9; m++)
            {
                EnableInterior(5, m);
            }

            for (var n = 0; n < 9; n++)
            {
                EnableInterior(7, n);
            }

            for (var num = 0; num < 9; num++)
            {
                EnableInterior(6, num);
            }

            for (var num2 = 0; num2 < 10; num2++)
            {
                EnableInterior(4, num2);
            }
        }

        /// <summary>
        /// Raises the counter in ints[206] before adding the point through GameForm, then saves.
        /// The counter and the point therefore persist together in a single save.
        /// </summary>
        public static void MrNRewardMakePoint()
        {
            Property save_ = GetInstance().save_;
            int[] ints = save_.ints;
            ints[206]++;
            form.GameForm.AddMakePoint_MrN(1);
            GetInstance().SaveGame(false);
        }

        /// <summary>
        /// Follows the same pattern as MrNRewardMakePoint: it bumps ints[204], adds one ticket,
        /// then saves.
        /// </summary>
        public static void MrNRewardTicket()
        {
            Property save_ = GetInstance().save_;
            int[] ints = save_.ints;
            ints[204]++;
            GetInstance().AddTicket_MrN(1);
            GetInstance().SaveGame(false);
        }

        /// <summary>
        /// Each DECO id owns its own counter slot (195–202) and maps to a kind and piece id.
        /// DECO1–DECO7 target piece 8, and DECO8 targets inner-shop piece 9. An unrecognised id
        /// leaves num at 0, so it only shows the shorter dialog with a count of 0 and then saves.
        /// </summary>
        public static void MrNUnlockDECO(string id)
        {
            var kind = 0;
            var empNum = 0;
            var num = 0;
            if (id.Equals("DECO1"))
            {
                // The counter is raised and written back before the threshold test. A call that
                // reaches the third view therefore already sees the new value.
                num = GetInstance().save_.ints[195] + 1;
                GetInstance().save_.ints[195] = num;
                kind = 0;
                empNum = 8;
            }
            else if (id.Equals("DECO2"))
            {
                num = GetInstance().save_.ints[196] + 1;
                GetInstance().save_.ints[196] = num;
                kind = 1;
                empNum = 8;
            }
            else if (id.Equals("DECO3"))
            {
                num = GetInstance().save_.ints[197] + 1;
                GetInstance().save_.ints[197] = num;
                kind = 3;
                empNum = 8;
            }
            else if (id.Equals("DECO4"))
            {
                num = GetInstance().save_.ints[198] + 1;
                GetInstance().save_.ints[198] = num;
                kind = 5;
                empNum = 8;
            }
            else if (id.Equals("DECO5"))
            {
                num = GetInstance().save_.ints[199] + 1;
                GetInstance().save_.ints[199] = num;
                kind = 2;
                empNum = 8;
            }
            else if (id.Equals("DECO6"))
            {
                num = GetInstance().save_.ints[200] + 1;
                GetInstance().save_.ints[200] = num;
                kind = 6;
                empNum = 8;
            }
            else if (id.Equals("DECO7"))
            {
                num = GetInstance().save_.ints[201] + 1;
                GetInstance().save_.ints[201] = num;
                kind = 7;
                empNum = 8;
            }
            else if (id.Equals("DECO8"))
            {
                num = GetInstance().save_.ints[202] + 1;
                GetInstance().save_.ints[202] = num;
                kind = 4;
                empNum = 9;
            }

            // The piece unlocks once the counter reaches 3. For example, a third DECO8 call reads
            // 2 from ints[202], stores 3, and calls EnableInterior(4, 9). Every later call also
            // passes this test, so it shows the delivered message again while re-setting flags
            // that are already true.
            if (num >= 3)
            {
                EnableInterior(kind, empNum);
                GetInstance().frmGame_.Push(form.SubForm.MakeDialog("观看" + num + "次视频，装扮收集累计" + num + "颗星,店铺装扮*1已送达"));
            }
            else
            {
                GetInstance().frmGame_.Push(form.SubForm.MakeDialog("观看" + num + "次视频，装扮收集累计" + num + "颗星"));
            }

            // Saves after the dialog is queued, so the new counter and any unlocked flags persist
            // even if the dialog is dismissed without action.
            GetInstance().SaveGame(false);
        }

        /// <summary>
        /// Converts one kind's bool flags into the list of enabled indices in ascending order.
        /// Types use codes 78–87, not the 0–7 kinds of EnableInterior. An unknown type keeps the
        /// empty bool array and returns an empty int array.
        /// </summary>
        public static int[] GetListAvailInterior(int type)
        {
            var array = new bool[0];
            switch (type)
            {
                case 80:
                    array = interiorAvailGenkan_;
                    break;
                case 84:
                    array = interiorAvailHashira_;
                    break;
                case 79:
                    array = interiorAvailHisashi_;
                    break;
                case 81:
                    array = interiorAvailKadan_;
                    break;
                case 85:
                    array = interiorAvailShutter_;
                    break;
                case 78:
                    array = interiorAvailYane_;
                    break;
                case 86:
                    array = interiorAvailTable_;
                    break;
                case 87:
                    array = interiorAvailInnerShop_;
                    break;
            }

            // The scratch array starts filled with -1, and only its first num entries are
            // overwritten and later copied. For example, flags [true, false, true] give [0, 2,
            // -1], num = 2, and the result [0, 2].
            var array2 = new int[array.Length];
            for (var i = 0; i < array.Length; i++)
            {
                array2[i] = -1;
            }

            var num = 0;
            for (var j = 0; j < array.Length; j++)
            {
                if (!array[j])
                {
                    continue;
                }

                array2[num] = j;
                num++;
            }

            // Trims the result to exactly num entries, so its Length is the number of enabled
            // pieces.
            var array3 = new int[num];
            for (var k = 0; k < array3.Length; k++)
            {
                array3[k] = array2[k];
            }

            return array3;
        }

        /// <summary>
        /// Each getter and setter below reads or writes one fixed save_.ints slot without range
        /// checks. Current pieces use slots 144 and 147–153, and reserved pieces use 154–158,
        /// 160–163 and the SAVEI_RESERVE_INTERIOR_HASHIRA constant. The setters do not call
        /// SaveGame, so a change is lost unless something else saves afterwards.
        /// </summary>
        public int GetInteriorShutter()
        {
            return save_.ints[144];
        }

        public void SetInteriorShutter(int id)
        {
            save_.ints[144] = id;
        }

        public int GetInteriorGenkan()
        {
            return save_.ints[147];
        }

        public void SetInteriorGenkan(int id)
        {
            save_.ints[147] = id;
        }

        public int GetInteriorYane()
        {
            return save_.ints[148];
        }

        public void SetInteriorYane(int id)
        {
            save_.ints[148] = id;
        }

        public int GetInteriorTable()
        {
            return save_.ints[152];
        }

        public void SetInteriorTable(int id)
        {
            save_.ints[152] = id;
        }

        public int GetInteriorHashira()
        {
            return save_.ints[149];
        }

        public void SetInteriorHashira(int id)
        {
            save_.ints[149] = id;
        }

        public int GetInteriorHisashi()
        {
            return save_.ints[150];
        }

        public void SetInteriorHisashi(int id)
        {
            save_.ints[150] = id;
        }

        public int GetInteriorKadan()
        {
            return save_.ints[151];
        }

        public void SetInteriorKadan(int id)
        {
            save_.ints[151] = id;
        }

        public int GetInteriorInnerShop()
        {
            return save_.ints[153];
        }

        public void SetInteriorInnerShop(int id)
        {
            save_.ints[153] = id;
        }

        public int GetReserveInteriorShutter()
        {
            return save_.ints[154];
        }

        public void SetReserveInteriorShutter(int id)
        {
            save_.ints[154] = id;
        }

        public int GetReserveInteriorInnerYuka()
        {
            return save_.ints[155];
        }

        public void SetReserveInteriorInnerYuka(int id)
        {
            save_.ints[155] = id;
        }

        public int GetReserveInteriorInnerWall()
        {
            return save_.ints[156];
        }

        public void SetReserveInteriorInnerWall(int id)
        {
            save_.ints[156] = id;
        }

        public int GetReserveInteriorGenkan()
        {
            return save_.ints[157];
        }

        public void SetReserveInteriorGenkan(int id)
        {
            save_.ints[157] = id;
        }

        public int GetReserveInteriorYane()
        {
            return save_.ints[158];
        }

        public void SetReserveInteriorYane(int id)
        {
            save_.ints[158] = id;
        }

        public int GetReserveInteriorTable()
        {
            return save_.ints[162];
        }

        public void SetReserveInteriorTable(int id)
        {
            save_.ints[162] = id;
        }

        public int GetReserveInteriorHashira()
        {
            return save_.ints[SAVEI_RESERVE_INTERIOR_HASHIRA];
        }

        public void SetReserveInteriorHashira(int id)
        {
            save_.ints[SAVEI_RESERVE_INTERIOR_HASHIRA] = id;
        }

        public int GetReserveInteriorHisashi()
        {
            return save_.ints[160];
        }

        public void SetReserveInteriorHisashi(int id)
        {
            save_.ints[160] = id;
        }

        public int GetReserveInteriorKadan()
        {
            return save_.ints[161];
        }

        public void SetReserveInteriorKadan(int id)
        {
            save_.ints[161] = id;
        }

        public int GetReserveInteriorInnerShop()
        {
            return save_.ints[163];
        }

        public void SetReserveInteriorInnerShop(int id)
        {
            save_.ints[163] = id;
        }

        /// <summary>
        /// Slot 164 holds a separate reserve value used alongside the reserved piece ids above.
        /// Like the other setters, writing it does not save.
        /// </summary>
        public int GetReserveNow()
        {
            return save_.ints[164];
        }

        public void SetReserveNow(int val)
        {
            save_.ints[164] = val;
        }

        /// <summary>
        /// Tests the currently stored shutter id against the same id set that CheckShutterTate
        /// uses.
        /// </summary>
        public bool NowShutterMoveTate()
        {
            if (CheckShutterTate(GetInteriorShutter()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Repeats CheckShutterTate's id list instead of calling it. The two lists must be edited
        /// together, or current and reserved shutters would be judged differently.
        /// </summary>
        public bool NowReserveShutterMoveTate(int id)
        {
            if (id == 2 || id == 3 || id == 5 || id == 6 || id == 7 || id == 8)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only ids 2, 3, 5, 6, 7 and 8 return true. Ids 0, 1, 4, negative ids and anything above 8
        /// return false.
        /// </summary>
        public bool CheckShutterTate(int id)
        {
            if (id == 2 || id == 3 || id == 5 || id == 6 || id == 7 || id == 8)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Saves the caller's origin and restores it at the end, so the shifted origin only affects
        /// the draws in between. The vertical offset uses integer division. With a game height of
        /// 480 and a constant of 100, num is (480 + 24 - 100) / 2 = 202, and the origin y is 141
        /// plus ANDROID_Y_ADJUST.
        /// </summary>
        public void DrawShopBack(Graphics g)
        {
            var originX = g.GetOriginX();
            var originY = g.GetOriginY();
            var num = (surface.GameView.GetInstance().GetGameHeight() + 24 - RESCOM_SEB_TASSEIRITU) / 2;
            g.SetOrigin(0, -61 + num + form.GameForm.ANDROID_Y_ADJUST);
            // Layers are drawn in order, each over the last: layer 6 with the Yane id, then 7 with
            // Hashira and 8 with Hisashi. Next comes the optional resBack_ piece, and last layer 9
            // with Kadan, so Kadan sits on top.
            resFurniture_.DrawSeb(g, 0f, 0f, 6, GetInteriorYane());
            resFurniture_.DrawSeb(g, 0f, 0f, 7, GetInteriorHashira());
            resFurniture_.DrawSeb(g, 0f, 0f, 8, GetInteriorHisashi());
            // Adds one to save_.ints[2] and draws the extra back piece only when the result is 12
            // or 1, placed 22 units lower than the furniture layers.
            var num2 = save_.ints[2] + 1;
            if (num2 == 12 || num2 == 1)
            {
                resBack_.DrawSeb(g, 0f, 22f, 9);
            }

            resFurniture_.DrawSeb(g, 0f, 0f, 9, GetInteriorKadan());
            g.SetOrigin(originX, originY);
        }

        /// <summary>
        /// Uses the same origin shift as DrawShopBack but draws only layer 5 with the Genkan id.
        /// This lets callers paint it at a separate point in their draw order.
        /// </summary>
        public void DrawShopBackGenkan(Graphics g)
        {
            var originX = g.GetOriginX();
            var originY = g.GetOriginY();
            var num = (surface.GameView.GetInstance().GetGameHeight() + 24 - RESCOM_SEB_TASSEIRITU) / 2;
            g.SetOrigin(0, -61 + num + form.GameForm.ANDROID_Y_ADJUST);
            resFurniture_.DrawSeb(g, 0f, 0f, 5, GetInteriorGenkan());
            g.SetOrigin(originX, originY);
        }

        public void DrawShopInnerBack(Graphics g)
        {
            var originX = g.GetOriginX();
            var originY = g.GetOriginY();
            var num = (surface.GameView.GetInstance().GetGameHeight() + 24 - RESCOM_SEB_TASSEIRITU) / 2;
            g.SetOrigin(0, -61 + num + form.GameForm.ANDROID_Y_ADJUST);
            // The inner-shop layer 12 is drawn in shifted coordinates. The resBack_ piece at y =
            // 109 is drawn after the origin is restored, so it is placed in the caller's own
            // coordinates.
            resFurniture_.DrawSeb(g, 0f, 0f, 12, GetInteriorInnerShop());
            g.SetOrigin(originX, originY);
            resBack_.DrawSeb(g, 0f, 109f, 10);
        }

        /// <summary>
        /// Offsets the first two bounding-rect values by x and y and copies the last two unchanged.
        /// It returns the shared tmpInt4_ buffer, so each call overwrites the previous result, and
        /// a caller that needs two rects at once must copy the first.
        /// </summary>
        public int[] GetBRectSeb(Seb seb, int x, int y, int frame)
        {
            var boundingRect = seb.GetBoundingRect();
            tmpInt4_[0] = x + boundingRect[0];
            tmpInt4_[1] = y + boundingRect[1];
            tmpInt4_[2] = boundingRect[2];
            tmpInt4_[3] = boundingRect[3];
            return tmpInt4_;
        }

        /// <summary>
        /// Fills the given rectangle with the Graphics object's current fill settings, so the
        /// caller chooses them beforehand.
        /// </summary>
        public void DrawHuman(Graphics g, int x, int y, int w, int h, Human human)
        {
            g.FillRect(x, y, w, h);
        }

        /// <summary>
        /// Stores the recipe id in slot 165 without saving. GetKyoukaRecipeId reads the same slot
        /// back.
        /// </summary>
        public void SetKyoukaRecipeId(int recipeId)
        {
            save_.ints[165] = recipeId;
        }

        public int GetKyoukaRecipeId(int recipeId)
        {
            return save_.ints[165];
        }

        /// <summary>
        /// Always returns the same full-width currency character, whatever the save state.
        /// </summary>
        public string GetCurrncy()
        {
            var result = string.Empty;
            result = "Ｇ";
            return result;
        }

        public int GetParamLimit()
        {
            return save_.ints[166];
        }

        /// <summary>
        /// Adds to slot 166 without any upper or lower limit.
        /// </summary>
        public void AddParamLimit(int val)
        {
            save_.ints[166] += val;
        }

        public int GetRecyclePoint()
        {
            return save_.ints[167];
        }

        /// <summary>
        /// Caps the point total at 9999 after adding. For example, 9990 plus 20 stores 9999. There
        /// is no lower limit, so a negative add can take the total below zero.
        /// </summary>
        public void AddRecyclePoint(int add)
        {
            save_.ints[167] += add;
            if (save_.ints[167] > 9999)
            {
                save_.ints[167] = 9999;
            }
        }

        /// <summary>
        /// Refuses, returning false and changing nothing, when the balance is below sub. A sub
        /// equal to the balance is allowed and leaves 0.
        /// </summary>
        public bool SubRecyclePoint(int sub)
        {
            if (GetRecyclePoint() < sub)
            {
                return false;
            }

            save_.ints[167] -= sub;
            return true;
        }

        public void InitNewGame()
        {
        }

        /// <summary>
        /// Reads the balance through secureMoney_.Get(), not from save_.ints like the other values
        /// in this file.
        /// </summary>
        public long GetNowMoney()
        {
            return secureMoney_.Get();
        }

        /// <summary>
        /// Reports true whenever SecureNumber's global count is above zero. The count is not reset
        /// here, so the answer stays the same until something else changes it.
        /// </summary>
        public bool IsIllegalOperationParameter()
        {
            var result = false;
            if (SecureNumber.GetHackingCount() > 0L)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Returns a fixed marker string under the same condition as IsIllegalOperationParameter,
        /// and an empty string otherwise.
        /// </summary>
        public string GetIllegalOperationParameter()
        {
            var result = string.Empty;
            if (SecureNumber.GetHackingCount() > 0L)
            {
                result = "どこかで";
            }
            return result;
        }
    }
}
