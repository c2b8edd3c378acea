/*
 * Singleton subclass of LineupManager: GetInstance creates a MyLineup on first use and stores it
 * in the base class's shared instance_ slot, and Start() calls the base Start with 1.
 */
using bririlin.unity.io;
using main;
using UnityEngine;
using system.lineup;
using ext.util;

namespace system.lineup
{
    public class MyLineup : LineupManager
    {
        internal MyLineup()
        {
        }

        public static MyLineup GetInstance()
        {
            if (LineupManager.instance_ == null)
            {
                LineupManager.instance_ = new MyLineup();
            }

            // The cast fails if instance_ already holds some other LineupManager type.
            return (MyLineup) LineupManager.instance_;
        }

        public void Start()
        {
            Start(1);
        }
    }
}
