// Stand-in for Java.Lang.IllegalArgumentException (Android host API).
namespace Java.Lang
{
    public partial class IllegalArgumentException : RuntimeException
    {
        public IllegalArgumentException() { }

        public IllegalArgumentException(string message) : base(message) { }
    }
}
