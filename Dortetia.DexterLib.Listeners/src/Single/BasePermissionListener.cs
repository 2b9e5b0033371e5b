/*
 * Binds a Java listener class with three per-permission callbacks (denied, granted and rationale
 * needed), so managed code can call them on a Java object or override them. Each callback has
 * three connector parts: a static delegate field, a Get...Handler that builds and caches the
 * delegate, and an n_ method that turns Java's JNI handles into managed wrappers and calls the
 * virtual method. The virtual method runs the Java implementation through _members, keyed by name
 * and JNI signature. The only state is the cached lookups and delegates.
 */
namespace Dortetia.DexterLib.Listeners.Single
{
	using System;
	using Android.Runtime;
	using Java.Interop;

	/// <summary>
	/// The Java class com.dortetia.dexter.listener.single.BasePermissionListener: a listener whose
	/// callbacks do nothing, the base of the listeners that act on one of them.
	/// </summary>
	[global::Android.Runtime.Register("com/dortetia/dexter/listener/single/BasePermissionListener", DoNotGenerateAcw=true)]
	public class BasePermissionListener : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Single.IPermissionListener
	{
		/// <summary>
		/// Resolves the Java class by its JNI name; every call and property below reads this shared
		/// cache.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/BasePermissionListener", typeof (BasePermissionListener));

		/// <summary>
		/// JNI handle of the Java class, for code in this assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer says whether the new wrapper takes over the
		/// given reference.
		/// </summary>
		protected BasePermissionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Null until the runtime first asks for the denied handler.
		/// </summary>
		static Delegate cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the name in the Register attribute on OnPermissionDenied, not through a
		/// C# call.
		/// </summary>
		static Delegate GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler ()
		{
			// JNINativeWrapper.CreateDelegate wraps the n_ method once for calls from native code,
			// and the static field keeps the delegate alive afterwards.
			if (cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ == null)
				cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_);
			return cb_onPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_;
		}

		/// <summary>
		/// DoNotTransfer means neither wrapper takes over Java's local references; they stay owned
		/// by the JNI call.
		/// </summary>
		static void n_OnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.PermissionDeniedResponse response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.PermissionDeniedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			// A virtual call, so when Java calls in, a managed subclass's override runs.
			__this.OnPermissionDenied (response);
		}
#pragma warning restore 0169

		[Register ("onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", "GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler")]
		public virtual unsafe void OnPermissionDenied (global::Dortetia.DexterLib.PermissionDeniedResponse response)
		{
			// The id joins the Java method name and JNI signature, the key _members uses to find
			// the method.
			const string __id = "onPermissionDenied.(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null response is passed to Java as a null reference.
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : response.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Keeps the response wrapper reachable until the Java call returns, so its handle
			// stays valid throughout.
			GC.KeepAlive (response);
		}

		static Delegate cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
#pragma warning disable 0169
		/// <summary>
		/// Same lazy creation as the denied handler, for the granted callback.
		/// </summary>
		static Delegate GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler ()
		{
			if (cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ == null)
				cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_);
			return cb_onPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_;
		}

		/// <summary>
		/// Turns the granted response handle into its wrapper and hands it to the virtual method.
		/// </summary>
		static void n_OnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_ (IntPtr jnienv, IntPtr native__this, IntPtr native_response)
		{
			global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.PermissionGrantedResponse response = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.PermissionGrantedResponse> (native_response, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionGranted (response);
		}
#pragma warning restore 0169

		[Register ("onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", "GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler")]
		public virtual unsafe void OnPermissionGranted (global::Dortetia.DexterLib.PermissionGrantedResponse response)
		{
			// Same steps as OnPermissionDenied, with the granted response and its own signature.
			const string __id = "onPermissionGranted.(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue ((response == null) ? IntPtr.Zero : response.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (response);
		}

		static Delegate cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
		/// <summary>
		/// The delegate type has four IntPtr parameters: the JNI environment, this object, the
		/// request and the token.
		/// </summary>
		static Delegate GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_;
		}

		/// <summary>
		/// Both argument handles are wrapped without taking ownership before the virtual call.
		/// </summary>
		static void n_OnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permission, IntPtr native_token)
		{
			global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.PermissionRequest permission = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.PermissionRequest> (native_permission, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.IPermissionToken token = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionRationaleShouldBeShown (permission, token);
		}
#pragma warning restore 0169

		[Register ("onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler")]
		public virtual unsafe void OnPermissionRationaleShouldBeShown (global::Dortetia.DexterLib.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token)
		{
			const string __id = "onPermissionRationaleShouldBeShown.(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V";
			// Two argument slots on the stack, in the order the JNI signature lists them.
			JniArgumentValue* __args = stackalloc JniArgumentValue [2];
			__args [0] = new JniArgumentValue ((permission == null) ? IntPtr.Zero : permission.Handle);
			// The token is an interface, so it is cast to Java.Lang.Object to reach its handle; an
			// implementation that is not one makes the cast throw InvalidCastException.
			__args [1] = new JniArgumentValue ((token == null) ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			// Both wrappers stay reachable until after the Java call.
			GC.KeepAlive (permission);
			GC.KeepAlive (token);
		}

	}
}
