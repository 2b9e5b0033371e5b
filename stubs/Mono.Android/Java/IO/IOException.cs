// Stand-in for Java.IO.IOException (Android host API).
namespace Java.IO
{
    public partial class IOException : Java.Lang.Exception
    {
        public IOException() { }

        public IOException(string message) : base(message) { }

        public IOException(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
