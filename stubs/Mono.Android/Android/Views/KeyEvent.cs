// Stand-in for Android.Views.KeyEvent (Android host API): only passed along with editor actions.
namespace Android.Views
{
    public partial class KeyEvent : Java.Lang.Object
    {
    }
}
