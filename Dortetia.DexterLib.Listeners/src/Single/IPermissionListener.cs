/*
 * Connects a Java permission-listener interface with three callbacks (denied, granted, rationale
 * should be shown) to managed code in both directions. The invoker wraps a Java object that
 * implements the interface, so managed callers can reach its methods through JNI: it keeps a
 * global reference to the object's class and looks up each method ID the first time it is called.
 * The static n_ methods take calls coming from Java, find the managed object behind the handle and
 * forward the converted arguments to it. The implementor is a Java-visible object whose three
 * callbacks raise whichever EventHandler fields are set, using the event-args classes to carry the
 * arguments. __IsEmpty tells when none of those handlers is left.
 */
using System;
using Java.Interop;
using Android.Runtime;

namespace Dortetia.DexterLib.Listeners.Single
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='com.dortetia.dexter.listener.single']/interface[@name='PermissionListener']"
    [Register ("com/dortetia/dexter/listener/single/PermissionListener", DoNotGenerateAcw=true)]
    internal class IPermissionListenerInvoker : Java.Lang.Object, IPermissionListener {
        /// <summary>
        /// Ties the Java interface name to this invoker type; java_class_ref and ThresholdType both
        /// read from this shared static.
        /// </summary>
        static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/PermissionListener", typeof (IPermissionListenerInvoker));

        /// <summary>
        /// Class handle of the interface itself, used only by Validate to check an incoming handle;
        /// per-call method lookups use the instance's own class_ref instead.
        /// </summary>
        static IntPtr java_class_ref {
            get { return _members.JniPeerType.PeerReference.Handle; }
        }

        public override global::Java.Interop.JniPeerMembers JniPeerMembers {
            get { return _members; }
        }

        /// <summary>
        /// Reports the wrapped instance's concrete class (class_ref), not the interface class, as
        /// the threshold class.
        /// </summary>
        protected override IntPtr ThresholdClass {
            get { return class_ref; }
        }

        protected override global::System.Type ThresholdType {
            get { return _members.ManagedPeerType; }
        }

        /// <summary>
        /// Global reference to the wrapped object's class, set in the constructor and released in
        /// Dispose; every lazy method-ID lookup below resolves against it, so it must be non-zero
        /// when a method is first called.
        /// </summary>
        IntPtr class_ref;

        /// <summary>
        /// Returns a managed wrapper typed as the interface for a Java handle; transfer decides
        /// whether the wrapper takes over the caller's reference.
        /// </summary>
        public static IPermissionListener GetObject (IntPtr handle, JniHandleOwnership transfer)
        {
            return Java.Lang.Object.GetObject<IPermissionListener> (handle, transfer);
        }

        /// <summary>
        /// Runs as the argument of the base constructor call, so a handle whose object does not
        /// implement the interface throws InvalidCastException before any wrapper state exists.
        /// </summary>
        static IntPtr Validate (IntPtr handle)
        {
            if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
                throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
                            JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.listener.single.PermissionListener"));
            return handle;
        }

        /// <summary>
        /// Deletes the class reference at most once: resetting the field to zero makes a second
        /// Dispose skip the delete.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (this.class_ref != IntPtr.Zero)
                JNIEnv.DeleteGlobalRef (this.class_ref);
            this.class_ref = IntPtr.Zero;
            base.Dispose (disposing);
        }

        /// <summary>
        /// Validate checks the handle first; the base class then takes the handle according to
        /// transfer.
        /// </summary>
        public IPermissionListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
        {
            // GetObjectClass yields a local reference that is only valid in the current JNI frame,
            // so it is promoted to a global reference for later calls and the local one is freed
            // right away.
            IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
            this.class_ref = JNIEnv.NewGlobalRef (local_ref);
            JNIEnv.DeleteLocalRef (local_ref);
        }

        /// <summary>
        /// Cached delegate for the Java-to-managed denied callback, shared by all instances once
        /// built.
        /// </summary>
        static Delegate cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
#pragma warning disable 0169
        /// <summary>
        /// Builds the delegate on first request and hands back the same one afterwards, so repeated
        /// requests do not create new wrappers.
        /// </summary>
        static Delegate GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler ()
        {
            if (cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == null)
                cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_);
            return cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
        }

        /// <summary>
        /// Java calls this with the JNI environment, the listener's handle and the response handle;
        /// DoNotTransfer leaves both references owned by the Java caller, and the call goes on to
        /// the managed object's OnPermissionDenied.
        /// </summary>
        static void n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
        {
            IPermissionListener __this = global::Java.Lang.Object.GetObject<IPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Dortetia.DexterLib.PermissionDeniedResponse response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.PermissionDeniedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
            __this.OnPermissionDenied (response);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for this instance; zero until the first OnPermissionDenied call fills
        /// it.
        /// </summary>
        IntPtr id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
        /// <summary>
        /// Calls the Java object's onPermissionDenied; the JNI signature takes one response object
        /// and returns void, and a null response is passed to Java as a null reference
        /// (IntPtr.Zero).
        /// </summary>
        public unsafe void OnPermissionDenied (global::Dortetia.DexterLib.PermissionDeniedResponse response)
        {
            if (id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == IntPtr.Zero)
                id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNIEnv.GetMethodID (class_ref, "onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V");
            // The one-slot argument array lives on the stack for this call only, and
            // CallVoidMethod reads it before returning.
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_, __args);
        }

        /// <summary>
        /// Cached delegate for the granted callback, built on first request like the denied one.
        /// </summary>
        static Delegate cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
#pragma warning disable 0169
        static Delegate GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler ()
        {
            if (cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == null)
                cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_);
            return cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
        }

        /// <summary>
        /// Same path as the denied entry point, converting the handle to a granted response and
        /// calling OnPermissionGranted on the managed object.
        /// </summary>
        static void n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
        {
            IPermissionListener __this = global::Java.Lang.Object.GetObject<IPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Dortetia.DexterLib.PermissionGrantedResponse response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.PermissionGrantedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
            __this.OnPermissionGranted (response);
        }
#pragma warning restore 0169

        IntPtr id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
        /// <summary>
        /// Same lookup-then-call pattern as OnPermissionDenied, with the granted response type in
        /// the JNI signature.
        /// </summary>
        public unsafe void OnPermissionGranted (global::Dortetia.DexterLib.PermissionGrantedResponse response)
        {
            if (id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == IntPtr.Zero)
                id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNIEnv.GetMethodID (class_ref, "onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V");
            JValue* __args = stackalloc JValue [1];
            __args [0] = new JValue (response == null ? IntPtr.Zero : ((global::Java.Lang.Object) response).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_, __args);
        }

        /// <summary>
        /// Cached delegate for the rationale callback; its Action takes four pointers because the
        /// Java method has two arguments.
        /// </summary>
        static Delegate cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
        static Delegate GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler ()
        {
            if (cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == null)
                cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_);
            return cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
        }

        /// <summary>
        /// Converts both argument handles without taking ownership, then forwards the request and
        /// the token in that order.
        /// </summary>
        static void n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_token)
        {
            IPermissionListener __this = global::Java.Lang.Object.GetObject<IPermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
            global::Dortetia.DexterLib.PermissionRequest permission = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.PermissionRequest> (native_permission, JniHandleOwnership.DoNotTransfer);
            global::Dortetia.DexterLib.IPermissionToken token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
            __this.OnPermissionRationaleShouldBeShown (permission, token);
        }
#pragma warning restore 0169

        /// <summary>
        /// Method ID cache for the two-argument rationale method, zero until first use.
        /// </summary>
        IntPtr id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
        public unsafe void OnPermissionRationaleShouldBeShown (global::Dortetia.DexterLib.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token)
        {
            // The signature lists the request before the token, so the slots below must keep that
            // order.
            if (id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == IntPtr.Zero)
                id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNIEnv.GetMethodID (class_ref, "onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V");
            // Two slots: slot 0 is the permission request, slot 1 the token; either may be null
            // and is then sent as a Java null.
            JValue* __args = stackalloc JValue [2];
            __args [0] = new JValue (permission == null ? IntPtr.Zero : ((global::Java.Lang.Object) permission).Handle);
            __args [1] = new JValue (token == null ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
            JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_, __args);
        }
    }

    /// <summary>
    /// The event args for the <see cref="IPermissionListener.OnPermissionDenied" /> event.
    /// </summary>
    public class PermissionDeniedEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Holds the response exactly as passed to the constructor; nothing here checks it for
        /// null.
        /// </summary>
        global::Dortetia.DexterLib.PermissionDeniedResponse response;

        /// <summary>
        /// Creates a new instance of the <see cref="PermissionDeniedEventArgs" /> class.
        /// </summary>
        public PermissionDeniedEventArgs (global::Dortetia.DexterLib.PermissionDeniedResponse response)
        {
            this.response = response;
        }

        /// <summary>
        /// Gets the Response for this event.
        /// </summary>
        public global::Dortetia.DexterLib.PermissionDeniedResponse Response {
            get { return response; }
        }
    }
    /// <summary>
    /// The event args for the <see cref="IPermissionListener.OnPermissionGranted" /> event.
    /// </summary>
    public class PermissionGrantedEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// Holds the granted response as passed, with no null check.
        /// </summary>
        global::Dortetia.DexterLib.PermissionGrantedResponse response;

        /// <summary>
        /// Creates a new instance of the <see cref="PermissionGrantedEventArgs" /> class.
        /// </summary>
        public PermissionGrantedEventArgs (global::Dortetia.DexterLib.PermissionGrantedResponse response)
        {
            this.response = response;
        }

        /// <summary>
        /// Gets the Response for this event.
        /// </summary>
        public global::Dortetia.DexterLib.PermissionGrantedResponse Response {
            get { return response; }
        }
    }
    /// <summary>
    /// The event args for the <see cref="IPermissionListener.OnPermissionRationaleShouldBeShown" /> event.
    /// </summary>
    public class PermissionRationaleShouldBeShownEventArgs : global::System.EventArgs
    {
        /// <summary>
        /// The request and token are stored unchanged and returned by the two getters below.
        /// </summary>
        global::Dortetia.DexterLib.PermissionRequest permission;
        global::Dortetia.DexterLib.IPermissionToken token;

        /// <summary>
        /// Creates a new instance of the <see cref="PermissionRationaleShouldBeShownEventArgs" /> class.
        /// </summary>
        public PermissionRationaleShouldBeShownEventArgs (global::Dortetia.DexterLib.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token)
        {
            this.permission = permission;
            this.token = token;
        }

        /// <summary>
        /// Gets the Permission for this event.
        /// </summary>
        public global::Dortetia.DexterLib.PermissionRequest Permission {
            get { return permission; }
        }

        /// <summary>
        /// Gets the Token for this event.
        /// </summary>
        public global::Dortetia.DexterLib.IPermissionToken Token {
            get { return token; }
        }
    }

    /// <summary>
    /// Registers the Java-side class name that this implementor is created as.
    /// </summary>
    [global::Android.Runtime.RegisterAttribute("mono/com/dortetia/dexter/listener/single/PermissionListenerImplementor")]
    internal sealed class IPermissionListenerImplementor : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Single.IPermissionListener {
    
        object sender;
    
        /// <summary>
        /// Creates the Java peer through its no-argument constructor: StartCreateInstance returns a
        /// local reference that the base class takes over, and FinishCreateInstance completes
        /// construction on that handle.
        /// </summary>
        public IPermissionListenerImplementor (object sender) :
            base (
                global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dortetia/dexter/listener/single/PermissionListenerImplementor", "()V"),
                JniHandleOwnership.TransferLocalRef)
        {
            global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
            // The stored sender is passed as the first argument of every event this object raises.
            this.sender = sender;
        }
    
    
        /// <summary>
        /// Public multicast handler fields, one per callback; a null field means that callback
        /// raises nothing.
        /// </summary>
        public global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Single.PermissionDeniedEventArgs> OnPermissionDeniedHandler;
        public global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Single.PermissionGrantedEventArgs> OnPermissionGrantedHandler;
        public global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Single.PermissionRationaleShouldBeShownEventArgs> OnPermissionRationaleShouldBeShownHandler;

        public void OnPermissionDenied (global::Dortetia.DexterLib.PermissionDeniedResponse response)
        {
            // The field is copied to a local first, so a handler removed by another thread between
            // the null check and the call cannot make the call fail on null.
            global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Single.PermissionDeniedEventArgs> handler = this.OnPermissionDeniedHandler;
            // A new event-args object is created on each callback, wrapping the response exactly
            // as received.
            if (handler != null)
                handler (this.sender, new global::Dortetia.DexterLib.Listeners.Single.PermissionDeniedEventArgs (response));
        }

        public void OnPermissionGranted (global::Dortetia.DexterLib.PermissionGrantedResponse response)
        {
            // Same copy-then-check pattern as the denied callback, for the granted handler.
            global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Single.PermissionGrantedEventArgs> handler = this.OnPermissionGrantedHandler;
            if (handler != null)
                handler (this.sender, new global::Dortetia.DexterLib.Listeners.Single.PermissionGrantedEventArgs (response));
        }

        public void OnPermissionRationaleShouldBeShown (global::Dortetia.DexterLib.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token)
        {
            // Both callback arguments go into one event-args object, request first and token
            // second.
            global::System.EventHandler<global::Dortetia.DexterLib.Listeners.Single.PermissionRationaleShouldBeShownEventArgs> handler = this.OnPermissionRationaleShouldBeShownHandler;
            if (handler != null)
                handler (this.sender, new global::Dortetia.DexterLib.Listeners.Single.PermissionRationaleShouldBeShownEventArgs (permission, token));
        }

        /// <summary>
        /// True only when all three handler fields are null; for example, with only a granted
        /// handler attached it returns false, and after that handler is removed it returns true.
        /// </summary>
        internal static bool __IsEmpty (IPermissionListenerImplementor value)
        {
            return value.OnPermissionDeniedHandler == null && value.OnPermissionGrantedHandler == null && value.OnPermissionRationaleShouldBeShownHandler == null;
        }
    }

}
