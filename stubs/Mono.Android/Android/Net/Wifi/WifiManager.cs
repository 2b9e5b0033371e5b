// Stand-in for Android.Net.Wifi.WifiManager (Android host API): multicast locks keep their held state; this machine receives multicast without one.
namespace Android.Net.Wifi
{
    public partial class WifiManager : Java.Lang.Object
    {
        internal static readonly WifiManager Instance = new WifiManager();

        WifiManager() { }

        public MulticastLock CreateMulticastLock(string tag) => new MulticastLock(tag);

        public partial class MulticastLock : Java.Lang.Object
        {
            int count;

            internal MulticastLock(string tag) { Tag = tag; }

            public string Tag { get; }

            public bool IsHeld => count > 0;

            public void Acquire() { count++; }

            public void Release()
            {
                if (count == 0) throw new Java.Lang.UnsupportedOperationException("Exceeded maximum number of wifi locks");
                count--;
            }
        }
    }
}
