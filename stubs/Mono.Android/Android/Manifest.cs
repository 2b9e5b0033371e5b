// Stand-in for Android.Manifest (Android host API): permission names.
namespace Android
{
    public partial class Manifest
    {
        public partial class Permission
        {
            public const string WriteExternalStorage = "android.permission.WRITE_EXTERNAL_STORAGE";

            public const string ReadExternalStorage = "android.permission.READ_EXTERNAL_STORAGE";

            public const string Vibrate = "android.permission.VIBRATE";
        }
    }
}
