/*
 * Binds a Java listener class with two callbacks, one for a list of permission requests with a
 * token and one for a report, so managed code can call them on a Java object or override them.
 * Calls from C# reach Java through _members, keyed by method name and JNI signature. Calls from
 * Java arrive at the static n_ methods, which find or create managed wrappers for the JNI handles
 * and call the virtual C# method, so a subclass override receives them. The Register attribute on
 * each virtual method names the Get...Handler that supplies the delegate for that route.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {
	/// <summary>
	/// The Java class com.dortetia.dexter.listener.multi.BaseMultiplePermissionsListener: a
	/// listener whose callbacks do nothing, the base of the listeners that act on one of them.
	/// </summary>
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener", DoNotGenerateAcw=true)]
	public class BaseMultiplePermissionsListener : global::Java.Lang.Object, IMultiplePermissionsListener {
		/// <summary>
		/// Caches the Java class, found by its JNI name, and its method lookups; every property and
		/// call below reads this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener", typeof (BaseMultiplePermissionsListener));

		/// <summary>
		/// The JNI handle of the Java class, for code in this assembly.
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
		/// Wraps an existing Java object; transfer says whether the wrapper takes over the given
		/// reference.
		/// </summary>
		protected BaseMultiplePermissionsListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		/// <summary>
		/// Null until the runtime first asks for the handler; afterwards the static field holds the
		/// delegate alive.
		/// </summary>
		static Delegate cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
		/// <summary>
		/// Reached through the name in the Register attribute on
		/// OnPermissionRationaleShouldBeShown, not through a C# call.
		/// </summary>
		static Delegate GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		}

		/// <summary>
		/// DoNotTransfer leaves Java's incoming local references owned by the JNI call; the list
		/// handle becomes a managed IList before the virtual call.
		/// </summary>
		static void n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_token)
		{
			BaseMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<BaseMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<PermissionRequest>? permissions = global::Android.Runtime.JavaList<PermissionRequest>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer)!;
			IPermissionToken? token = global::Java.Lang.Object.GetObject<IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionRationaleShouldBeShown (permissions, token);
		}
#pragma warning restore 0169

		[Register ("onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler")]
		public virtual unsafe void OnPermissionRationaleShouldBeShown (global::System.Collections.Generic.IList<PermissionRequest>? permissions, IPermissionToken? token)
		{
			// The managed list becomes a new local JNI reference, which the finally block deletes
			// whether or not the Java call throws.
			IntPtr native_permissions = global::Android.Runtime.JavaList<PermissionRequest>.ToLocalJniHandle (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_permissions);
				// A null token is passed to Java as a null reference.
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) token)?.Handle ?? IntPtr.Zero);
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionRationaleShouldBeShown.(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_permissions);
				// KeepAlive keeps both wrappers reachable until the Java call has returned, so
				// their handles stay valid for the whole call.
				GC.KeepAlive (permissions);
				GC.KeepAlive (token);
			}
		}

		static Delegate cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
#pragma warning disable 0169
		static Delegate GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler ()
		{
			if (cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == null)
				cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_);
			return cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		}

		/// <summary>
		/// Same route as above, with one report handle turned into a MultiplePermissionsReport
		/// wrapper.
		/// </summary>
		static void n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_report)
		{
			BaseMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<BaseMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			MultiplePermissionsReport? report = global::Java.Lang.Object.GetObject<MultiplePermissionsReport> (native_report, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionsChecked (report);
		}
#pragma warning restore 0169

		[Register ("onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", "GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler")]
		public virtual unsafe void OnPermissionsChecked (MultiplePermissionsReport? report)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null report goes to Java as a null reference; no local reference is made here, so
			// there is nothing to delete.
			__args [0] = new JniArgumentValue (report == null ? IntPtr.Zero : ((global::Java.Lang.Object) report).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionsChecked.(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", this, __args);
			GC.KeepAlive (report);
		}

	}
}
