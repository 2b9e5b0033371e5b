// Stand-in for Java.Interop.JniPeerMembers (Android host API): a bound Java class's constructors and methods, called in the stand-in's Java VM.
using System;
using Android.Runtime.JavaClasses;

namespace Java.Interop
{
    public partial class JniPeerMembers
    {
        public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
        {
            JniPeerType = new JniType (jniPeerTypeName);
            ManagedPeerType = managedPeerType;
            InstanceMethods = new JniInstanceMethods (this);
            StaticMethods = new JniStaticMethods (this);
        }

        public JniType JniPeerType { get; }

        public Type ManagedPeerType { get; }

        public JniInstanceMethods InstanceMethods { get; }

        public JniStaticMethods StaticMethods { get; }

        /// <summary>"name.(sig)ret" into its name and signature.</summary>
        static void Split (string encodedMember, out string name, out string signature)
        {
            int dot = encodedMember.IndexOf ('.');
            name = encodedMember.Substring (0, dot);
            signature = encodedMember.Substring (dot + 1);
        }

        public sealed partial class JniInstanceMethods
        {
            readonly JniPeerMembers members;

            internal JniInstanceMethods (JniPeerMembers members) { this.members = members; }

            /// <summary>
            /// Constructs the Java object: of the bound class for the binding type itself, or of a
            /// callable-wrapper subclass for a managed subclass (whose overrides Java calls then reach).
            /// Returns a local reference.
            /// </summary>
            public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
            {
                var cls = declaringType == members.ManagedPeerType ? members.JniPeerType.Class : JavaClass.ForManagedType (declaringType);
                var o = JavaVM.NewObject (cls, constructorSignature, JavaVM.ReadArguments (constructorSignature, (long*) parameters));
                return new JniObjectReference (JavaHeap.NewRef (o), JniObjectReferenceType.Local);
            }

            /// <summary>The Java constructor already ran in StartCreateInstance.</summary>
            public unsafe void FinishCreateInstance (string constructorSignature, IJavaPeerable self, JniArgumentValue* parameters)
            {
            }

            public unsafe void InvokeVirtualVoidMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => Invoke (encodedMember, self, parameters);

            public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
                => new JniObjectReference (JavaHeap.NewRef (Invoke (encodedMember, self, parameters)), JniObjectReferenceType.Local);

            /// <summary>
            /// A virtual call when self is an instance of a bound type; for a managed subclass, a
            /// non-virtual call on its bound class (the managed override has already run).
            /// </summary>
            unsafe object Invoke (string encodedMember, IJavaPeerable self, JniArgumentValue* parameters)
            {
                Split (encodedMember, out var name, out var signature);
                var target = JavaHeap.Get (self.PeerReference.Handle);
                var args = JavaVM.ReadArguments (signature, (long*) parameters);
                var peerMembers = self.JniPeerMembers;
                if (self.GetType () == members.ManagedPeerType || self.GetType () == peerMembers.ManagedPeerType)
                    return JavaVM.Call (target, name, signature, args);
                return JavaVM.CallNonvirtual (target, peerMembers.JniPeerType.Class, name, signature, args);
            }
        }

        public sealed partial class JniStaticMethods
        {
            readonly JniPeerMembers members;

            internal JniStaticMethods (JniPeerMembers members) { this.members = members; }

            public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
            {
                Split (encodedMember, out var name, out var signature);
                var r = JavaVM.CallStatic (members.JniPeerType.Class, name, signature, JavaVM.ReadArguments (signature, (long*) parameters));
                return new JniObjectReference (JavaHeap.NewRef (r), JniObjectReferenceType.Local);
            }
        }
    }
}
