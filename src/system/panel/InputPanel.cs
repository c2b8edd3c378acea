/*
 * Subclass of MainPanel whose constructors and both Show overloads pass their arguments straight
 * to the base class.
 */
using bririlin.unity.ui;
using dalviren.panel;
using system.panel;
using main;

namespace system.panel
{
    public class InputPanel : MainPanel
    {
        public InputPanel()
            : base()
        {
        }

        /// <summary>
        /// maxLength defaults to 14 and inputMode to 2; both go to the base class unchanged.
        /// </summary>
        public InputPanel(string label, string defaultText, int maxLength = 14, int inputMode = 2, string itemName = null)
            : base(label, defaultText, maxLength, inputMode, itemName)
        {
        }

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
