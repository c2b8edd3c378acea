/*
 * AdMobView.cs
 * A banner ad shown over the canvas, made by the ad plugin (bririlin.unity.native.AdMobPlugin).
 * IsLoad tells whether the banner has an ad loaded (and so covers the bottom of the screen).
 */
using UnityEngine;

namespace bririlin.unity.ui
{
	public class AdMobView
	{
		/// <summary>プラグインが作った広告のビュー</summary>
		private AndroidJavaObject view_;

		public AdMobView(int adSize, string adUnitId)
		{
			view_ = bririlin.unity.native.AdMobPlugin.CreateAdMobView(adSize, adUnitId);
		}

		/// <summary>
		/// 広告が読み込まれているかどうか
		/// </summary>
		public bool IsLoad()
		{
			return view_ != null && bririlin.unity.native.AdMobPlugin.IsLoad(view_);
		}
	}
}
