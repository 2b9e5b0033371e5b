// Stand-in for Android.Graphics.Drawables.BitmapDrawable (Android host API): a drawable holding a bitmap.
namespace Android.Graphics.Drawables
{
    public partial class BitmapDrawable : Drawable
    {
        public BitmapDrawable(Bitmap bitmap) { Bitmap = bitmap; }

        public BitmapDrawable(Android.Content.Res.Resources res, Bitmap bitmap) : this(bitmap) { }

        public Bitmap Bitmap { get; }
    }
}
