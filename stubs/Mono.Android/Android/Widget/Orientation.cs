// Stand-in for Android.Widget.Orientation (Android host API).
namespace Android.Widget
{
    public enum Orientation { Horizontal = 0, Vertical = 1 }
}
