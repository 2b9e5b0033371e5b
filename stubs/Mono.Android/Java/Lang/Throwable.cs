// Stand-in for Java.Lang.Throwable (Android host API): a Java exception seen from .NET.
namespace Java.Lang
{
    public partial class Throwable : System.Exception
    {
        public Throwable() { }

        public Throwable(string message) : base(message) { }

        public Throwable(string message, System.Exception innerException) : base(message, innerException) { }

        public virtual void PrintStackTrace() { System.Console.Error.WriteLine(ToString()); }
    }
}
