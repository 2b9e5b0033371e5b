// Stand-in for Mono.Android's Java.Lang.Object: a Java peer whose handle lives in the stand-in's handle table.
using System;
using Android.Runtime;
using Android.Runtime.JavaClasses;
using Java.Interop;

namespace Java.Lang
{
    public partial class Object : IDisposable, IJavaObject, IJavaPeerable
    {
        static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

        IntPtr handle;
        // Made by the parameterless constructor: its Java object is created when the handle is first needed.
        bool peerPending;

        public Object() { peerPending = true; }

        public Object(IntPtr handle, JniHandleOwnership transfer) { SetHandle (handle, transfer); }

        /// <summary>A global reference to this object's Java object (zero once disposed).</summary>
        public IntPtr Handle {
            get {
                if (peerPending) {
                    peerPending = false;
                    SetHandle (JavaHeap.NewPeerObject (this), JniHandleOwnership.TransferLocalRef);
                }
                return handle;
            }
            protected set { peerPending = false; handle = value; }
        }

        public JniObjectReference PeerReference => new JniObjectReference (Handle, JniObjectReferenceType.Global);

        public virtual JniPeerMembers JniPeerMembers => _members;

        protected virtual IntPtr ThresholdClass => _members.JniPeerType.PeerReference.Handle;

        protected virtual Type ThresholdType => _members.ManagedPeerType;

        /// <summary>Binds this peer to the Java object behind <paramref name="value"/>, keeping a global reference of its own.</summary>
        protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
        {
            peerPending = false;
            if (value == IntPtr.Zero) {
                handle = IntPtr.Zero;
                return;
            }
            handle = JNIEnv.NewGlobalRef (value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHeap.DeleteRef (value);
            JavaHeap.RegisterPeer (handle, this);
        }

        public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => (T) JavaHeap.GetObject (handle, transfer, typeof (T));

        public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
            => GetObject<T> (handle, transfer);

        public void Dispose()
        {
            Dispose(true);
            if (handle != IntPtr.Zero)
                JavaHeap.UnregisterPeer (handle, this);
            handle = IntPtr.Zero;
            peerPending = false;
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing) { }
    }
}
