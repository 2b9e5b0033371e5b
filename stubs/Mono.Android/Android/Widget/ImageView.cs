// Stand-in for Android.Widget.ImageView (Android host API): keeps the drawable resource it shows.
namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
        public ImageView(Android.Content.Context context) : base(context) { }

        public ImageView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The drawable resource shown, 0 when none.</summary>
        public int ImageResource { get; private set; }

        public virtual void SetImageResource(int resId) { ImageResource = resId; }
    }
}
