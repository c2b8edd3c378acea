/*
 * Soft-key label panel that adds no behaviour of its own. Each constructor and both Show overloads
 * pass straight to dalviren.panel.MainPanel, so any change in behaviour has to be made there or by
 * changing these overrides.
 */
using System;
using bririlin.unity.ui;
using bririlin.unity.util;
using form;

namespace panel
{
    /// <summary>
    /// ソフトキーラベル表示パネル
    /// </summary>
    public class MainPanel : dalviren.panel.MainPanel
    {
        public MainPanel() : base() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="label">現在の文字種表示</param>
        /// <param name="defaultText">初期文字列</param>
        public MainPanel(String label, String defaultText) : base(label, defaultText) { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="label">現在の文字種表示</param>
        /// <param name="defaultText">初期文字列</param>
        /// <param name="maxLength">入力可能最大文字数</param>
        public MainPanel(String label, String defaultText, int maxLength) : base(label, defaultText, maxLength) { }

        /// <summary>
        /// Returns whatever string the base panel produces. The other overload reports completion
        /// through onFinishMethod instead of a return value.
        /// </summary>
        public override string Show(Canvas canvas)
        {
            return base.Show(canvas);
        }

        public override void Show(Canvas canvas, OnFinishMethod onFinishMethod)
        {
            base.Show(canvas, onFinishMethod);
        }
    }
}
