// Stand-in for AndroidX.AppCompat.App.AppCompatActivity (Android host API): an activity.
namespace AndroidX.AppCompat.App
{
    public partial class AppCompatActivity : AndroidX.Fragment.App.FragmentActivity
    {
        public AppCompatActivity() { }
    }
}
