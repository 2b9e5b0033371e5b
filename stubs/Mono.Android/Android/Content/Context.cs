// Stand-in for Android.Content.Context (Android host API): members are added in partial files by their users.
namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
    }
}
