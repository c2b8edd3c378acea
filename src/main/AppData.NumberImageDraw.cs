/*
 * Shared helpers for AppData: numeric clamps, comma formatting, a random wrapper, soft-label key
 * checks, sound control, money updates, form-stack cleanup and record-store reset. Most of the
 * file draws numbers with sprite digits, where a sprite set's frames 0 to 9 are the digits. Every
 * digit-drawing routine first works out the total width in fixed cells so it can shift x for the
 * anchor. It then walks x left to right, advancing one cell per header character, sign or prefix,
 * digit and footer character. Overloads fill in defaults, usually padding 0 and anchor 1, and
 * forward to the longest signature.
 */
using System;
using java.lang;
using java.util;
using bririlin.common.cfg;
using bririlin.unity;
using bririlin.unity.io;
using bririlin.unity.form;
using bririlin.unity.ui;
using bririlin.unity.util;

namespace main
{
	public partial class AppData
	{
		/// <summary>
		/// The max test runs before the min test, so if min is greater than max the result is min.
		/// For example, Clamp(5, 10, 3) first becomes 3, then 10.
		/// </summary>
		public static int Clamp(int val, int min, int max)
		{
		    if (val > max)
		    {
		        val = max;
		    }
		    if (val < min)
		    {
		        val = min;
		    }
		    return val;
		}

		/// <summary>
		/// Same order as the int version: when the range is inverted, min wins.
		/// </summary>
		public static float Clamp(float val, float min, float max)
		{
		    if (val > max)
		    {
		        val = max;
		    }
		    if (val < min)
		    {
		        val = min;
		    }
		    return val;
		}

		/// <summary>
		/// Same order as the int version: when the range is inverted, min wins.
		/// </summary>
		public static long Clamp(long val, long min, long max)
		{
		    if (val > max)
		    {
		        val = max;
		    }
		    if (val < min)
		    {
		        val = min;
		    }
		    return val;
		}

		public static int ClampMin(int val, int min)
		{
		    if (val < min)
		    {
		        return min;
		    }
		    return val;
		}

		public static int ClampMax(int val, int max)
		{
		    if (val > max)
		    {
		        return max;
		    }
		    return val;
		}

		public static long ClampMin(long val, long min)
		{
		    if (val < min)
		    {
		        return min;
		    }
		    return val;
		}

		public static long ClampMax(long val, long max)
		{
		    if (val > max)
		    {
		        return max;
		    }
		    return val;
		}

		public static int Max(int v1, int v2)
		{
		    if (v1 < v2)
		    {
		        return v2;
		    }
		    return v1;
		}

		public static int Min(int v1, int v2)
		{
		    if (v1 < v2)
		    {
		        return v1;
		    }
		    return v2;
		}

		/// <summary>
		/// Uses 0 as the extra key code, so the result depends on what CheckKeyPulse reports for 0.
		/// </summary>
		public bool IsPushSoftLabel(int softlabel)
		{
		    return this.IsPushSoftLabel(softlabel, 0);
		}

		public bool IsPushSoftLabel(int softlabel, int key)
		{
		    string text = AppData.canvas_.GetSoftLabelL();
		    string text2 = AppData.canvas_.GetSoftLabelR();
		    // True if the left soft label text matches softLabels_[softlabel] and its key mask
		    // pulsed, or the right label matches and its mask pulsed, or the entry equals the
		    // fixed half-width label string and the third mask pulsed, or the caller's key pulsed.
		    // softlabel must be a valid index into softLabels_.
		    return (text.Equals(AppData.softLabels_[softlabel]) && AppData.canvas_.CheckKeyPulse(2097152)) || AppData.canvas_.CheckKeyPulse(key) || (text2.Equals(AppData.softLabels_[softlabel]) && AppData.canvas_.CheckKeyPulse(4194304)) || AppData.canvas_.CheckKeyPulse(key) || (AppData.softLabels_[softlabel] == "ﾎﾞｰﾅｽ" && AppData.canvas_.CheckKeyPulse(8388608)) || AppData.canvas_.CheckKeyPulse(key);
		}

		public void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S)
		{
		    // Defaults the title's horizontal centre to 120, whatever GWidth is.
		    this.DrawWindow(g, GWidth, GHeight, GTop, T_S, 120);
		}

		public void DrawWindow(Graphics g, int GWidth, int GHeight, int GTop, string T_S, int center)
		{
		    Font font = g.GetFont(null);
		    int num = RESCOM_SEB_TASSEIRITU;
		    int num2 = RESCOM_SEB_TASSEIRITU;
		    g.SetColor(Graphics.GetColorOfRGB(77, 62, 56));
		    g.DrawRect(num / 2 - GWidth / 2 - 1, num2 / 2 - GHeight / 2 - 1 + GTop - 1, GWidth + 1, GHeight + 2);
		    g.SetColor(Graphics.GetColorOfRGB(254, 238, 221));
		    g.FillRect(num / 2 - GWidth / 2, num2 / 2 - GHeight / 2 - 1 + GTop, GWidth, GHeight - 1);
		    // The clip limits the tiles below to the window rectangle, so the last 30 px tile does
		    // not spill past the right edge when GWidth is not a multiple of 30.
		    g.PushClip((float)(num / 2 - GWidth / 2), (float)(num2 / 2 - GHeight / 2 + GTop), (float)GWidth, (float)GHeight);
		    int num3 = num / 2 - GWidth / 2;
		    int num4 = num / 2 - GWidth / 2 + GWidth;
		    while (num3 < num4)
		    {
		        AppData.resCom_.DrawSeb(g, (float)num3, (float)(num2 / 2 - GHeight / 2 + GTop), 78);
		        num3 += 30;
		    }
		    g.PopClip();
		    g.SetColor(Graphics.GetColorOfRGB(186, 128, 85));
		    g.DrawRect(num / 2 - GWidth / 2, num2 / 2 - GHeight / 2 - 1 + GTop, GWidth - 1, GHeight);
		    g.SetColor(Graphics.GetColorOfRGB(231, 178, 128));
		    g.DrawRect(num / 2 - GWidth / 2, num2 / 2 - GHeight / 2 - 1 + GTop, GWidth - 2, GHeight - 1);
		    int[] sprite = AppData.resCom_.seb[11].GetSprite(0, 0);
		    // Draws the header strip from seb 11's first sprite, GWidth-2 wide and as tall as
		    // sprite[5], one pixel in from the left border.
		    g.DrawImage(AppData.resCom_.img[sprite[1]], (float)(num / 2 - GWidth / 2 + 1), (float)(num2 / 2 - GHeight / 2 + GTop), 0, 0, GWidth - 2, sprite[5]);
		    g.SetColor(Graphics.GetColorOfRGB(186, 128, 85));
		    g.FillRect(num / 2 - GWidth / 2, num2 / 2 - GHeight / 2 + GTop + 16, GWidth - 2, 1f);
		    g.SetColor(Graphics.GetColorOfRGB(170, 125, 101));
		    g.FillRect(num / 2 - GWidth / 2, num2 / 2 - GHeight / 2 + GTop + 16 + 1, GWidth - 2, 1f);
		    g.SetColor(Graphics.GetColorOfRGB(245, 255, 241));
		    g.DrawString(T_S, (float)(center - font.StringWidth(T_S) / 2), (float)(num2 / 2 - GHeight / 2 - 1 + GTop + 3));
		}

		public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2)
		{
		    this.DrawBox(g, BoxX1, BoxY1, BoxX2, BoxY2, 0);
		}

		/// <summary>
		/// Fills the inside and draws two-tone edges inset 4 px from each end, leaving room for the
		/// corner frames. The corners come from seb 76 frames head to head+3, drawn top-left,
		/// top-right, bottom-right, bottom-left. For example, a box from (10,20) to (50,40) fills
		/// at (12,22) with size 38 by 18.
		/// </summary>
		public void DrawBox(Graphics g, int BoxX1, int BoxY1, int BoxX2, int BoxY2, int head)
		{
		    int num = BoxX2 - BoxX1;
		    int num2 = BoxY2 - BoxY1;
		    // A reversed box collapses to zero size for the fill. The edge lines and corners still
		    // use the raw coordinates.
		    if (num < 0)
		    {
		        num = 0;
		    }
		    if (num2 < 0)
		    {
		        num2 = 0;
		    }
		    int num3 = num - 2;
		    int num4 = num2 - 2;
		    if (num3 < 0)
		    {
		        num3 = 0;
		    }
		    if (num4 < 0)
		    {
		        num4 = 0;
		    }
		    g.SetColor(Graphics.GetColorOfRGB(254, 249, 237));
		    g.FillRect(BoxX1 + 2, BoxY1 + 2, num3, num4);
		    g.SetColor(Graphics.GetColorOfRGB(220, 171, 140));
		    g.DrawLine(BoxX1 + 4, BoxY1, BoxX2 - 4, BoxY1, 1f);
		    g.DrawLine(BoxX1 + 4, BoxY2, BoxX2 - 4, BoxY2, 1f);
		    g.DrawLine(BoxX1, BoxY1 + 4, BoxX1, BoxY2 - 4, 1f);
		    g.DrawLine(BoxX2, BoxY1 + 4, BoxX2, BoxY2 - 4, 1f);
		    g.SetColor(Graphics.GetColorOfRGB(253, 227, 207));
		    g.DrawLine(BoxX1 + 4, BoxY1 + 1, BoxX2 - 4, BoxY1 + 1, 1f);
		    g.DrawLine(BoxX1 + 4, BoxY2 - 1, BoxX2 - 4, BoxY2 - 1, 1f);
		    g.DrawLine(BoxX1 + 1, BoxY1 + 4, BoxX1 + 1, BoxY2 - 4, 1f);
		    g.DrawLine(BoxX2 - 1, BoxY1 + 4, BoxX2 - 1, BoxY2 - 4, 1f);
		    AppData.resCom_.seb[76].DrawFrame(g, BoxX1, BoxY1, AppData.resCom_.img, head, -1);
		    AppData.resCom_.seb[76].DrawFrame(g, BoxX2 - 4, BoxY1, AppData.resCom_.img, head + 1, -1);
		    AppData.resCom_.seb[76].DrawFrame(g, BoxX2 - 4, BoxY2 - 4, AppData.resCom_.img, head + 2, -1);
		    AppData.resCom_.seb[76].DrawFrame(g, BoxX1, BoxY2 - 4, AppData.resCom_.img, head + 3, -1);
		}

		/// <summary>
		/// Builds the digits from right to left and inserts a comma before every group of three.
		/// For example, -1234567 becomes 1,234,567 and then gets a leading minus sign.
		/// </summary>
		public static string CommaSeparate(long value)
		{
		    bool flag = value < 0L;
		    if (flag)
		    {
		        value = -value;
		    }
		    string text = "" + value;
		    string text2 = "";
		    int num = 0;
		    for (int i = StringEx.Length(text) - 1; i >= 0; i--)
		    {
		        // num counts digits already placed, so a comma goes in just before the 4th, 7th,
		        // and so on, counting from the right.
		        if (num > 0 && num % 3 == 0)
		        {
		            text2 = "," + text2;
		        }
		        text2 = StringEx.CharAt(text, i) + text2;
		        num++;
		    }
		    if (flag)
		    {
		        text2 = "-" + text2;
		    }
		    return text2;
		}

		/// <summary>
		/// Returns 0 to |n|-1. n of 0 is treated as 1, so it returns 0 instead of dividing by zero.
		/// The remainder keeps the sign of NextInt, which is why Abs is applied after the modulo.
		/// </summary>
		public static int Random(int n)
		{
		    int num = n;
		    if (n == 0)
		    {
		        num = 1;
		    }
		    return JMath.Abs(AppData.random_.NextInt() % num);
		}

		public static void SetRandomSeed(long seed)
		{
		    AppData.random_.SetSeed(seed);
		}

		/// <summary>
		/// -1 stops every BGM entry in state 2 and plays nothing. If the requested track is already
		/// in state 2, it is left alone rather than restarted. Otherwise all BGM in state 2 are
		/// stopped before the new one plays, so only one track from the BGM list plays at a time.
		/// </summary>
		public void PlayBgm(int bgm)
		{
		    if (bgm == -1)
		    {
		        for (int i = 0; i < AppData.BGM.Length; i++)
		        {
		            if (this.resSound_.sound[AppData.BGM[i]].GetState() == 2)
		            {
		                this.resSound_.sound[AppData.BGM[i]].Stop();
		            }
		        }
		        return;
		    }
		    if (this.resSound_.sound[bgm].GetState() == 2)
		    {
		        return;
		    }
		    for (int j = 0; j < AppData.BGM.Length; j++)
		    {
		        if (this.resSound_.sound[AppData.BGM[j]].GetState() == 2)
		        {
		            this.resSound_.sound[AppData.BGM[j]].Stop();
		        }
		    }
		    SoundPlayer instance = SoundPlayer.GetInstance();
		    instance.Play(this.resSound_.sound[bgm]);
		}

		/// <summary>
		/// -1 stops every SE entry in state 2. Any other index plays without stopping sounds
		/// already playing.
		/// </summary>
		public void PlaySe(int se)
		{
		    if (se == -1)
		    {
		        for (int i = 0; i < AppData.SE.Length; i++)
		        {
		            if (this.resSound_.sound[AppData.SE[i]].GetState() == 2)
		            {
		                this.resSound_.sound[AppData.SE[i]].Stop();
		            }
		        }
		        return;
		    }
		    SoundPlayer instance = SoundPlayer.GetInstance();
		    instance.Play(this.resSound_.sound[se]);
		}

		/// <summary>
		/// The sound is handed to Main.SetJingle with 20 before it is played. sound[jingle] is read
		/// first, so -1 is not a valid argument here even though PlaySe accepts it.
		/// </summary>
		public void PlayJingle(int jingle)
		{
		    Main.SetJingle(this.resSound_.sound[jingle], 20);
		    this.PlaySe(jingle);
		}

		/// <summary>
		/// Replaces secureMoney_ with a new SecureLong holding the sum. When save_.ints[76] is 0
		/// and the new total beats sys_.lngs[0], the record is updated: save_.strs[0] is copied
		/// into sys_.strs[1] and SetMoneyHighScore stores the amount. No upper bound is applied.
		/// </summary>
		public long AddMoney(int add)
		{
		    this.secureMoney_ = new SecureLong(this.secureMoney_.Get() + add);
		    if (this.save_.ints[76] == 0 && this.secureMoney_.Get() > this.sys_.lngs[0])
		    {
		        this.sys_.strs[1] = this.save_.strs[0];
		        this.SetMoneyHighScore(this.secureMoney_.Get());
		    }
		    return this.secureMoney_.Get();
		}

		/// <summary>
		/// No lower bound is applied, so the balance can go negative. The high score is not
		/// touched.
		/// </summary>
		public long SubMoney(int sub)
		{
		    this.secureMoney_ = new SecureLong(this.secureMoney_.Get() - sub);
		    return this.secureMoney_.Get();
		}

		/// <summary>
		/// This is a reference comparison with the form currently on top of the FormManager stack.
		/// </summary>
		public bool IsTopForm(FormBase formBase)
		{
		    form.FormManager instance = form.FormManager.GetInstance();
		    return formBase == instance.GetTopForm();
		}

		/// <summary>
		/// Walks from the highest index down, so popping a form does not shift the indices still to
		/// be visited. Forms with id 4 are cast to SubForm, and only those whose IsMenu is true are
		/// removed. Always returns true.
		/// </summary>
		public bool RemoveAllMenuForms()
		{
		    form.FormManager instance = form.FormManager.GetInstance();
		    int formsNum = instance.GetFormsNum();
		    for (int i = formsNum - 1; i >= 0; i--)
		    {
		        FormBase formItem = instance.GetForm(i);
		        if (formItem.GetId() == 4)
		        {
		            form.SubForm subForm = (form.SubForm)formItem;
		            if (subForm.IsMenu())
		            {
		                instance.Pop(subForm);
		            }
		        }
		    }
		    return true;
		}

		/// <summary>
		/// Like RemoveAllMenuForms, but pops every id-4 form whether or not it is a menu. Always
		/// returns true.
		/// </summary>
		public static bool RemoveAllSubForms()
		{
		    form.FormManager instance = form.FormManager.GetInstance();
		    int formsNum = instance.GetFormsNum();
		    for (int i = formsNum - 1; i >= 0; i--)
		    {
		        FormBase formItem = instance.GetForm(i);
		        if (formItem.GetId() == 4)
		        {
		            form.SubForm item = (form.SubForm)formItem;
		            instance.Pop(item);
		        }
		    }
		    return true;
		}

		/// <summary>
		/// Does nothing when Config.APPLI_TYPE is 1. Otherwise it clears bit 1 of sys_.ints[1],
		/// zeroes sys_.ints[8], and empties record store 1.
		/// </summary>
		public void ResourceReDownload()
		{
		    if (Config.APPLI_TYPE == 1)
		    {
		        return;
		    }
		    this.sys_.ints[1] = BitUtil.Off(this.sys_.ints[1], 1);
		    this.sys_.ints[8] = 0;
		    RecordStore recordStore = null;
		    try
		    {
		        recordStore = RecordStore.OpenRecordStore(1);
		        recordStore.RemoveAllRecord();
		    }
		    finally
		    {
		        if (recordStore != null)
		        {
		            try
		            {
		                recordStore.CloseRecordStore();
		            }
		            catch (System.Exception)
		            {
		            }
		        }
		        recordStore = null;
		        this.SaveSystem();
		    }
		}

		/// <summary>
		/// Requests a collection, yields, then sleeps 100 ms. An interrupted sleep is ignored.
		/// </summary>
		public static void Gc()
		{
		    JSystem.Gc();
		    JThread.Yield();
		    try
		    {
		        JThread.Sleep(100L);
		    }
		    catch (System.Exception)
		    {
		    }
		}

		public void DrawNumImage(Graphics g, int seb, long value, int x, int y)
		{
		    // Defaults to no header or footer, padding 0 and anchor 1. Bits 2 and 4 of anchor are
		    // not set, so x is the left edge.
		    this.DrawNumImage(g, seb, "", value, "", x, y, 0, 1);
		}

		public void DrawNumImage(Graphics g, int seb, long value, int x, int y, int anchor)
		{
		    this.DrawNumImage(g, seb, "", value, "", x, y, 0, anchor);
		}

		public void DrawNumImage(Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
		    this.DrawNumImage(g, seb, "", value, "", x, y, padding, anchor);
		}

		public void DrawNumImage(Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
		    this.DrawNumImage(g, seb, header, value, footer, x, y, 0, 1);
		}

		public void DrawNumImage(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
		    this.DrawNumImage(g, seb, header, value, footer, x, y, padding, 1);
		}

		/// <summary>
		/// Cell width and height come from sprite[4] and sprite[5] of frame 0 of the set, so every
		/// glyph uses the digit cell size.
		/// </summary>
		public void DrawNumImage(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding, int anchor)
		{
		    int[] sprite = AppData.resCom_.seb[seb].GetSprite(0, 0);
		    int num = sprite[4];
		    int num2 = sprite[5];
		    // The sign is noted, and the magnitude is drawn with frames 0 to 9.
		    bool flag = value < 0L;
		    if (value < 0L)
		    {
		        value *= -1L;
		    }
		    long num3 = 1L;
		    long num4 = 1L;
		    long num5 = value;
		    // Counts digits into num3 and leaves num4 at 10^(num3-1). For 305 that gives num3 = 3
		    // and num4 = 100. For 0 the loop never runs, so one digit is drawn with num4 = 1.
		    while (num5 / 10L > 0L)
		    {
		        num5 /= 10L;
		        num4 *= 10L;
		        num3 += 1L;
		    }
		    // Total cells are the digits plus the header and footer lengths, plus one for a minus
		    // sign or for the non-negative prefix cell of sets 292, 296, 297 and 331.
		    long num6 = num3 + (long)StringEx.Length(header) + (long)StringEx.Length(footer);
		    if (flag)
		    {
		        num6 += 1L;
		    }
		    if (!flag && (seb == 292 || seb == 296 || seb == 297 || seb == 331))
		    {
		        num6 += 1L;
		    }
		    // n cells with padding between them but not after the last: n*(w+p)-p. For example, 3
		    // cells of width 8 with padding 1 give 26.
		    num6 = num6 * (long)(num + padding) - (long)padding;
		    // Bit 2 centres horizontally and bit 4 right-aligns, with bit 2 taking precedence. Bit
		    // 32 centres vertically and bit 64 aligns to the bottom. For example, 305 with width
		    // 8, padding 1, anchor 4 and x 100 starts at 74, with digits at 74, 83 and 92.
		    if ((anchor & 2) != 0)
		    {
		        x -= (int)(num6 / 2L);
		    }
		    else if ((anchor & 4) != 0)
		    {
		        x -= (int)num6;
		    }
		    if ((anchor & 32) != 0)
		    {
		        y -= num2 / 2;
		    }
		    else if ((anchor & 64) != 0)
		    {
		        y -= num2;
		    }
		    for (int i = 0; i < StringEx.Length(header); i++)
		    {
		        char c = StringEx.CharAt(header, i);
		        // Header characters map to frame c-48, so '0' to '9' select digit frames. A space
		        // draws nothing but still takes a cell.
		        if (c != ' ')
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)c - 48, -1);
		        }
		        x += num + padding;
		    }
		    // For these four sets, a non-negative value gets frame 11 drawn one pixel left of its
		    // cell before the digits. This takes the cell reserved in the width above.
		    if (!flag)
		    {
		        if (seb == 292)
		        {
		            AppData.resCom_.DrawSeb(g, (float)(x - 1), (float)y, 292, 11);
		            x += num + padding;
		        }
		        if (seb == 296)
		        {
		            AppData.resCom_.DrawSeb(g, (float)(x - 1), (float)y, 296, 11);
		            x += num + padding;
		        }
		        if (seb == 297)
		        {
		            AppData.resCom_.DrawSeb(g, (float)(x - 1), (float)y, 297, 11);
		            x += num + padding;
		        }
		        if (seb == 331)
		        {
		            AppData.resCom_.DrawSeb(g, (float)(x - 1), (float)y, 331, 11);
		            x += num + padding;
		        }
		    }
		    if (flag)
		    {
		        // The minus sign is frame 45 when the set has more than 45 frames. Otherwise a
		        // per-set frame is used, and other sets draw nothing but still advance one cell.
		        if (AppData.resCom_.seb[seb].GetMaxFrame() > 45)
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, 45, -1);
		        }
		        else if (seb == 58)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 58, 12);
		        }
		        else if (seb == 120)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 120, 12);
		        }
		        else if (seb == 293)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 293, 12);
		        }
		        else if (seb == 297)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 297, 12);
		        }
		        else if (seb == 330)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 330, 11);
		        }
		        x += num + padding;
		    }
		    num5 = value;
		    for (int j = 0; j < num3; j++)
		    {
		        // Takes the leading digit, strips it, then drops num4 one power of ten. For 305
		        // this gives 3, 0, 5.
		        AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)(num5 / num4), -1);
		        num5 %= num4;
		        num4 /= 10L;
		        x += num + padding;
		    }
		    for (int k = 0; k < StringEx.Length(footer); k++)
		    {
		        char c2 = StringEx.CharAt(footer, k);
		        if (c2 != ' ')
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)c2 - 48, -1);
		        }
		        x += num + padding;
		    }
		}

		/// <summary>
		/// Same defaults as DrawNumImage: no header or footer, padding 0, anchor 1.
		/// </summary>
		public void DrawNumImageTight(Graphics g, int seb, long value, int x, int y)
		{
		    this.DrawNumImageTight(g, seb, "", value, "", x, y, 0, 1);
		}

		public void DrawNumImageTight(Graphics g, int seb, long value, int x, int y, int anchor)
		{
		    this.DrawNumImageTight(g, seb, "", value, "", x, y, 0, anchor);
		}

		public void DrawNumImageTight(Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
		    this.DrawNumImageTight(g, seb, "", value, "", x, y, padding, anchor);
		}

		public void DrawNumImageTight(Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
		    this.DrawNumImageTight(g, seb, header, value, footer, x, y, 0, 1);
		}

		public void DrawNumImageTight(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
		    this.DrawNumImageTight(g, seb, header, value, footer, x, y, padding, 1);
		}

		/// <summary>
		/// Differs from DrawNumImage in three ways. The cell width is one pixel less, so glyphs
		/// overlap by a pixel. Only set 292 gets the non-negative prefix cell. There is no frame-12
		/// minus fallback for set 297.
		/// </summary>
		public void DrawNumImageTight(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding, int anchor)
		{
		    int[] sprite = AppData.resCom_.seb[seb].GetSprite(0, 0);
		    int num = sprite[4];
		    int num2 = sprite[5];
		    // Every step, including the width used for anchoring, uses the reduced width. With
		    // sprite width 8 and padding 0, three digits span 21 px instead of 24.
		    num--;
		    bool flag = value < 0L;
		    if (value < 0L)
		    {
		        value *= -1L;
		    }
		    long num3 = 1L;
		    long num4 = 1L;
		    long num5 = value;
		    while (num5 / 10L > 0L)
		    {
		        num5 /= 10L;
		        num4 *= 10L;
		        num3 += 1L;
		    }
		    long num6 = num3 + (long)StringEx.Length(header) + (long)StringEx.Length(footer);
		    if (flag)
		    {
		        num6 += 1L;
		    }
		    if (!flag && seb == 292)
		    {
		        num6 += 1L;
		    }
		    num6 = num6 * (long)(num + padding) - (long)padding;
		    if ((anchor & 2) != 0)
		    {
		        x -= (int)(num6 / 2L);
		    }
		    else if ((anchor & 4) != 0)
		    {
		        x -= (int)num6;
		    }
		    if ((anchor & 32) != 0)
		    {
		        y -= num2 / 2;
		    }
		    else if ((anchor & 64) != 0)
		    {
		        y -= num2;
		    }
		    for (int i = 0; i < StringEx.Length(header); i++)
		    {
		        char c = StringEx.CharAt(header, i);
		        if (c != ' ')
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)c - 48, -1);
		        }
		        x += num + padding;
		    }
		    if (!flag && seb == 292)
		    {
		        AppData.resCom_.DrawSeb(g, (float)(x - 1), (float)y, 292, 11);
		        x += num + padding;
		    }
		    if (flag)
		    {
		        if (AppData.resCom_.seb[seb].GetMaxFrame() > 45)
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, 45, -1);
		        }
		        else if (seb == 58)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 58, 12);
		        }
		        else if (seb == 120)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 120, 12);
		        }
		        else if (seb == 293)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 293, 12);
		        }
		        else if (seb == 330)
		        {
		            AppData.resCom_.DrawSeb(g, (float)x, (float)y, 330, 11);
		        }
		        x += num + padding;
		    }
		    num5 = value;
		    for (int j = 0; j < num3; j++)
		    {
		        AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)(num5 / num4), -1);
		        num5 %= num4;
		        num4 /= 10L;
		        x += num + padding;
		    }
		    for (int k = 0; k < StringEx.Length(footer); k++)
		    {
		        char c2 = StringEx.CharAt(footer, k);
		        if (c2 != ' ')
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)c2 - 48, -1);
		        }
		        x += num + padding;
		    }
		}

		/// <summary>
		/// Same defaults as DrawNumImage: no header or footer, padding 0, anchor 1.
		/// </summary>
		public void DrawNumMoneyImage(Graphics g, int seb, long value, int x, int y)
		{
		    this.DrawNumMoneyImage(g, seb, "", value, "", x, y, 0, 1);
		}

		public void DrawNumMoneyImage(Graphics g, int seb, long value, int x, int y, int padding)
		{
		    this.DrawNumMoneyImage(g, seb, "", value, "", x, y, padding, 1);
		}

		public void DrawNumMoneyImage(Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
		    this.DrawNumMoneyImage(g, seb, "", value, "", x, y, padding, anchor);
		}

		public void DrawNumMoneyImage(Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
		    this.DrawNumMoneyImage(g, seb, header, value, footer, x, y, 0, 1);
		}

		public void DrawNumMoneyImage(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
		    this.DrawNumMoneyImage(g, seb, header, value, footer, x, y, padding, 1);
		}

		/// <summary>
		/// Lays out like DrawNumImage without any prefix cell, and draws seb 357 right after the
		/// last digit. seb 357 is not counted in the anchored width, so right or centre alignment
		/// is computed on the digits alone.
		/// </summary>
		public void DrawNumMoneyImage(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding, int anchor)
		{
		    int[] sprite = AppData.resCom_.seb[seb].GetSprite(0, 0);
		    int num = sprite[4];
		    int num2 = sprite[5];
		    bool flag = value < 0L;
		    if (value < 0L)
		    {
		        value *= -1L;
		    }
		    long num3 = 1L;
		    long num4 = 1L;
		    long num5 = value;
		    while (num5 / 10L > 0L)
		    {
		        num5 /= 10L;
		        num4 *= 10L;
		        num3 += 1L;
		    }
		    long num6 = num3 + (long)StringEx.Length(header) + (long)StringEx.Length(footer);
		    if (flag)
		    {
		        num6 += 1L;
		    }
		    num6 = num6 * (long)(num + padding) - (long)padding;
		    if ((anchor & 2) != 0)
		    {
		        x -= (int)(num6 / 2L);
		    }
		    else if ((anchor & 4) != 0)
		    {
		        x -= (int)num6;
		    }
		    if ((anchor & 32) != 0)
		    {
		        y -= num2 / 2;
		    }
		    else if ((anchor & 64) != 0)
		    {
		        y -= num2;
		    }
		    for (int i = 0; i < StringEx.Length(header); i++)
		    {
		        char c = StringEx.CharAt(header, i);
		        if (c != ' ')
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)c - 48, -1);
		        }
		        x += num + padding;
		    }
		    if (flag)
		    {
		        // When the set has no frame 45, a text minus is drawn twice, first white offset by
		        // one pixel and then black. DrawString gets anchor 17.
		        if (AppData.resCom_.seb[seb].GetMaxFrame() > 45)
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, 45, -1);
		        }
		        else
		        {
		            g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
		            g.DrawString("-", (float)(x + 1), (float)(y + 1), 17);
		            g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
		            g.DrawString("-", (float)x, (float)y, 17);
		        }
		        x += num + padding;
		    }
		    num5 = value;
		    for (int j = 0; j < num3; j++)
		    {
		        AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)(num5 / num4), -1);
		        num5 %= num4;
		        num4 /= 10L;
		        x += num + padding;
		    }
		    // x is not advanced after seb 357, so any footer glyphs start at the same x as this
		    // image.
		    AppData.resCom_.seb[357].Draw(g, (float)x, (float)y, AppData.resCom_.img, -1);
		    for (int k = 0; k < StringEx.Length(footer); k++)
		    {
		        char c2 = StringEx.CharAt(footer, k);
		        if (c2 != ' ')
		        {
		            AppData.resCom_.seb[seb].DrawFrame(g, x, y, AppData.resCom_.img, (int)c2 - 48, -1);
		        }
		        x += num + padding;
		    }
		}

		/// <summary>
		/// Static, and draws only from the res passed in. header_seb and footer_seb equal to
		/// int.MaxValue mean none. Otherwise each draws frame 0 of that set in one digit cell.
		/// Frame 10 of seb is the separator, and its own width is used for separator spacing.
		/// </summary>
		public static void DrawNumCommaImage(Graphics g, ResourceManager res, int seb, int header_seb, long value, int footer_seb, int x, int y, int padding, int anchor)
		{
		    // num is the separator width from frame 10, and num2 is the digit cell width from
		    // frame 0.
		    int num = res.seb[seb].GetSprite(10, 0)[4];
		    int num2 = res.seb[seb].GetSprite(0, 0)[4];
		    int num3 = 1;
		    long num4 = 1L;
		    long num5 = value;
		    while (num5 / 10L > 0L)
		    {
		        num5 /= 10L;
		        num4 *= 10L;
		        num3++;
		    }
		    int num6 = 0;
		    if (header_seb != 2147483647)
		    {
		        num6++;
		    }
		    if (footer_seb != 2147483647)
		    {
		        num6++;
		    }
		    num6 += num3;
		    num6 = num6 * (num2 + padding) - padding;
		    // Adds one separator width for every full group of three beyond the first digit. For
		    // example, 7 digits add 2 separators.
		    num6 += num * ((num3 - 1) / 3);
		    // Only horizontal anchor bits 2 and 4 are read. y is always the top edge.
		    if (BitUtil.Check(anchor, 2))
		    {
		        x -= num6 / 2;
		    }
		    else if (BitUtil.Check(anchor, 4))
		    {
		        x -= num6;
		    }
		    if (header_seb != 2147483647)
		    {
		        res.seb[header_seb].DrawFrame(g, x, y, res.img, 0, -1);
		        x += num2 + padding;
		    }
		    num5 = value;
		    // num7 is the index of the last digit in the leading group. For 7 digits it is 7-6-1 =
		    // 0, so separators follow indexes 0 and 3, giving 1,234,567. For 5 digits it is 5-3-1
		    // = 1, giving 12,345.
		    int num7 = num3 - (num3 - 1) / 3 * 3 - 1;
		    for (int i = 0; i < num3; i++)
		    {
		        res.seb[seb].DrawFrame(g, x, y, res.img, (int)(num5 / num4), -1);
		        num5 %= num4;
		        num4 /= 10L;
		        x += num2 + padding;
		        // The i < num3-1 test stops a separator from being drawn after the final digit.
		        if (i == num7 && i < num3 - 1)
		        {
		            res.seb[seb].DrawFrame(g, x, y, res.img, 10, -1);
		            num7 += 3;
		            x += num + padding;
		        }
		    }
		    if (footer_seb != 2147483647)
		    {
		        res.seb[footer_seb].DrawFrame(g, x, y, res.img, 0, -1);
		        x += num2 + padding;
		    }
		}

		/// <summary>
		/// Same layout as DrawNumCommaImage, then draws seb 357 after the footer. seb 357 comes
		/// from AppData.resCom_ rather than res, and is not counted in the anchored width.
		/// </summary>
		public static void DrawNumMoneyCommaImage(Graphics g, ResourceManager res, int seb, int header_seb, long value, int footer_seb, int x, int y, int padding, int anchor)
		{
		    int num = res.seb[seb].GetSprite(10, 0)[4];
		    int num2 = res.seb[seb].GetSprite(0, 0)[4];
		    int num3 = 1;
		    long num4 = 1L;
		    long num5 = value;
		    while (num5 / 10L > 0L)
		    {
		        num5 /= 10L;
		        num4 *= 10L;
		        num3++;
		    }
		    int num6 = 0;
		    if (header_seb != 2147483647)
		    {
		        num6++;
		    }
		    if (footer_seb != 2147483647)
		    {
		        num6++;
		    }
		    num6 += num3;
		    num6 = num6 * (num2 + padding) - padding;
		    num6 += num * ((num3 - 1) / 3);
		    if (BitUtil.Check(anchor, 2))
		    {
		        x -= num6 / 2;
		    }
		    else if (BitUtil.Check(anchor, 4))
		    {
		        x -= num6;
		    }
		    if (header_seb != 2147483647)
		    {
		        res.seb[header_seb].DrawFrame(g, x, y, res.img, 0, -1);
		        x += num2 + padding;
		    }
		    num5 = value;
		    int num7 = num3 - (num3 - 1) / 3 * 3 - 1;
		    for (int i = 0; i < num3; i++)
		    {
		        res.seb[seb].DrawFrame(g, x, y, res.img, (int)(num5 / num4), -1);
		        num5 %= num4;
		        num4 /= 10L;
		        x += num2 + padding;
		        if (i == num7 && i < num3 - 1)
		        {
		            res.seb[seb].DrawFrame(g, x, y, res.img, 10, -1);
		            num7 += 3;
		            x += num + padding;
		        }
		    }
		    if (footer_seb != 2147483647)
		    {
		        res.seb[footer_seb].DrawFrame(g, x, y, res.img, 0, -1);
		        x += num2 + padding;
		    }
		    AppData.resCom_.seb[357].Draw(g, (float)x, (float)y, AppData.resCom_.img, -1);
		}

		/// <summary>
		/// These overloads fill in padding 0 and anchor 1 where they are omitted, and forward to
		/// the nine-argument DrawNehudaNumImage.
		/// </summary>
		public void DrawNehudaNumImage(Graphics g, int seb, long value, int x, int y)
		{
		    this.DrawNehudaNumImage(g, seb, "", value, "", x, y, 0, 1);
		}

		public void DrawNehudaNumImage(Graphics g, int seb, long value, int x, int y, int anchor)
		{
		    this.DrawNehudaNumImage(g, seb, "", value, "", x, y, 0, anchor);
		}

		public void DrawNehudaNumImage(Graphics g, int seb, long value, int x, int y, int padding, int anchor)
		{
		    this.DrawNehudaNumImage(g, seb, "", value, "", x, y, padding, anchor);
		}

		public void DrawNehudaNumImage(Graphics g, int seb, string header, long value, string footer, int x, int y)
		{
		    this.DrawNehudaNumImage(g, seb, header, value, footer, x, y, 0, 1);
		}

		public void DrawNehudaNumImage(Graphics g, int seb, string header, long value, string footer, int x, int y, int padding)
		{
		    this.DrawNehudaNumImage(g, seb, header, value, footer, x, y, padding, 1);
		}
	}
}
