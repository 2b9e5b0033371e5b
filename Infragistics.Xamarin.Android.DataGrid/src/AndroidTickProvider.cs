using System;
using System.Collections.Generic;
using Android.OS;
using Infragistics.Core;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Animation frames for the grid on the main looper: each requested frame runs its tick action
    /// once, about one display frame later.
    /// </summary>
    internal class AndroidTickProvider : ITickProvider
    {
        /// <summary>
        /// About 60 frames a second.
        /// </summary>
        private const int FrameDelayInMS = 16;

        private readonly Handler _handler;
        private readonly Dictionary<int, Action> _ticks = new Dictionary<int, Action>();
        private readonly HashSet<int> _pendingFrames = new HashSet<int>();
        /// <summary>
        /// Ids start at 0; the grid keeps -1 for "no tick set up".
        /// </summary>
        private int _nextId;

        public AndroidTickProvider()
        {
            _handler = new Handler(Looper.MainLooper);
        }

        public int SetupTicking(Action tick)
        {
            int id = _nextId++;
            _ticks[id] = tick;
            return id;
        }

        /// <summary>
        /// Requests made before the pending frame has run share that frame.
        /// </summary>
        public void RequestFrame(int tickId)
        {
            if (!_ticks.ContainsKey(tickId) || !_pendingFrames.Add(tickId))
            {
                return;
            }

            _handler.PostDelayed(() =>
            {
                _pendingFrames.Remove(tickId);
                Action tick;
                // A tick torn down while its frame was pending does not run.
                if (_ticks.TryGetValue(tickId, out tick))
                {
                    tick();
                }
            }, FrameDelayInMS);
        }

        public void TeardownTicking(int tickId)
        {
            _ticks.Remove(tickId);
            _pendingFrames.Remove(tickId);
        }
    }
}
