// Stand-in for Android.OS.Environment (Android host API): the device's shared storage is $HOME/sdcard, with the standard folders a device has.
namespace Android.OS
{
    public partial class Environment : Java.Lang.Object
    {
        public static readonly string DirectoryDownloads = "Download";
        public static readonly string DirectoryDocuments = "Documents";
        public static readonly string DirectoryPictures = "Pictures";

        /// <summary>$HOME/sdcard, made with its Download folder when first asked for, as a device has them.</summary>
        public static Java.IO.File ExternalStorageDirectory
        {
            get
            {
                string root = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile), "sdcard");
                System.IO.Directory.CreateDirectory(System.IO.Path.Combine(root, DirectoryDownloads));
                return new Java.IO.File(root);
            }
        }

        public static Java.IO.File GetExternalStoragePublicDirectory(string type) => new Java.IO.File(ExternalStorageDirectory, type);

        public static string ExternalStorageState => "mounted";
    }
}
