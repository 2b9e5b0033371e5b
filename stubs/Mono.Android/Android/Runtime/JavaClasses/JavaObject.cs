// Stand-in for a Java object in the Android host's Java VM: the base of the C# classes that play Java classes.
namespace Android.Runtime.JavaClasses
{
    /// <summary>
    /// A Java object whose behaviour is a C# class marked with <see cref="JavaClassAttribute"/>.
    /// Strings, arrays (object[]) and lists (List&lt;object&gt;) live in the heap as they are.
    /// </summary>
    public abstract class JavaObject
    {
        /// <summary>The Java class of this object: its own class, or the Java class made for a managed subclass.</summary>
        public JavaClass Class { get; internal set; }
    }
}
