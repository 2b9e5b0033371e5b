// Stand-in for Android.Content.ContentResolver (Android host API): only passed to Settings.Secure.
namespace Android.Content
{
    public partial class ContentResolver : Java.Lang.Object
    {
    }
}
