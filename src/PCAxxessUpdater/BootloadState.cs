using System;

namespace PCAxxessUpdater
{
    enum bootloadThreadState_t
    {
        STATE_IDLE,
        STATE_RECOVERY_ASK
    }

    /// <summary>
    /// State shared by the firmware choice dialog and the updater's bootload thread;
    /// hold mutex while reading or writing it.
    /// </summary>
    static class BootloadState
    {
        public static Object mutex = new Object();
        public static bootloadThreadState_t state;
        public static int numAlternates;
        public static String[] alternatesText = new String[10];
        // Index of the chosen alternate, -1 until a choice is made.
        public static int alternateChosen = -1;
        // Countdown in tenths of a second.
        public static int alternateTicksRemaining;
    }
}
