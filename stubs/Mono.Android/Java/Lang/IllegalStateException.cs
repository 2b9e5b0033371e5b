// Stand-in for Java.Lang.IllegalStateException (Android host API).
namespace Java.Lang
{
    public partial class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }

        public IllegalStateException(string message) : base(message) { }
    }
}
