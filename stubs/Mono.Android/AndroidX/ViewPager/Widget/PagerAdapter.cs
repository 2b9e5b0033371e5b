// Stand-in for AndroidX.ViewPager.Widget.PagerAdapter (Android host API).
namespace AndroidX.ViewPager.Widget
{
    public abstract partial class PagerAdapter : Java.Lang.Object
    {
    }
}
