// Stand-in for Java.IO.FileNotFoundException (Android host API).
namespace Java.IO
{
    public partial class FileNotFoundException : IOException
    {
        public FileNotFoundException() { }

        public FileNotFoundException(string message) : base(message) { }
    }
}
