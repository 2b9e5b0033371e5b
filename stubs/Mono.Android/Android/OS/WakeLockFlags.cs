// Stand-in for Android.OS.WakeLockFlags (Android host API).
using System;

namespace Android.OS
{
    [Flags]
    public enum WakeLockFlags { Partial = 1, ScreenDim = 6, ScreenBright = 10, Full = 26, FullWakeLock = 26, AcquireCausesWakeup = 268435456, OnAfterRelease = 536870912 }
}
