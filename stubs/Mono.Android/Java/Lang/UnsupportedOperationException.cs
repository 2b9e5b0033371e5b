// Stand-in for Java.Lang.UnsupportedOperationException (Android host API).
namespace Java.Lang
{
    public partial class UnsupportedOperationException : RuntimeException
    {
        public UnsupportedOperationException() { }

        public UnsupportedOperationException(string message) : base(message) { }
    }
}
