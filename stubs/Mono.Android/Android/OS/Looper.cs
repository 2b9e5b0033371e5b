// Stand-in for Android.OS.Looper (Android host API): the main thread's message queue. With a running host its messages run on the host's UI thread; without one they wait until RunUntilIdle drains them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;

namespace Android.OS
{
    public sealed partial class Looper : Java.Lang.Object
    {
        static readonly Looper main = new Looper();
        static readonly Stopwatch clock = Stopwatch.StartNew();

        readonly object gate = new object();
        // due time (ms on the clock), posting order, work
        readonly SortedList<(long Due, long Seq), Action> queue = new SortedList<(long, long), Action>();
        long seq;

        Looper() { }

        public static Looper MainLooper => main;

        public static Looper MyLooper() => main;

        internal static long Now => clock.ElapsedMilliseconds;

        internal (long Due, long Seq) Enqueue(Action work, long delayMillis)
        {
            lock (gate)
            {
                var key = (Now + Math.Max(0, delayMillis), seq++);
                queue.Add(key, work);
                Monitor.PulseAll(gate);
                return key;
            }
        }

        internal bool Remove((long Due, long Seq) key)
        {
            lock (gate) return queue.Remove(key);
        }

        internal void RemoveAll(Func<Action, bool> match)
        {
            lock (gate)
            {
                for (int i = queue.Count - 1; i >= 0; i--)
                    if (match(queue.Values[i])) queue.RemoveAt(i);
            }
        }

        /// <summary>Whether messages are waiting.</summary>
        public bool HasPendingMessages
        {
            get { lock (gate) return queue.Count > 0; }
        }

        /// <summary>
        /// Runs the queued messages in due order on the calling thread, waiting for the delayed ones,
        /// until the queue is empty (messages posted meanwhile included) or the timeout passes.
        /// True when the queue emptied. (The host's UI thread, or a test without a host, drives it.)
        /// </summary>
        public bool RunUntilIdle(int timeoutMillis = 10000)
        {
            long end = Now + timeoutMillis;
            while (true)
            {
                Action work;
                lock (gate)
                {
                    if (queue.Count == 0)
                        return true;
                    var key = queue.Keys[0];
                    long wait = key.Due - Now;
                    if (wait > 0)
                    {
                        if (Now + wait > end)
                            return false;
                        Monitor.Wait(gate, (int)wait);
                        continue;
                    }
                    work = queue.Values[0];
                    queue.RemoveAt(0);
                }
                work();
                if (Now > end)
                    return false;
            }
        }
    }
}
