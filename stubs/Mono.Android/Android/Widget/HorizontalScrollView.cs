// Stand-in for Android.Widget.HorizontalScrollView (Android host API): a frame that would scroll its child; nothing is drawn.
namespace Android.Widget
{
    public partial class HorizontalScrollView : FrameLayout
    {
        public HorizontalScrollView(Android.Content.Context context) : base(context) { }

        public HorizontalScrollView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
