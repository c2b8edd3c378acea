/*
 * Notification manager singleton. The constructor turns push on only when a TapjoyUnity object
 * with a TapjoyComponent has a non-blank Android push key, and OnReceiveValue removes every queued
 * value.
 */
using ext.util;
using java.lang;
using bririlin.unity.form;
using main;

using UnityEngine;
using TapjoyUnity.Internal;
using system.tapjoy;
using bririlin.unity.ui;

namespace system.notification
{
    public class MyNotify : NotifyManager
    {
        private MyNotify()
        {
            GameObject tapjoy = GameObject.Find("TapjoyUnity");

            if (tapjoy != null)
            {
                TapjoyComponent component = tapjoy.GetComponent<TapjoyComponent>();
                // Trim means a key made only of whitespace leaves push disabled.
                if (component != null && component.settings.AndroidSettings.PushKey.Trim().Length > 0)
                {
                    SetPushEnable(true);
                }
            }
        }

        public static MyNotify GetInstance()
        {
            if (MyNotify.instance_ == null)
            {
                MyNotify.instance_ = new MyNotify();
            }

            return (MyNotify) MyNotify.instance_;
        }

        public override void OnNotify()
        {
        }

        public override void OnReceiveValue()
        {            
            // Walks from the last index down, so removing index i doesn't shift the indexes still
            // to be visited.
            for (int i = GetValuesNum() - 1; i >= 0; i--)
            {
                string value = GetValue(i);

                RemoveValues(new int[]
                {
                    i
                });
            }
        }
    }
}
