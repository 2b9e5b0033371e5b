// Stand-in for AndroidX.RecyclerView.Widget.RecyclerView (Android host API).
namespace AndroidX.RecyclerView.Widget
{
    public partial class RecyclerView : Android.Views.ViewGroup
    {
        public RecyclerView(Android.Content.Context context) : base(context) { }
        public RecyclerView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
