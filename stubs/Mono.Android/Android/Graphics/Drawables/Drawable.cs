// Stand-in for Android.Graphics.Drawables.Drawable (Android host API): an image a view or dialog holds; it draws nothing.
namespace Android.Graphics.Drawables
{
    public partial class Drawable : Java.Lang.Object
    {
    }
}
