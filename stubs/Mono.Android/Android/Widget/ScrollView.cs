// Stand-in for Android.Widget.ScrollView (Android host API): a frame that would scroll its child; nothing is drawn.
namespace Android.Widget
{
    public partial class ScrollView : FrameLayout
    {
        public ScrollView(Android.Content.Context context) : base(context) { }

        public ScrollView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
