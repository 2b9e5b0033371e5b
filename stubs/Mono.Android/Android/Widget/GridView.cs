// Stand-in for Android.Widget.GridView (Android host API).
namespace Android.Widget
{
    public partial class GridView : Android.Widget.AbsListView
    {
        public GridView(Android.Content.Context context) : base(context) { }
        public GridView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
