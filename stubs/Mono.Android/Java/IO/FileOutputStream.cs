// Stand-in for Java.IO.FileOutputStream (Android host API): writes go straight to the file, unbuffered as Java's do.
namespace Java.IO
{
    public partial class FileOutputStream : OutputStream
    {
        readonly System.IO.Stream stream;

        public FileOutputStream(string name) : this(name, false) { }

        public FileOutputStream(string name, bool append)
        {
            // An empty name throws .NET's ArgumentException here, uncaught, where Java's
            // FileOutputStream throws FileNotFoundException.
            try { stream = new System.IO.FileStream(name, append ? System.IO.FileMode.Append : System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete, 1); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            { throw new FileNotFoundException(name + ": open failed: " + e.Message); }
        }

        public FileOutputStream(File file) : this(file.Path, false) { }

        public FileOutputStream(FileDescriptor fdObj) { stream = fdObj.Stream; }

        public override void Write(int b) { stream.WriteByte((byte)b); stream.Flush(); }

        public override void Write(byte[] b, int off, int len) { stream.Write(b, off, len); stream.Flush(); }

        public override void Flush() => stream.Flush();

        public override void Close() => stream.Dispose();
    }
}
