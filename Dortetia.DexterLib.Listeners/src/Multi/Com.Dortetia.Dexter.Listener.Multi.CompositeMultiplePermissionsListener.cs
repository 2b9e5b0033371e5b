/*
 * Wraps a Java listener class that is built from a set of other multiple-permissions listeners, so
 * managed code can create one and Java can call back into it. Both constructors turn a managed
 * array or collection into a Java object and create the Java instance through the shared static
 * member table. The two public methods push calls from managed code into Java. The static n_
 * methods carry calls from Java back into those virtual methods, so a managed override runs. Their
 * handler delegates are created on first request and cached in static fields.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='CompositeMultiplePermissionsListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener", DoNotGenerateAcw=true)]
	public class CompositeMultiplePermissionsListener : global::Java.Lang.Object, IMultiplePermissionsListener {
		/// <summary>
		/// Lookup table for the Java class, found by its JNI name. Every constructor, method call
		/// and property below resolves through it, so the name must match the Java class exactly.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener", typeof (CompositeMultiplePermissionsListener));

		/// <summary>
		/// Raw JNI handle of the Java class, readable by other code in the assembly.
		/// </summary>
		internal static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this class's own table makes calls through the base runtime resolve against
		/// this Java class rather than the parent's.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this wrapper stands for, so it can tell this class apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an object that already exists in Java. The transfer argument says whether this
		/// wrapper takes over the given reference.
		/// </summary>
		protected CompositeMultiplePermissionsListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='CompositeMultiplePermissionsListener']/constructor[@name='CompositeMultiplePermissionsListener' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.listener.multi.MultiplePermissionsListener[]']]"
		[Register (".ctor", "([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", "")]
		public unsafe CompositeMultiplePermissionsListener (params IMultiplePermissionsListener[] listeners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means the Java object already exists and only the managed peer is
			// being attached, so a second Java instance must not be created.
			if (Handle != IntPtr.Zero)
				return;

			// Copies the managed listeners into a new Java array held as a local reference, which
			// the finally block releases.
			IntPtr native_listeners = JNIEnv.NewArray(listeners);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listeners);
				// Creation is split in two steps. SetHandle binds the new Java object to this
				// wrapper and takes over the local reference, so this wrapper already holds the
				// handle when FinishCreateInstance runs with the same arguments.
				var __r = _members.InstanceMethods.StartCreateInstance ("([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("([Lcom/dortetia/dexter/listener/multi/MultiplePermissionsListener;)V", this, __args);
			} finally {
					// Only a non-null managed array produced a Java array to handle here.
					// CopyArray writes the Java array's elements back into the managed array, and
					// KeepAlive keeps the managed array reachable until this point.
					if (listeners != null) {
						JNIEnv.CopyArray(native_listeners, listeners);
						JNIEnv.DeleteLocalRef (native_listeners);
						GC.KeepAlive (listeners);
					}
			}
		}

		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='CompositeMultiplePermissionsListener']/constructor[@name='CompositeMultiplePermissionsListener' and count(parameter)=1 and parameter[1][@type='java.util.Collection&lt;com.dortetia.dexter.listener.multi.MultiplePermissionsListener&gt;']]"
		[Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe CompositeMultiplePermissionsListener (global::System.Collections.Generic.ICollection<IMultiplePermissionsListener> listeners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			// Builds a Java collection from the managed one as a local reference. The finally
			// block releases it in every case, and nothing is copied back.
			IntPtr native_listeners = JavaCollection<IMultiplePermissionsListener>.ToLocalJniHandle (listeners);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listeners);
				var __r = _members.InstanceMethods.StartCreateInstance ("(Ljava/util/Collection;)V", GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance ("(Ljava/util/Collection;)V", this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_listeners);
				GC.KeepAlive (listeners);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onPermissionRationaleShouldBeShown. It is created once
		/// and then reused.
		/// </summary>
		static Delegate cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
#pragma warning disable 0169
		/// <summary>
		/// This method is named in the Register attribute of OnPermissionRationaleShouldBeShown, so
		/// the runtime asks it for the native entry point when a managed subclass overrides that
		/// method.
		/// </summary>
		static Delegate GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler ()
		{
			if (cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ == null)
				cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr>) n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_);
			return cb_onPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_;
		}

		/// <summary>
		/// Entry point for calls from Java. It finds the managed peer and wraps both arguments with
		/// DoNotTransfer, because the Java caller keeps its references. It then dispatches through
		/// the virtual method so a managed override runs.
		/// </summary>
		static void n_OnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_ (IntPtr jnienv, IntPtr native__this, IntPtr native_permissions, IntPtr native_token)
		{
			CompositeMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<CompositeMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			global::System.Collections.Generic.IList<PermissionRequest>? permissions = global::Android.Runtime.JavaList<PermissionRequest>.FromJniHandle (native_permissions, JniHandleOwnership.DoNotTransfer)!;
			IPermissionToken? token = global::Java.Lang.Object.GetObject<IPermissionToken> (native_token, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionRationaleShouldBeShown (permissions, token);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='CompositeMultiplePermissionsListener']/method[@name='onPermissionRationaleShouldBeShown' and count(parameter)=2 and parameter[1][@type='java.util.List&lt;com.dortetia.dexter.PermissionRequest&gt;'] and parameter[2][@type='com.dortetia.dexter.PermissionToken']]"
		[Register ("onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler")]
		public virtual unsafe void OnPermissionRationaleShouldBeShown (global::System.Collections.Generic.IList<PermissionRequest>? permissions, IPermissionToken? token)
		{
			// Marshals the managed list into a Java list held as a local reference. A null token
			// becomes a zero handle. The slots in __args must follow the JNI signature: the list
			// goes first and the token second.
			IntPtr native_permissions = global::Android.Runtime.JavaList<PermissionRequest>.ToLocalJniHandle (permissions);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (native_permissions);
				__args [1] = new JniArgumentValue (((global::Java.Lang.Object?) token)?.Handle ?? IntPtr.Zero);
				// The key has the form name.signature and is resolved through the member table,
				// then called virtually on the Java object.
				_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionRationaleShouldBeShown.(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", this, __args);
			} finally {
				// Frees the list reference and keeps both managed arguments alive until the Java
				// call has returned, even if it throws.
				JNIEnv.DeleteLocalRef (native_permissions);
				GC.KeepAlive (permissions);
				GC.KeepAlive (token);
			}
		}

		/// <summary>
		/// Cached delegate for Java calls to onPermissionsChecked. It is created lazily, like the
		/// one above.
		/// </summary>
		static Delegate cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
#pragma warning disable 0169
		static Delegate GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler ()
		{
			if (cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ == null)
				cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_);
			return cb_onPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_;
		}

		/// <summary>
		/// Java-to-managed path for onPermissionsChecked. The report is wrapped without taking
		/// ownership and handed to the virtual method.
		/// </summary>
		static void n_OnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_ (IntPtr jnienv, IntPtr native__this, IntPtr native_report)
		{
			CompositeMultiplePermissionsListener __this = global::Java.Lang.Object.GetObject<CompositeMultiplePermissionsListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
			MultiplePermissionsReport? report = global::Java.Lang.Object.GetObject<MultiplePermissionsReport> (native_report, JniHandleOwnership.DoNotTransfer)!;
			__this.OnPermissionsChecked (report);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='CompositeMultiplePermissionsListener']/method[@name='onPermissionsChecked' and count(parameter)=1 and parameter[1][@type='com.dortetia.dexter.MultiplePermissionsReport']]"
		[Register ("onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", "GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler")]
		public virtual unsafe void OnPermissionsChecked (MultiplePermissionsReport? report)
		{
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			// A null report is sent to Java as a zero handle.
			__args [0] = new JniArgumentValue (report == null ? IntPtr.Zero : ((global::Java.Lang.Object) report).Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod ("onPermissionsChecked.(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", this, __args);
			// Keeps the report wrapper reachable until after the Java call, so its handle stays
			// valid for the whole call.
			GC.KeepAlive (report);
		}

	}
}
