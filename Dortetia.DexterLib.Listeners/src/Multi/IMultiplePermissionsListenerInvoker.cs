/*
 * Wraps a Java object that implements MultiplePermissionsListener so managed code can call it
 * through JNI. Construction checks that the handle really is such an instance and pins a global
 * reference to its runtime class. Each managed method looks up its Java method ID once, marshals
 * the arguments to JNI values and calls the Java method. The static n_ methods run the other way:
 * they turn raw JNI handles from Java into managed objects and call the managed listener.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener", DoNotGenerateAcw = true)]
	class IMultiplePermissionsListenerInvoker : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener {

		/// <summary>
		/// Shared by every instance; java_class_ref resolves through it to the Java interface type
		/// that Validate checks against.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener", typeof (IMultiplePermissionsListenerInvoker));

		/// <summary>
		/// This is a global reference to the wrapped object's actual class, which can be a subclass
		/// of the interface. Method IDs are looked up against it, and Dispose releases it.
		/// </summary>
		IntPtr class_ref;
		static global::System.Delegate cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		IntPtr id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		static global::System.Delegate cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		IntPtr id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		static IntPtr java_class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		public static Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener GetObject (IntPtr handle, global::Android.Runtime.JniHandleOwnership transfer)
		{
			return global::Java.Lang.Object.GetObject<Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener> (handle, transfer);
		}

		/// <summary>
		/// This runs before the base constructor takes the handle. A handle whose object does not
		/// implement the listener interface is rejected with InvalidCastException naming both
		/// types.
		/// </summary>
		static IntPtr Validate (IntPtr handle)
		{
			if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
				throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.dortetia.dexter.listener.multi.MultiplePermissionsListener"));
			return handle;
		}

		protected override void Dispose (bool disposing)
		{
			// A disposed instance has class_ref already at zero, so disposing twice does not
			// delete the global reference twice.
			if (this.class_ref != IntPtr.Zero)
				JNIEnv.DeleteGlobalRef (this.class_ref);
			this.class_ref = IntPtr.Zero;
			base.Dispose (disposing);
		}

		public IMultiplePermissionsListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
		{
			// The class local reference is promoted to a global one and then freed, because local
			// references are only valid during the current JNI frame.
			IntPtr local_ref = JNIEnv.GetObjectClass (Handle);
			class_ref = JNIEnv.NewGlobalRef (local_ref);
			JNIEnv.DeleteLocalRef (local_ref);
		}

		static Delegate GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			// The delegate is created on first request and kept in a static field. Later requests
			// return the same instance, so it stays reachable for as long as the type is loaded.
			if (cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		}

		static void n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_token)
		{
			// DoNotTransfer is used because these handles belong to the Java caller. The managed
			// wrappers must not release them.
			global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::System.Collections.Generic.IList<Dortetia.DexterLib.PermissionRequest> permissions = global::Android.Runtime.JavaList<Dortetia.DexterLib.PermissionRequest>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer);
			Dortetia.DexterLib.IPermissionToken token = global::Java.Lang.Object.GetObject<Dortetia.DexterLib.IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionRationaleShouldBeShown (permissions, token);
		}

		public unsafe void OnPermissionRationaleShouldBeShown (global::System.Collections.Generic.IList<global::Dortetia.DexterLib.PermissionRequest> permissions, global::Dortetia.DexterLib.IPermissionToken token)
		{
			// The ID is resolved lazily and cached per instance. Zero means it has not been looked
			// up yet.
			if (id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == IntPtr.Zero)
				id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNIEnv.GetMethodID (class_ref, "onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V");
			// The managed list is converted into a new local Java list reference. It is deleted
			// right after the call so that local references do not pile up.
			IntPtr native_permissions = global::Android.Runtime.JavaList<global::Dortetia.DexterLib.PermissionRequest>.ToLocalJniHandle (permissions);
			JValue* __args = stackalloc JValue [2];
			__args [0] = new JValue (native_permissions);
			// A null token is passed to Java as a null reference, IntPtr.Zero. Otherwise the
			// token's existing JNI handle is passed.
			__args [1] = new JValue (token == null ? IntPtr.Zero : ((global::Java.Lang.Object) token).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_, __args);
			JNIEnv.DeleteLocalRef (native_permissions);
		}

		static Delegate GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler ()
		{
			if (cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == null)
				cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_);
			return cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		}

		/// <summary>
		/// This is the Java-to-managed path for onPermissionsChecked: the report handle becomes its
		/// managed wrapper, and the call is forwarded unchanged.
		/// </summary>
		static void n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_report)
		{
			global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			global::Dortetia.DexterLib.MultiplePermissionsReport report = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.MultiplePermissionsReport> (native_report, JniHandleOwnership.DoNotTransfer);
			__this.OnPermissionsChecked (report);
		}

		public unsafe void OnPermissionsChecked (global::Dortetia.DexterLib.MultiplePermissionsReport report)
		{
			if (id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == IntPtr.Zero)
				id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNIEnv.GetMethodID (class_ref, "onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V");
			JValue* __args = stackalloc JValue [1];
			// Only one argument is passed here. A null report reaches Java as null, and no local
			// reference is created, so nothing needs deleting afterwards.
			__args [0] = new JValue (report == null ? IntPtr.Zero : ((global::Java.Lang.Object) report).Handle);
			JNIEnv.CallVoidMethod (Handle, id_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_, __args);
		}

	}
}
