// Stand-in for Android.OS.PowerManager (Android host API): wake locks keep their held state; this machine does not sleep.
namespace Android.OS
{
    public partial class PowerManager : Java.Lang.Object
    {
        internal static readonly PowerManager Instance = new PowerManager();

        PowerManager() { }

        /// <summary>
        /// The level, flags and tag are taken unchecked here, while Android throws
        /// IllegalArgumentException for an invalid wake lock level or a null tag.
        /// </summary>
        public WakeLock NewWakeLock(WakeLockFlags levelAndFlags, string tag) => new WakeLock(levelAndFlags, tag);

        public partial class WakeLock : Java.Lang.Object
        {
            int count;

            internal WakeLock(WakeLockFlags flags, string tag) { Flags = flags; Tag = tag; }

            public WakeLockFlags Flags { get; }

            public string Tag { get; }

            public bool IsHeld => count > 0;

            public void Acquire() { count++; }

            public void Release()
            {
                if (count == 0) throw new Java.Lang.RuntimeException("WakeLock under-locked " + Tag);
                count--;
            }
        }
    }
}
