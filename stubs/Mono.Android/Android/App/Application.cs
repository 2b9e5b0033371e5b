// Stand-in for Android.App.Application (Android host API): the running app's process-wide context.
namespace Android.App
{
    public partial class Application : Android.Content.Context
    {
        static Application current;

        public Application() { }

        /// <summary>The application context of the app that runs here (null before the host starts one).</summary>
        public static Android.Content.Context Context => current;

        internal static void SetCurrent(Application app) { current = app; }

        public override Android.Content.Res.Resources Resources => Android.Content.Res.Resources.System;
    }
}
