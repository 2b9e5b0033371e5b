// Stand-in for Android.Widget.ToastLength (Android host API).
namespace Android.Widget
{
    public enum ToastLength { Short = 0, Long = 1 }
}
