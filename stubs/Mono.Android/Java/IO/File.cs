// Stand-in for Java.IO.File (Android host API): a path on this machine's file system.
namespace Java.IO
{
    public partial class File : Java.Lang.Object
    {
        public static readonly string Separator = "/";

        readonly string path;

        public File(string pathname) { path = pathname ?? throw new System.ArgumentNullException(nameof(pathname)); }

        public File(File parent, string child) : this(parent == null ? child : System.IO.Path.Combine(parent.Path, child)) { }

        public File(string parent, string child) : this(parent == null ? child : System.IO.Path.Combine(parent, child)) { }

        public string Path => path;

        /// <summary>
        /// GetFullPath also resolves . and .. segments, which Java's getAbsolutePath leaves in
        /// place; only Java's getCanonicalPath resolves them.
        /// </summary>
        public string AbsolutePath => System.IO.Path.GetFullPath(path);

        public string Name => System.IO.Path.GetFileName(path.TrimEnd('/'));

        public bool Exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);

        public bool IsDirectory => System.IO.Directory.Exists(path);

        public bool Delete()
        {
            try
            {
                if (System.IO.File.Exists(path)) { System.IO.File.Delete(path); return true; }
                if (System.IO.Directory.Exists(path)) { System.IO.Directory.Delete(path); return true; }
            }
            catch (System.IO.IOException) { }
            catch (System.UnauthorizedAccessException) { }
            return false;
        }

        /// <summary>Makes this folder; false if it exists already or its parent is missing.</summary>
        public bool Mkdir()
        {
            if (Exists()) return false;
            var parent = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(path.TrimEnd('/')));
            if (parent != null && !System.IO.Directory.Exists(parent)) return false;
            try { System.IO.Directory.CreateDirectory(path); return true; }
            catch (System.Exception) { return false; }
        }

        public bool Mkdirs()
        {
            if (Exists()) return false;
            try { System.IO.Directory.CreateDirectory(path); return true; }
            catch (System.Exception) { return false; }
        }

        public override string ToString() => path;
    }
}
