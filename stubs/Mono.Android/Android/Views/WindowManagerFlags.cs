// Stand-in for Android.Views.WindowManagerFlags (Android host API).
using System;

namespace Android.Views
{
    [Flags]
    public enum WindowManagerFlags { KeepScreenOn = 128, Fullscreen = 1024, ForceNotFullscreen = 2048 }
}
