// Stand-in for Android.App.ActivityAttribute (Android host API): marks an activity; the host starts the one with MainLauncher.
using System;

namespace Android.App
{
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false, Inherited = false)]
    public sealed partial class ActivityAttribute : Attribute
    {
        public string Label { get; set; }

        public bool MainLauncher { get; set; }

        public string Icon { get; set; }

        public string Theme { get; set; }

        public string Name { get; set; }

        public Android.Content.PM.ScreenOrientation ScreenOrientation { get; set; }
    }
}
