// Stand-in for an Android callable wrapper: the Java object made for a managed Java.Lang.Object that has no Java class of its own.
namespace Android.Runtime.JavaClasses
{
    /// <summary>
    /// The Java side of a managed object (an activity, a listener written in C#, ...). Java calls
    /// on it reach the managed object through the connector methods its [Register] attributes name.
    /// </summary>
    public sealed class JavaPeerObject : JavaObject
    {
        internal JavaPeerObject(JavaClass cls) { Class = cls; }
    }
}
