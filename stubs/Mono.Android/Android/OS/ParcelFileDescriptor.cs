// Stand-in for Android.OS.ParcelFileDescriptor (Android host API): an open file handed between processes.
namespace Android.OS
{
    public partial class ParcelFileDescriptor : Java.Lang.Object
    {
        readonly System.IO.Stream stream;

        internal ParcelFileDescriptor(System.IO.Stream stream)
        {
            this.stream = stream;
            FileDescriptor = new Java.IO.FileDescriptor(stream);
        }

        /// <summary>Opens a file of this machine for writing (the print spooler's destination).</summary>
        internal static ParcelFileDescriptor CreateForWrite(string path)
            => new ParcelFileDescriptor(new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.ReadWrite, System.IO.FileShare.Read));

        public Java.IO.FileDescriptor FileDescriptor { get; }

        public void Close() => stream.Dispose();
    }
}
