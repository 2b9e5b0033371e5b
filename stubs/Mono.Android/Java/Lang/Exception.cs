// Stand-in for Java.Lang.Exception (Android host API).
namespace Java.Lang
{
    public partial class Exception : Throwable
    {
        public Exception() { }

        public Exception(string message) : base(message) { }

        public Exception(string message, System.Exception innerException) : base(message, innerException) { }
    }
}
