// Stand-in for AndroidX.Fragment.App.FragmentActivity (Android host API): an activity; fragments are not used.
namespace AndroidX.Fragment.App
{
    public partial class FragmentActivity : Android.App.Activity
    {
        public FragmentActivity() { }
    }
}
