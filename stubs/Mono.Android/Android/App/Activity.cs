// Stand-in for Android.App.Activity (Android host API): the launcher in stubs/ (through AndroidHost) runs its life cycle.
using System;

namespace Android.App
{
    public partial class Activity : Android.Content.Context
    {
        Android.Views.Window window;
        Android.Views.View content;

        public Activity() { }

        public virtual Android.Views.Window Window => window ??= new Android.Views.Window();

        public Application Application => (Application)Application.Context ?? AndroidHost.EnsureApplication();

        /// <summary>The root of the content view set by SetContentView.</summary>
        public Android.Views.View ContentView => content;

        public bool IsFinishing { get; private set; }

        protected virtual void OnCreate(Android.OS.Bundle savedInstanceState) { }

        protected virtual void OnStart() { }

        protected virtual void OnResume() { }

        protected virtual void OnPause() { }

        protected virtual void OnStop() { }

        protected virtual void OnDestroy() { }

        internal void PerformCreate(Android.OS.Bundle savedInstanceState) => OnCreate(savedInstanceState);

        internal void PerformStart() => OnStart();

        internal void PerformResume() => OnResume();

        internal void PerformPause() => OnPause();

        internal void PerformStop() => OnStop();

        internal void PerformDestroy() => OnDestroy();

        /// <summary>Inflates the layout resource (Resources/layout/&lt;name&gt;.xml of the app) as this activity's content.</summary>
        public virtual void SetContentView(int layoutResID)
        {
            SetContentView(Android.Views.LayoutInflater.From(this).Inflate(layoutResID, null));
        }

        public virtual void SetContentView(Android.Views.View view) { content = view; }

        public virtual Android.Views.View FindViewById(int id) => content?.FindViewById(id);

        public T FindViewById<T>(int id) where T : Android.Views.View => (T)FindViewById(id);

        /// <summary>Runs the action now when on the UI thread, else posts it to the UI thread.</summary>
        public void RunOnUiThread(Action action) => AndroidHost.RunOnUiThread(action);

        public virtual void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }

        /// <summary>Asks the host for permissions; its answer arrives later in OnRequestPermissionsResult on the UI thread.</summary>
        public void RequestPermissions(string[] permissions, int requestCode) => AndroidHost.RequestPermissions(this, permissions, requestCode);

        public virtual bool ShouldShowRequestPermissionRationale(string permission) => false;

        public virtual void Finish() { IsFinishing = true; }
    }
}
