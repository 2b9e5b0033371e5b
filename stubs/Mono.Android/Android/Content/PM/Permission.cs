// Stand-in for Android.Content.PM.Permission (Android host API): a permission's grant result.
namespace Android.Content.PM
{
    public enum Permission { Denied = -1, Granted = 0 }
}
