// Stand-in for the Android host process (system server, main looper, permission and print services): runs one activity's life cycle on one UI thread and lets a caller tap, type and pick on its views by id name.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Android.Views;
using Android.Widget;

namespace Android.App
{
    public sealed partial class AndroidHost : IDisposable
    {
        static AndroidHost current;
        static readonly HashSet<string> granted = new HashSet<string>();
        static readonly List<string> toasts = new List<string>();
        static readonly List<Dialog> dialogs = new List<Dialog>();

        readonly BlockingCollection<(Action Work, Action Skip)> queue = new BlockingCollection<(Action, Action)>();
        readonly Thread uiThread;
        readonly object idleLock = new object();
        int pending;
        int toastsSeen;

        /// <summary>Starts the host's UI thread (the main looper). One host runs at a time.</summary>
        public AndroidHost()
        {
            current = this;
            uiThread = new Thread(Loop) { Name = "main", IsBackground = true };
            uiThread.Start();
        }

        /// <summary>The host that runs now, if any.</summary>
        public static AndroidHost Current => current;

        /// <summary>The assembly of the app that runs here (its Resource class and Assets are read).</summary>
        public static Assembly AppAssembly { get; set; }

        /// <summary>Decides the permissions an app asks for; grants everything unless set.</summary>
        public static Func<string, bool> PermissionPolicy { get; set; } = permission => true;

        /// <summary>Raised on the UI thread after the host answered a permission request (activity, request code, permissions, results).</summary>
        public static event Action<Activity, int, string[], Android.Content.PM.Permission[]> PermissionsAnswered;

        /// <summary>Raised when work on the UI thread threw: on Android the app dies there; the UI thread runs nothing more.</summary>
        public event Action<Exception> Crashed;

        public Activity Activity { get; private set; }

        public Exception Crash { get; private set; }

        public bool IsUiThread => Thread.CurrentThread == uiThread;

        /// <summary>Every toast shown so far, oldest first.</summary>
        public static IReadOnlyList<string> Toasts { get { lock (toasts) return toasts.ToList(); } }

        /// <summary>The dialogs shown and not dismissed, oldest first.</summary>
        public static IReadOnlyList<Dialog> OpenDialogs { get { lock (dialogs) return dialogs.ToList(); } }

        /// <summary>The activity class of the assembly marked [Activity(MainLauncher = true)].</summary>
        public static Type FindMainLauncher(Assembly assembly)
        {
            Type[] all;
            try { all = assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { all = e.Types.Where(t => t != null).ToArray(); }
            return all.FirstOrDefault(t => typeof(Activity).IsAssignableFrom(t) && t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true)
                ?? throw new InvalidOperationException("no [Activity(MainLauncher = true)] in " + assembly.GetName().Name);
        }

        /// <summary>Starts a host and the main launcher activity of the app assembly.</summary>
        public static AndroidHost Start(Assembly appAssembly)
        {
            var host = new AndroidHost();
            host.StartActivity(FindMainLauncher(appAssembly));
            return host;
        }

        /// <summary>Creates the activity on the UI thread and runs OnCreate(null), OnStart, OnResume, then waits until the UI thread is idle.</summary>
        public Activity StartActivity(Type activityType)
        {
            AppAssembly = activityType.Assembly;
            EnsureApplication();
            Run(() =>
            {
                Activity = (Activity)Activator.CreateInstance(activityType);
                Activity.PerformCreate(null);
                Activity.PerformStart();
                Activity.PerformResume();
            });
            WaitIdle();
            return Activity;
        }

        internal static Application EnsureApplication()
        {
            if (Application.Context is Application app) return app;
            // Android makes an installed app's files folder; on .NET the personal folder ($HOME/Documents) is "" until it exists.
            System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create);
            // The device's shared storage with its standard Download folder, as a device has them.
            _ = Android.OS.Environment.ExternalStorageDirectory;
            app = new Application();
            Application.SetCurrent(app);
            return app;
        }

        void Loop()
        {
            SynchronizationContext.SetSynchronizationContext(new UiContext(this));
            foreach (var (work, skip) in queue.GetConsumingEnumerable())
            {
                try
                {
                    if (Crash == null)
                    {
                        work();
                        LayoutPass();
                    }
                    else skip?.Invoke();
                }
                catch (Exception e)
                {
                    Crash = e;
                    Android.Util.Log.Error("AndroidRuntime", "FATAL EXCEPTION: main\n" + e);
                    Crashed?.Invoke(e);
                }
                finally
                {
                    lock (idleLock) { pending--; Monitor.PulseAll(idleLock); }
                }
            }
        }

        void Enqueue(Action work, Action skip = null)
        {
            lock (idleLock) pending++;
            try { queue.Add((work, skip)); }
            catch (InvalidOperationException) { lock (idleLock) pending--; skip?.Invoke(); }
        }

        /// <summary>Runs the work on the UI thread and waits for it; its exception comes back to the caller.</summary>
        public void Run(Action work)
        {
            if (IsUiThread) { work(); return; }
            var done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            Enqueue(() =>
            {
                try { work(); done.SetResult(true); }
                catch (Exception e) { done.SetException(e); }
            }, () => done.TrySetException(new InvalidOperationException("the app has crashed or stopped: " + Crash?.Message)));
            done.Task.GetAwaiter().GetResult();
        }

        public T Run<T>(Func<T> work)
        {
            T result = default;
            Run(() => { result = work(); });
            return result;
        }

        /// <summary>Waits until the UI thread has had nothing to do for settleMs (work posted from other threads included).</summary>
        public bool WaitIdle(int settleMs = 50, int timeoutMs = 10000)
        {
            // On the UI thread the work that calls this is itself pending: nothing can run until it returns.
            if (IsUiThread) return false;
            var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
            lock (idleLock)
            {
                while (true)
                {
                    while (pending > 0)
                    {
                        var left = end - DateTime.UtcNow;
                        if (left <= TimeSpan.Zero) return false;
                        Monitor.Wait(idleLock, left);
                    }
                    if (!Monitor.Wait(idleLock, settleMs) && pending == 0) return true;
                    if (DateTime.UtcNow > end) return false;
                }
            }
        }

        /// <summary>Posts work to the UI thread of the running host; without a host it runs at once.</summary>
        public static void Post(Action work)
        {
            var host = current;
            if (host == null) work(); else host.Enqueue(work);
        }

        /// <summary>Activity.RunOnUiThread: runs at once on the UI thread (or without a host), else posts.</summary>
        public static void RunOnUiThread(Action work)
        {
            var host = current;
            if (host == null || host.IsUiThread) work(); else host.Enqueue(work);
        }

        internal static void RequestLayout(Spinner spinner)
        {
            var host = current;
            if (host == null) spinner.ReportSelection();
            else if (!host.IsUiThread) host.Enqueue(() => { });
        }

        // The frame's layout pass: a view tree that asked for a layout is measured to the screen and laid out; Android
        // reports a spinner's new selection when it is laid out, i.e. while it is on screen.
        void LayoutPass()
        {
            var root = Activity?.ContentView;
            if (root == null) return;
            if (root.IsLayoutRequested)
            {
                var metrics = Activity.Resources.DisplayMetrics;
                root.Measure(View.MeasureSpec.MakeMeasureSpec(metrics.WidthPixels, MeasureSpecMode.Exactly), View.MeasureSpec.MakeMeasureSpec(metrics.HeightPixels, MeasureSpecMode.Exactly));
                root.Layout(0, 0, metrics.WidthPixels, metrics.HeightPixels);
            }
            foreach (var view in Walk(root, true))
                if (view is Spinner spinner) spinner.ReportSelection();
        }

        internal static bool IsGranted(string permission)
        {
            lock (granted) return granted.Contains(permission);
        }

        internal static void RequestPermissions(Activity activity, string[] permissions, int requestCode)
        {
            Post(() =>
            {
                var results = permissions.Select(p => PermissionPolicy(p) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied).ToArray();
                lock (granted)
                    for (int i = 0; i < permissions.Length; i++)
                        if (results[i] == Android.Content.PM.Permission.Granted) granted.Add(permissions[i]); else granted.Remove(permissions[i]);
                activity.OnRequestPermissionsResult(requestCode, permissions, results);
                PermissionsAnswered?.Invoke(activity, requestCode, permissions, results);
            });
        }

        internal static void AddToast(string text)
        {
            lock (toasts) toasts.Add(text);
        }

        internal static void DialogShown(Dialog dialog)
        {
            lock (dialogs) if (!dialogs.Contains(dialog)) dialogs.Add(dialog);
        }

        internal static void DialogDismissed(Dialog dialog)
        {
            lock (dialogs) dialogs.Remove(dialog);
        }

        /// <summary>Runs OnPause, OnStop and OnDestroy and ends the UI thread.</summary>
        public void Dispose()
        {
            if (Activity != null && Crash == null && uiThread.IsAlive)
            {
                try { Run(() => { Activity.PerformPause(); Activity.PerformStop(); Activity.PerformDestroy(); }); }
                catch (Exception e) { Android.Util.Log.Error("AndroidHost", "while stopping: " + e.Message); }
            }
            queue.CompleteAdding();
            if (current == this) current = null;
            lock (granted) granted.Clear();
            lock (toasts) toasts.Clear();
            lock (dialogs) dialogs.Clear();
            Application.SetCurrent(null);
        }

        sealed class UiContext : SynchronizationContext
        {
            readonly AndroidHost host;

            public UiContext(AndroidHost host) { this.host = host; }

            public override void Post(SendOrPostCallback d, object state) => host.Enqueue(() => d(state));

            public override void Send(SendOrPostCallback d, object state) => host.Run(() => d(state));

            public override SynchronizationContext CreateCopy() => this;
        }
    }
}
