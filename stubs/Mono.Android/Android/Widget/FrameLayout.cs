// Stand-in for Android.Widget.FrameLayout (Android host API): a view group; it lays out nothing.
namespace Android.Widget
{
    public partial class FrameLayout : Android.Views.ViewGroup
    {
        public FrameLayout(Android.Content.Context context) : base(context) { }

        public FrameLayout(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
