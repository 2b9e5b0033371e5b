/*
 * Turns Java listener callbacks into .NET events. The constructor creates the Java peer for this
 * object through its no-argument constructor and keeps the sender object. Each callback wraps its
 * arguments in an EventArgs object and raises the matching handler with that sender. __IsEmpty
 * tells whether any handler is still attached.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace Dortetia.DexterLib.Listeners.Multi {
	[global::Android.Runtime.Register ("mono/com/dortetia/dexter/listener/multi/MultiplePermissionsListenerImplementor")]
	sealed class IMultiplePermissionsListenerImplementor : global::Java.Lang.Object, global::Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListener {
		object sender;

		public IMultiplePermissionsListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/dortetia/dexter/listener/multi/MultiplePermissionsListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		public EventHandler<PermissionRationaleShouldBeShownEventArgs> OnPermissionRationaleShouldBeShownHandler;
		public void OnPermissionRationaleShouldBeShown (IList<PermissionRequest> permissions, IPermissionToken token)
		{
			// The delegate is read into a local before the null check, so a handler removed
			// between the check and the call cannot cause a null invocation. With no handler
			// attached, the callback does nothing.
			var __h = OnPermissionRationaleShouldBeShownHandler;
			if (__h != null)
				__h (sender, new PermissionRationaleShouldBeShownEventArgs (permissions, token));
		}

		public EventHandler<PermissionsCheckedEventArgs> OnPermissionsCheckedHandler;
		public void OnPermissionsChecked (MultiplePermissionsReport report)
		{
			var __h = OnPermissionsCheckedHandler;
			if (__h != null)
				__h (sender, new PermissionsCheckedEventArgs (report));
		}
		internal static bool __IsEmpty (IMultiplePermissionsListenerImplementor value)
		{
			// True only when both handler fields are null, meaning this peer no longer forwards
			// anything.
			return value.OnPermissionRationaleShouldBeShownHandler == null && value.OnPermissionsCheckedHandler == null;
		}
	}
}
