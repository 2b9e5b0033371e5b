// Stand-in for Java.Interop.JniType (Android host API): a Java class looked up by its JNI name in the stand-in's Java VM.
using Android.Runtime.JavaClasses;

namespace Java.Interop
{
    public partial class JniType
    {
        JavaClass cls;

        public JniType (string classname) { Name = classname; }

        public string Name { get; }

        internal JavaClass Class => cls ??= JavaClass.ForName (Name);

        /// <summary>A global reference to the class object.</summary>
        public JniObjectReference PeerReference => new JniObjectReference (Class.Handle, JniObjectReferenceType.Global);
    }
}
