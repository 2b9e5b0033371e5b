// Stand-in for AndroidX.ViewPager.Widget.ViewPager (Android host API).
namespace AndroidX.ViewPager.Widget
{
    public partial class ViewPager : Android.Views.ViewGroup
    {
        public ViewPager(Android.Content.Context context) : base(context) { }
        public ViewPager(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }
    }
}
