/*
 * Keeps static ad-bridge state: Init stores the current app, and SetWeakOmit stores a flag. The
 * view and interstitial methods take or return AndroidJavaObject handles; as written, creation
 * returns null, the state checks return false or -1, and the other calls return without acting.
 */
using UnityEngine;
using bririlin.unity.ui;

namespace bririlin.unity.native
{
public class AdMobPlugin
{
    /// <summary>
    /// Null until Init runs; Init is the only shown writer.
    /// </summary>
    private static IApplication app_;
    private static AndroidJavaClass AdMobView;
    private static AndroidJavaClass Interstitial;
    internal static int AdSize = 0;
    /// <summary>
    /// Starts false and changes only through SetWeakOmit.
    /// </summary>
    internal static bool weakOmit_ = false;

    public AdMobPlugin()
    {
    }

    public static void SetWeakOmit(bool flag)
    {
        weakOmit_ = flag;
    }

    public static void Init()
    {
        // A repeated Init replaces the app stored by any earlier call.
        app_ = IApplication.GetCurrentApp();
    }

    public static AndroidJavaObject CreateAdMobView(int adSize, string adUnitId)
    {
        return null;
    }

    public static void RemoveAdMobView(AndroidJavaObject obj)
    {
    }

    public static void Start(AndroidJavaObject obj)
    {
    }

    public static bool IsStart(AndroidJavaObject obj)
    {
        return false;
    }

    private static bool _isStart(AndroidJavaObject obj)
    {
        return false;
    }

    public static bool IsLoad(AndroidJavaObject obj)
    {
        return false;
    }

    private static bool _isLoad(AndroidJavaObject obj)
    {
        return false;
    }

    internal static AndroidJavaObject LoadInterstitialAd(string adUnitId)
    {
        return null;
    }
    internal static int GetInterstitialAdState(AndroidJavaObject obj)
    {
        // Every handle, null included, yields -1 here.
        return -1;
    }
    internal static void ShowInterstitialAd(AndroidJavaObject obj)
    {
    }
}

}
