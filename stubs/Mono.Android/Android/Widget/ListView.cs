// Stand-in for Android.Widget.ListView (Android host API).
namespace Android.Widget
{
    public partial class ListView : Android.Widget.AbsListView
    {
        public ListView(Android.Content.Context context) : base(context) { }
        public ListView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
