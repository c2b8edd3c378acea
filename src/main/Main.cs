/*
 * Runs the application lifecycle. OnCreate sets up the native plugin, the viewport and the boot
 * form, then fills the soft-key label and text tables from the record store. OnUpdate runs once
 * per frame: FormManager executes the forms first, and then static flags set elsewhere are checked
 * (duplicate login, realtime errors, reconnects, forced updates, account switches, bans, payments)
 * to show dialogs and often terminate. The jingle_ and jingleWait_ pair, set only through
 * SetJingle, keeps volume index 0 at zero while a jingle plays, and OnUpdate counts down until the
 * volume comes back. Exceptions thrown during a frame are turned into error dialogs and logs, and
 * then the app shuts down.
 */
using System;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;
using UnityEngine;
using bririlin.common.cfg;
using data;
using static MonkeyGameLog;
using Canvas = bririlin.unity.ui.Canvas;
using Graphics = bririlin.unity.ui.Graphics;

namespace main
{
    public class Main : IApplication
    {
        #region 변수

        /// <summary>音楽演奏オブジェクト</summary>
        public static SoundBase jingle_;

        /// <summary>音楽演奏待機時間</summary>
        public static int jingleWait_;

        /// <summary>
        /// Set in the Unity inspector. OnDraw activates it when isShowWeixin is 1, and CloseWeiXin
        /// hides it again.
        /// </summary>
        [SerializeField]
        public GameObject WeiXinBg;

        #endregion

        #region 메소드

        public Main()
        {
            // Init registers this instance with the base class. GetInstance casts GetCurrentApp()
            // to Main, so it relies on that registration having happened.
            Init(this);
        }

        /// <summary>
        /// アプリケーションのインスタンスを返す
        /// </summary>
        public static Main GetInstance()
        {
            // The cast throws InvalidCastException if the current application is not a Main.
            return (Main)GetCurrentApp();
        }

        /// <summary>
        /// アプリケーションを初期化する
        /// </summary>
        protected override void OnCreate()
        {            
            // Base initialisation comes first, before the global script, streaming data and plugin
            // setup that follow.
            base.OnCreate();
            Starter.CreateGlobalScript();
            StreamingData sd = StreamingData.GetInstance();
            // Ban-word data loads as a coroutine, so it may not be ready when OnCreate returns.
            StartCoroutine(sd.LoadBanWordData());
            // The key depends on whether Language.Get() returns zero. It must be assigned before
            // AppPlugin.Init, which passes it to the native side together with the language and
            // the print flag.
            if (Language.Get() != 0)
            {
                Config.BASE64_PUBLIC_KEY = "BASE64_PUBLIC_KEY_PLACEHOLDER_A";
            }
            else
            {
                Config.BASE64_PUBLIC_KEY = "BASE64_PUBLIC_KEY_PLACEHOLDER_B";
            }
            native.AppPlugin.Init(Language.Get(), Config.PRINT, Config.BASE64_PUBLIC_KEY);

            SetViewport(240, 300);
            AppData appData = AppData.GetInstance();
            Canvas canvas = Canvas.GetInstance();
            canvas.SetBackground(Graphics.GetColorOfRGB(0, 0, 0));
            FormManager formManager = FormManager.GetInstance();
            // The canvas is bound to this application before the boot form from AppData becomes
            // the current form.
            canvas.SetDisplayCurrent(this);
            formManager.ChangeCurrentForm(appData.frmBoot_);
	
            JarInflater ji = null;
            try{
                // ソフトキーラベルファイルを取得する
                String[] s = null;
                // Record 1, index 0 holds an archive read through JarInflater, and both text files
                // are looked up inside it. A null result for either file leaves that table as it
                // was.
                ji = new JarInflater(RecordStore.ReadRecord(1, 0));
                s = StringUtil.LoadStringArray(ji, "softkey.txt");
                if (s != null){
                    String[][] data = new String[s.Length][];
                    for (int i = 0; i < data.Length; i++){
                        // Each line becomes one row split on tabs, so "A\tB" gives the row {A, B}.
                        data[i] = StringUtil.Split(s[i], "\t", false, false, false);
                    }
                    Language.SetSoftLabelTable(data);
                }
                // テキストファイルを取得する
                s = StringUtil.LoadStringArray(ji, "text.txt");
                if (s != null){
                    String[][] data = new String[s.Length][];
                    for (int i = 0; i < data.Length; i++){
                        // Literal backslash-n sequences in text.txt become real line breaks before
                        // splitting, so a cell written as a\nb displays on two lines.
                        s[i] = StringUtil.Replace(s[i], "\\n", "\n");
                        data[i] = StringUtil.Split(s[i], "\t", false, false, false);
                    }
                    Language.SetTextTable(data);
                }
            }catch (Exception tere){
                if (Config.PRINT){
                    Log.Info(tere);
                }
            }finally{
                if (ji != null){
                    ji.Close();
                }
            }
        }

        /// <summary>
        /// 毎フレーム起動
        /// </summary>
        protected override void OnUpdate()
        {
            // Fetched up front because the general exception handler below branches on its save_
            // and sys_ fields.
            AppData appData=AppData.GetInstance();

            Canvas canvas = Canvas.GetInstance();
            FormManager fm = FormManager.GetInstance();
            try{
                // The value read here is replaced straight away: 30 when SubForm.fps30Now_ is set,
                // otherwise 20. That value is restored as the target right after Execute.
                int fps = fm.GetTargetFps();
                if (SubForm.fps30Now_)
                {
                    fps = 30;
                }
                else
                {
                    fps = 20;
                }
                // With DEBUG_FAST and key state 16 held, Execute runs with a target of 400. The
                // normal target is restored afterwards, and the overrides below are applied again.
                if (Config.DEBUG_FAST && canvas.CheckKeyState(16))
                {
                    fm.SetTargetFps(400);
                }
                // Forms run their frame logic here. Everything after this reacts to static flags
                // set outside this method.
                fm.Execute();
                fm.SetTargetFps(fps);

                GameForm.UpdateMoveTrack();
                GameForm.UpdateMoveSaleAll();
                // Once the jingle's GetState returns 3 or 0, jingleWait_ is decremented once per
                // frame. With the default wait of 20, SetJingle(null) runs on the 21st such frame,
                // when the value checked has reached 0.
                if (jingle_ != null){
                    if (jingle_.GetState() == 3 || jingle_.GetState() == 0){
                        if (jingleWait_-- <= 0){
                            SetJingle(null);
                        }
                    }
                }
                // Later assignments win. FPS_UNLIMITED sets 120, then DEBUG_FAST with key 16
                // raises it to 400, then DEBUG_SLOW with key 1024 drops it to 2.
                if (Config.FPS_UNLIMITED)
                {
                    fm.SetTargetFps(120);
                }
                if (Config.DEBUG_FAST && canvas.CheckKeyState(16))
                {
                    fm.SetTargetFps(400);
                }
                if (Config.DEBUG_SLOW && canvas.CheckKeyState(1024))
                {
                    fm.SetTargetFps(2);
                }
                // vSyncCount must be 0 for Unity to honour Application.targetFrameRate, which then
                // follows the form manager's target.
                QualitySettings.vSyncCount = 0;
                Application.targetFrameRate = fm.GetTargetFps();

                // Duplicate-login flag: shows an OK dialog, clears all forms and terminates. The
                // flag is reset so the dialog is not raised again on a later frame.
                if (GameDefines.useMScript && GameDefines.isMultiPlayerLogin)
                {
                    Dialog dialog1 = new Dialog(Dialog.DIALOG_OK, "账号问题");
                    dialog1.SetText("账号重复登陆， 即将下线");
                    dialog1.Show();
                    fm.RemoveAllForms();
                    Terminate();
                    GameDefines.isMultiPlayerLogin = false;
                }
                if (CYReceiver.RealTimeError)
                {
                    string errorTitle = string.Empty;
                    // Code 30030 gets its own title and message. Any other realtime error takes
                    // its message from AppData.ErrorCode: codes 9, 11 and 12 append
                    // AppData.ErrorString, and codes outside 1 to 12 fall to the default text.
                    if (CYReceiver.RealTimeErrorMsg == "30030")
                    {
                        errorTitle = "暂停过长";
                        CYReceiver.RealTimeErrorMsg = "暂停时间超过十分钟,\n退出游戏,还请重新登录哦";
                    }
                    else
                    {
                        errorTitle = "游戏异常";
                        switch (AppData.ErrorCode)
                        {
                            case 1: CYReceiver.RealTimeErrorMsg = "等待时间超时"; break;
                            case 2: CYReceiver.RealTimeErrorMsg = "游戏消息解析异常2(30025)"; break;
                            case 3: CYReceiver.RealTimeErrorMsg = "游戏消息解析异常2(30024)"; break;
                            case 4: CYReceiver.RealTimeErrorMsg = "暂停时间过长"; break;
                            case 5: CYReceiver.RealTimeErrorMsg = "网络不稳定,请重新连接T T"; break;
                            case 6: CYReceiver.RealTimeErrorMsg = "已被踢出服务器,请联系客服人员(0)"; break;
                            case 7: CYReceiver.RealTimeErrorMsg = "已被GM踢出服务器,请联系客服人员(30028)"; break;
                            case 8: CYReceiver.RealTimeErrorMsg = "已被踢出服务器,请联系客服人员(30029)"; break;
                            case 9: CYReceiver.RealTimeErrorMsg = "获得回调地址失败(30019)\n    " + AppData.ErrorString; break;
                            case 10: CYReceiver.RealTimeErrorMsg = "本地时间异常(30022)"; break;
                            case 11: CYReceiver.RealTimeErrorMsg = "加载系统存档错误,请联系客服(30020)\n  " + AppData.ErrorString; break;
                            case 12: CYReceiver.RealTimeErrorMsg = "加载系统存档错误,请联系客服(30020)\n  " + AppData.ErrorString; break;
                            default: CYReceiver.RealTimeErrorMsg = "未知原因"; break;
                        }
                    }
                    Dialog dialog = new Dialog(Dialog.DIALOG_OK, errorTitle);
                    dialog.SetText("   " + CYReceiver.RealTimeErrorMsg);
                    dialog.Show();
                    fm.RemoveAllForms();
                    Terminate();
                    CYReceiver.RealTimeError = false;
                }
                // A restart request starts reconnection only when ConnectErrorState is 0. The
                // state moves to 1 and SubForm 124 is pushed. State 3 is later reported as success
                // and reset to 0, so the cycle can run again.
                if (Singleton<Globals>.Instance.Is_NextFlagRestart)
                {
                    if (AppData.ConnectErrorState == 0)
                    {
                        AppData.ConnectErrorState = 1;                        
                        Dialog dialog1 = new Dialog(Dialog.DIALOG_OK, "网络问题");
                        dialog1.SetText("网络链接断开，请检查，正在重连 ");
                        dialog1.Show();
                        FormManager.GetInstance().Push(new SubForm(124));
                    }
                    Singleton<Globals>.Instance.Is_NextFlagRestart = false;                    
                }
                if (AppData.ConnectErrorState == 3)
                {
                    AppData.ConnectErrorState = 0;
                    Dialog dialog = new Dialog(Dialog.DIALOG_OK, "网络问题");
                    dialog.SetText("重连成功");
                    dialog.Show();
                }
                // Any URL longer than one character triggers the update dialog. The URL is opened
                // and cleared before the forms are removed and the app terminates.
                if (GameDefines.DownloadSkipToUrl.Length > 1)
                {
                    Dialog dialog = new Dialog(Dialog.DIALOG_OK, "版本问题");
                    dialog.SetText("需要更新最新的版本 ");
                    dialog.Show();
                    Application.OpenURL(GameDefines.DownloadSkipToUrl);
                    GameDefines.DownloadSkipToUrl = string.Empty;
                    fm.RemoveAllForms();
                    Terminate();
                }
                if (AppData.isChangeAcount)
                {
                    // The account switch is a timed sequence keyed on ChangeAcoutTime, taken as
                    // GetTime() divided by 1000, with 0 meaning not yet started. The first frame
                    // saves game and system data if a game is running and stores the stamp. From 1
                    // onward the notice is shown once, guarded by ChangeAcountIsStartSave, and at
                    // 6 or more the app terminates. For example, with a stamp of 1000 the notice
                    // appears at 1001 and termination comes at 1006.
                    if (AppData.ChangeAcoutTime == 0)
                    {
                        if (AppData.isOnGame)
                        {
                            AppData.GetInstance().SaveGame();
                            AppData.GetInstance().SaveSystem();
                        }
                        AppData.ChangeAcoutTime = ClockTime.GetTime() / 1000;
                    }
                    else
                    {
                        long time = ClockTime.GetTime() / 1000;
                        long temp = time - AppData.ChangeAcoutTime;
                        if (temp >= 1 && (!AppData.ChangeAcountIsStartSave))
                        {
                            AppData.ChangeAcountIsStartSave = true;
                            Dialog dialog = new Dialog(Dialog.DIALOG_OK, "切换账号成功");
                            dialog.SetText("游戏正在自动保存，游戏将会在5秒后退出。");
                            dialog.Show();
                        }
                        if (temp >= 6)
                        {
                            AppData.isChangeAcount = false;
                            fm.RemoveAllForms();
                            Terminate();
                        }
                    }                    
                }
                
                if (GameDefines.isServerFull)
                {
                    Dialog dialog = new Dialog(Dialog.DIALOG_OK, "服务器问题");
                    dialog.SetText("本次测试名额已满，敬请期待下次测试!");
                    dialog.Show();
                    fm.RemoveAllForms();
                    Terminate();
                    GameDefines.isServerFull = false;
                }
                if (GameDefines.isBeBanedLogin)
                {
                    Dialog dialog = new Dialog(Dialog.DIALOG_OK, "账号问题");
                    dialog.SetText("您的账号已被封禁！ ");
                    dialog.Show();
                    fm.RemoveAllForms();
                    Terminate();
                }

                // Pending payment results are applied only once billing is initialised; until then
                // the state stays nonzero and is checked again next frame. State 1 grants the
                // purchased goods, 2 and 3 call the AD and VIP grants, and 99 calls the flash
                // medal grant. After that the state is reset to 0, whatever its value.
                if (PlayerPayDataValue.state > 0)
                {                    
                    system.billing.MyBilling bill = system.billing.MyBilling.GetInstance();
                    if (bill.IsInitialized())
                    {                        
                        if (PlayerPayDataValue.state == 1)
                        {
                            if (PlayerPayDataValue.AddCoinData.goodsID != null)
                            {                                
                                AppData.cstemp = true;
                                // When isNeedFCM is set, save_.ints[211] grows by a fixed amount
                                // per goods ID. For example, ticket_120_case0 adds 60, and IDs not
                                // listed keep the starting value of 6. States 2 and 3 add 12 and
                                // 38 instead.
                                if (AppData.isNeedFCM)
                                {
                                    string goodID = PlayerPayDataValue.AddCoinData.goodsID;
                                    int times = 6;
                                    if (goodID.Equals("ticket_10_case0"))
                                    {
                                        times = 6;
                                    }
                                    else if (goodID.Equals("ticket_30_case0"))
                                    {
                                        times = 18;
                                    }
                                    else if (goodID.Equals("ticket_120_case0"))
                                    {
                                        times = 60;
                                    }
                                    else if (goodID.Equals("ticket_270_case0"))
                                    {
                                        times = 108;
                                    }
                                    else if (goodID.Equals("ticket_680_case0"))
                                    {
                                        times = 243;
                                    }
                                    else if (goodID.Equals("ticket_2100_case0"))
                                    {
                                        times = 648;
                                    }
                                    else if (goodID.Equals("cz_off_case0"))
                                    {
                                        times = 6;
                                    }
                                    AppData.GetInstance().save_.ints[211] += times;
                                }
                                // cz_off_case0 is granted through NetPayCZLB. Every other goods ID
                                // goes through NetPayMedal with its quantity.
                                if (PlayerPayDataValue.AddCoinData.goodsID.Equals("cz_off_case0")) 
                                {
                                    UnityEngine.Debug.LogWarning("这里是超值礼包发放");
                                    bill.NetPayCZLB(PlayerPayDataValue.AddCoinData.goodsID, PlayerPayDataValue.AddCoinData.goodsNum);
                                }
                                else
                                {
                                    UnityEngine.Debug.LogWarning("这里只是奖牌发放");
                                    bill.NetPayMedal(PlayerPayDataValue.AddCoinData.goodsID, PlayerPayDataValue.AddCoinData.goodsNum);
                                }
                            }                            
                        }
                        else if (PlayerPayDataValue.state == 2)
                        {
                            if (AppData.isNeedFCM)
                            {
                                AppData.GetInstance().save_.ints[211] += 12;
                            }
                            bill.NetPayAD();
                        }
                        else if (PlayerPayDataValue.state == 3)
                        {
                            if (AppData.isNeedFCM)
                            {
                                AppData.GetInstance().save_.ints[211] += 38;
                            }
                            bill.NetPayVIP();
                        }
                        else if (PlayerPayDataValue.state == 99)
                        {
                            bill.NetFlashPayMedal();
                        }
                        PlayerPayDataValue.state = 0;
                    }                    
                }
            }catch (NotPermitException npe){
                Dialog dialog = new Dialog(Dialog.DIALOG_OK, "確認");
                dialog.SetText(Language.LT("起動できません。", string.Empty) + "<br>" + npe.DisplayMessage);
                dialog.Show();
                fm.RemoveAllForms();
                if (fm.GetFormsNum() == 0){
                    Terminate();
                }
            }catch (Exception ex){
                if (Config.PRINT){
                    Log.Info(ex);
                }

                //エラー情報登録処理に移行するか
                bool jump = false;
                
                //-- リジューム中エラー
                if (appData.save_ == null){
                    //-- 起動中エラー
                    if (appData.sys_ != null){
                        //エラーダイアログ表示
                        Dialog dialog = new Dialog(Dialog.DIALOG_OK_CANCEL, "ｴﾗｰ");
                        dialog.SetText("エラーが発生しました。\n問題解決の為に" +
                                       "エラー情報を送信して頂けませんか？\n" +
                                       "（※個人情報は送信されません）");
                        int ret = dialog.Show();
                        // A Show result of 4 collects country, exception and HTTP details into the
                        // error log, hands over to SpForm.Show and returns at once. This skips the
                        // form clearing and termination at the end of this handler.
                        if (ret == 4){
                            //インフォメーション送出
                            try{
                                // A failure reading the country is swallowed so the exception and
                                // HTTP details are still logged.
                                AppData.GetInstance().AddErrorLog("国ｺｰﾄﾞ:" + java.util.JLocale.GetDefault().GetCountry() + "\n");
                            }catch (Exception){}
                            AppData.GetInstance().AddErrorLog("e:" + ex + "\n");
                            AppData.GetInstance().AddErrorLog("http_utl:" + Http.GetErrorUrl() + "\n");
                            AppData.GetInstance().AddErrorLog("http_err:" + Http.GetErrorText() + "\n");
                            SpForm.Show(ex, false);
                            return;
                        }
                    }
                        //-- 強制終了
                    else if (appData.sys_ == null){
                        Dialog dialog = new Dialog(Dialog.DIALOG_OK, "ｴﾗｰ");
                        dialog.SetText("エラーが発生しました。\nアプリを消さずサポートに\nご連絡をお願い致します。\n" + ex);
                        dialog.Show();
                    }
                        //-- 未知のエラー
                    else{
                        Dialog dialog = new Dialog(Dialog.DIALOG_OK, "ｴﾗｰ");
                        dialog.SetText("エラーが発生しました。\nアプリを消さずサポートに\nご連絡をお願い致します。" +
                                       (!Config.DEBUG ? string.Empty : "\n" + ex));
                        dialog.Show();
                    }
                    //-- リジューム中エラー
                    //   エラー情報登録
                }else{
                    string forms = string.Empty;
                    for (int i = 0; i < fm.GetFormsNum(); i++){
                        forms += fm.GetForm(i) + "\n";
                    }
                    // Each entry records a fixed version tag, the exception, and every open form
                    // on its own line.
                    appData.sys_.strs[6] += "ver" + 100 + ", " + ex + ":" + forms;
                    //文字数制限対応
                    if (java.lang.StringEx.Length(appData.sys_.strs[6]) > 10 * 1024){
                        appData.sys_.strs[6] = java.lang.StringEx.SubstringJ(appData.sys_.strs[6], java.lang.StringEx.Length(appData.sys_.strs[6]) - 10 * 1024);
                    }
                    // A failing save is ignored so the error dialog below still appears.
                    try{
                        appData.SaveSystem();
                    }catch (Exception){}

                    //エラーダイアログ表示
                    Dialog dialog = new Dialog(Dialog.DIALOG_OK, "ｴﾗｰ");
                    dialog.SetText("エラーが発生しました。\nアプリを消さずサポートに\nご連絡をお願い致します。" +
                                   (!Config.DEBUG ? string.Empty : "\n" + ex));
                    dialog.Show();
                    // If key bit 2048 is held when the dialog returns, SpForm is pushed instead of
                    // leaving the form stack empty.
                    if ((canvas.GetKeypadState() & 2048) != 0){
                        jump = true;
                    }
                }

                if (jump){
                    fm.RemoveAllForms();
                    fm.Push(new SpForm(ex));
                }else{
                    fm.RemoveAllForms();
                }
                // Terminate runs only when no forms remain, which is the case unless SpForm was
                // just pushed.
                if (fm.GetFormsNum() == 0){
                    Terminate();
                }
            }
        }

        /// <summary>
        /// 描画完了処理
        /// </summary>
        protected override void OnDraw()
        {
            try{
                // isShowWeixin works as a three-state switch. 0 draws the forms, 1 activates
                // WeiXinBg once and moves to 2, and 2 draws nothing until CloseWeiXin sets it back
                // to 0.
                if (GameDefines.isShowWeixin == 0)
                {
                    FormManager fm = FormManager.GetInstance();
                    fm.OnDraw();
                }
                else if (GameDefines.isShowWeixin == 1)
                {
                    WeiXinBg.SetActive(true);
                    GameDefines.isShowWeixin = 2;
                }
            }catch (Exception ex){
                Log.Info(ex);
            }
        }

        /// <summary>
        /// アプリケーションを再開する
        /// </summary>
        protected override void OnResume()
        {
        }

        /// <summary>
        /// アプリケーションを休止する
        /// </summary>
        protected override void OnSuspend()
        {
            analytics.AnalyticsTracker.DispatchPageView();
        }

        /// <summary>
        /// アプリケーションを破棄する
        /// </summary>
        protected override void OnDestroy()
        {            
            native.AppPlugin.Finish();
        }

        /// <summary>音楽の開始</summary>
        public static void SetJingle(SoundBase sound, int wait = 20)
        {
            // A non-null sound sets volume index 0 to zero. Null sets it to sys_.ints[2] * 51, so
            // a setting of 2 gives 102, and this requires sys_ to be loaded. The wait restarts on
            // every call.
            AppData appData = AppData.GetInstance();
            SoundPlayer player = SoundPlayer.GetInstance();
            jingle_ = sound;
            jingleWait_ = wait;
            if (jingle_ == null){
                player.SetVolume(0, appData.sys_.ints[2] * 51);
            }else{
                player.SetVolume(0, 0);
            }
        }

        public static SoundBase GetJingle()
        {
            return jingle_;
        }

        public override FormManagerBase GetFormManager()
        {
            return FormManager.GetInstance();
        }

        /// <summary>
        /// Setting the flag back to 0 makes OnDraw resume drawing forms on the next frame.
        /// </summary>
        public void CloseWeiXin()
        {
            GameDefines.isShowWeixin = 0;
            WeiXinBg.SetActive(false);
        }

        #endregion
    }
}
