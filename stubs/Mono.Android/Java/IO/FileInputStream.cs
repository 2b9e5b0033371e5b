// Stand-in for Java.IO.FileInputStream (Android host API): reads a file of this machine.
namespace Java.IO
{
    public partial class FileInputStream : InputStream
    {
        readonly System.IO.Stream stream;

        public FileInputStream(string name)
        {
            try { stream = new System.IO.FileStream(name, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite | System.IO.FileShare.Delete); }
            catch (System.Exception e) when (e is System.IO.IOException || e is System.UnauthorizedAccessException)
            { throw new FileNotFoundException(name + ": open failed: " + e.Message); }
        }

        public FileInputStream(File file) : this(file.Path) { }

        public FileInputStream(FileDescriptor fdObj) { stream = fdObj.Stream; }

        public override int Read() => stream.ReadByte();

        public override int Read(byte[] b, int off, int len)
        {
            if (len == 0) return 0;
            int n = stream.Read(b, off, len);
            return n == 0 ? -1 : n;
        }

        public override void Close() => stream.Dispose();
    }
}
