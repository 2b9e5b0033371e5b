// Stand-in for Android.Widget.AbsListView (Android host API).
namespace Android.Widget
{
    public abstract partial class AbsListView : Android.Widget.AdapterView
    {
        public AbsListView(Android.Content.Context context) : base(context) { }
        public AbsListView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
