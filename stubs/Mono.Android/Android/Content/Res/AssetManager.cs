// Stand-in for Android.Content.Res.AssetManager (Android host API): the app's assets are the files under <output>/Assets.
using System;
using System.IO;

namespace Android.Content.Res
{
    public partial class AssetManager : Java.Lang.Object
    {
        internal AssetManager() { }

        public Stream Open(string fileName)
        {
            // Reads Assets beside the app assembly, then the base directory; Android reads APK
            // assets.
            foreach (var dir in new[] { Android.App.AndroidHost.AppAssembly?.Location, AppContext.BaseDirectory })
            {
                if (string.IsNullOrEmpty(dir)) continue;
                string folder = dir.EndsWith(".dll") ? Path.GetDirectoryName(dir) : dir;
                string file = Path.Combine(folder, "Assets", fileName);
                if (System.IO.File.Exists(file)) return System.IO.File.OpenRead(file);
            }
            throw new Java.IO.FileNotFoundException(fileName);
        }
    }
}
