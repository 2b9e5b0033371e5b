// Stand-in for Android.OS.CancellationSignal (Android host API).
namespace Android.OS
{
    public partial class CancellationSignal : Java.Lang.Object
    {
        public bool IsCanceled { get; private set; }

        public void Cancel() { IsCanceled = true; }
    }
}
