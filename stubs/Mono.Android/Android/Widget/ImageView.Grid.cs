// Stand-in for Android.Widget.ImageView (Android host API): the drawable/bitmap shown and its scale type, as the data grid uses them.
namespace Android.Widget
{
    public partial class ImageView
    {
        /// <summary>How the image is fitted to the view.</summary>
        public sealed partial class ScaleType : Java.Lang.Object
        {
            ScaleType(string name) { Name = name; }

            public string Name { get; }

            public static readonly ScaleType Center = new ScaleType("CENTER");
            public static readonly ScaleType CenterCrop = new ScaleType("CENTER_CROP");
            public static readonly ScaleType CenterInside = new ScaleType("CENTER_INSIDE");
            public static readonly ScaleType FitCenter = new ScaleType("FIT_CENTER");
            public static readonly ScaleType FitEnd = new ScaleType("FIT_END");
            public static readonly ScaleType FitStart = new ScaleType("FIT_START");
            public static readonly ScaleType FitXy = new ScaleType("FIT_XY");
            public static readonly ScaleType Matrix = new ScaleType("MATRIX");

            public override string ToString() => Name;
        }

        ScaleType scaleType = ScaleType.FitCenter;

        public ScaleType GetScaleType() => scaleType;

        public virtual void SetScaleType(ScaleType scaleType) { this.scaleType = scaleType; }

        /// <summary>The drawable shown, null when none.</summary>
        public Android.Graphics.Drawables.Drawable Drawable { get; private set; }

        /// <summary>
        /// This stub leaves ImageResource as it was and requests no layout, while Android's
        /// setImageDrawable drops the resource image and re-lays out when the size changes.
        /// </summary>
        public virtual void SetImageDrawable(Android.Graphics.Drawables.Drawable drawable) { Drawable = drawable; }

        public virtual void SetImageBitmap(Android.Graphics.Bitmap bm)
        {
            Drawable = bm == null ? null : new Android.Graphics.Drawables.BitmapDrawable(bm);
        }
    }
}
