/*
 * Singleton banner surface that loads one image at a time from the banner.dat archive. Load reads
 * the friend banner text, builds a list of eligible FILENAMES indexes, then picks one at random
 * and keeps its image in the static image_. Unload disposes of that image and resets current_.
 * Touch events open the friend text branch, a purchase form or the site in the browser, depending
 * on the touched component's value. Visible hides the banner when it lies below the screen or an
 * AdMob view has loaded.
 */
using bririlin.common.cfg;
using ext.util;
using java.lang;
using java.util;
using bririlin.unity.form;
using bririlin.unity.io;
using bririlin.unity.surface;
using bririlin.unity.ui;
using bririlin.unity.util;
using main;

using surface;

namespace system.surface
{
    public class GameBanner : SurfaceBase
    {
        internal static GameBanner instance_;

        internal IApplication app_;

        internal Canvas canvas_;

        internal TouchEffectManager effMan_;

        internal static Image image_;

        /// <summary>
        /// Index into FILENAMES of the loaded image, or -1 when no image is loaded.
        /// </summary>
        internal int current_;

        internal long currentBeginTime_;

        internal long showBeginTime_;

        internal JRandom random_;

        internal bool useAdmob_;

        internal string friendBanner_;

        internal static readonly string[] FILENAMES = new string[]
        {
            "friend_banner_00.png",
            "ad_off_banner_00.png",
            "park_banner_00.png",
            "park_banner_01.png",
            "park_banner_02.png",
            "park_banner_03.png",
            "park_banner_04.png"
        };

        private GameBanner()
        {
            app_ = IApplication.GetCurrentApp();
            canvas_ = Canvas.GetInstance();
            effMan_ = TouchEffectManager.GetInstance();
            random_ = new JRandom();
            current_ = -1;
            showBeginTime_ = JSystem.CurrentTimeMillis();
            useAdmob_ = true;
        }

        public static GameBanner GetInstance()
        {
            if (instance_ == null) instance_ = new GameBanner();
            return instance_;
        }

        public override bool IsGameSurface()
        {
            return false;
        }

        /// <summary>
        /// Only event type 5 is acted on; values 0 and 1 have their own branches, and any other
        /// value opens Config.URL_SITE in the browser.
        /// </summary>
        protected override void OnTouchEvent(TouchEvent evt)
        {
            TouchComponent target = evt.component;
            int type = evt.type;

            switch (type)
            {
              case 5:
                {
                  if (target.value == 0)
                  {
                    string friend_info = friendBanner_ + "\nhttp://friends.example/friend/?gm=" + Config.PID + "&dl=store\n\n";

                    IApplication app = IApplication.GetCurrentApp();

                    break;
                  }

                  if (target.value == 1)
                  {
                    // Stops without showing the purchase form when FCMisCanBuying(12) is false.
                    if (AppData.FCMisCanBuying(12) == false)
                    {
                      break;
                    }

                    global::form.FormManager fm = global::form.FormManager.GetInstance();

                    system.billing.MyBilling billing = system.billing.MyBilling.GetInstance();

                    // Pushes a BillingForm(3) preset with billing item 0.
                    system.form.BillingForm frm = new system.form.BillingForm(3);
                    frm.item_ = billing.GetItem(0);
                    fm.Push(frm);

                    break;
                  }

                  Canvas.OpenBrowser(Config.URL_SITE);
                  break;
                }
            }
        }

        public override void Draw(Graphics g)
        {
        }

        public override void RotateClear()
        {
        }

        internal void Load()
        {
            JarInflater jar = null;
            // Any exception unloads the image, and the archive is closed on every path.
            try
            {
                jar = new JarInflater(Storage.Read(
                        3, false, "banner.dat"));

                friendBanner_ = JString.New(jar.GetData("friend_banner.txt"));

                Vector vec = new Vector();
                for (int i = 0; i < FILENAMES.Length; i++)
                {
                    // While no image is loaded, only index 0 is a candidate, so the first Load can
                    // only pick the friend banner; later loads can pick any file present except
                    // the current one.
                    if (image_ == null && i != 0)
                    {
                        continue;
                    }

                    if (i == current_)
                    {
                        continue;
                    }

                    if (jar.GetSize(FILENAMES[i]) == -1L)
                    {
                        continue;
                    }

                    // Index 1 is dropped while the boot or title form is anywhere on the form
                    // stack.
                    if (i == 1)
                    {
                        bool enable = true;
                        AppData apdat = AppData.GetInstance();
                        global::form.FormManager fm = global::form.FormManager.GetInstance();
                        for (int l = 0; l < fm.GetFormsNum(); l++)
                        {
                            FormBase form = fm.GetForm(l);
                            if (form == apdat.frmBoot_ || form == apdat.frmTitle_)
                            {
                                enable = false;
                            }
                        }
                        if (!enable)
                        {
                            continue;
                        }
                    }

                    vec.AddElement(new JInteger(i));
                }

                // Unload runs only after the candidates are chosen, because it clears image_ and
                // current_, which the checks above read.
                Unload();

                // With no candidates, the banner stays unloaded with current_ at -1.
                if (vec.Size() > 0)
                {
                    // NextInt can be negative, so the remainder runs from -(n-1) to n-1 and Abs
                    // folds it into 0..n-1: NextInt -7 with 3 candidates gives -1, then 1.
                    int pos = JMath.Abs(random_.NextInt() % vec.Size());
                    current_ = ((JInteger) vec.ElementAt(pos)).IntValue();
                    image_ = Image.Load(jar.GetData(FILENAMES[current_]),
                            Image.Format.Default, Image.Filter.Default);
                    currentBeginTime_ = JSystem.CurrentTimeMillis();

                }
            }
            catch (System.Exception)
            {
                Unload();
            }
            finally
            {
                if (jar != null)
                {
                    jar.Close();
                }
                jar = null;
            }
        }

        internal void Unload()
        {
            if (image_ != null)
            {
                image_.Dispose();
            }
            image_ = null;
            current_ = -1;
        }

        /// <summary>
        /// Hidden when its Y is at or past the screen height, or when an AdMob view exists and has
        /// loaded.
        /// </summary>
        internal bool Visible()
        {
            if (app_.GetHeight() <= GetY())
            {
                return false;
            }

            AdMobView ad = canvas_.GetAdMobView();
            if (ad != null && ad.IsLoad())
            {
                return false;
            }

            return true;
        }
    }
}
