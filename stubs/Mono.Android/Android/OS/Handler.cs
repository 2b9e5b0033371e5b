// Stand-in for Android.OS.Handler (Android host API): posts work to a looper's queue; with a running host the work runs on its UI thread.
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Android.OS
{
    public partial class Handler : Java.Lang.Object
    {
        readonly Looper looper;
        readonly object gate = new object();
        readonly List<Action> pending = new List<Action>();

        public Handler() : this(Looper.MainLooper) { }

        public Handler(Looper looper) { this.looper = looper ?? Looper.MainLooper; }

        public Looper Looper => looper;

        public bool Post(Action action) => PostDelayed(action, 0);

        /// <summary>Runs the action after the delay: on the host's UI thread when a host runs, else from the looper's queue.</summary>
        public bool PostDelayed(Action action, long delayMillis)
        {
            if (action == null)
                return false;
            lock (gate) pending.Add(action);
            Action run = () =>
            {
                lock (gate)
                    if (!pending.Remove(action))
                        return;
                action();
            };
            if (Android.App.AndroidHost.Current != null)
            {
                if (delayMillis <= 0)
                    Android.App.AndroidHost.Post(run);
                else
                    Task.Delay(TimeSpan.FromMilliseconds(delayMillis)).ContinueWith(_ => Android.App.AndroidHost.Post(run));
            }
            else
            {
                looper.Enqueue(run, delayMillis);
            }
            return true;
        }

        /// <summary>Drops every posted run of the action that has not started yet.</summary>
        public void RemoveCallbacks(Action action)
        {
            lock (gate) pending.RemoveAll(a => a == action);
        }

        public void RemoveCallbacksAndMessages(Java.Lang.Object token)
        {
            lock (gate) pending.Clear();
        }
    }
}
