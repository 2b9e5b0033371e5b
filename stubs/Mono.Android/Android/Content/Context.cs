// Stand-in for Android.Content.Context (Android host API): the app's files, assets, resources and system services on this machine.
using System;

namespace Android.Content
{
    public partial class Context : Java.Lang.Object
    {
        public const string PowerService = "power";
        public const string WifiService = "wifi";
        public const string PrintService = "print";
        public const string VibratorService = "vibrator";
        public const string ClipboardService = "clipboard";

        Android.Content.Res.Resources resources;
        Android.Content.Res.AssetManager assets;
        ContentResolver contentResolver;

        /// <summary>The application context: the host's Application once one runs, else this context.</summary>
        public virtual Context ApplicationContext => (Context)Android.App.Application.Context ?? this;

        public virtual Android.Content.Res.Resources Resources => resources ??= Android.Content.Res.Resources.For(GetType().Assembly);

        public virtual Android.Content.Res.AssetManager Assets => assets ??= new Android.Content.Res.AssetManager();

        public virtual ContentResolver ContentResolver => contentResolver ??= new ContentResolver();

        public virtual string PackageName => GetType().Assembly.GetName().Name?.ToLowerInvariant();

        /// <summary>The app's private files folder: the personal folder, as on Xamarin (on .NET here $HOME/Documents), made if missing as Android makes it at install.</summary>
        public virtual Java.IO.File FilesDir => new Java.IO.File(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal, System.Environment.SpecialFolderOption.Create));

        public virtual Java.Lang.Object GetSystemService(string name)
        {
            switch (name)
            {
                case PowerService: return Android.OS.PowerManager.Instance;
                case WifiService: return Android.Net.Wifi.WifiManager.Instance;
                case PrintService: return Android.Print.PrintManager.Instance;
                default: return null;
            }
        }

        /// <summary>Whether the host granted the permission to this app.</summary>
        public virtual Android.Content.PM.Permission CheckSelfPermission(string permission)
            => Android.App.AndroidHost.IsGranted(permission) ? Android.Content.PM.Permission.Granted : Android.Content.PM.Permission.Denied;
    }
}
