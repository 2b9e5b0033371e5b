// Stand-in for AndroidX.Fragment.App.Fragment (Android host API).
namespace AndroidX.Fragment.App
{
    public partial class Fragment : Java.Lang.Object
    {
    }
}
