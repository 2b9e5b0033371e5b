/*
 * Creates the Java composite listener from a params array or a collection of IPermissionListener
 * and makes it this object's peer. Both constructors turn the argument into a JNI local reference,
 * allocate the Java object with StartCreateInstance, adopt it with SetHandle, run the Java
 * constructor with FinishCreateInstance, and release the argument reference in a finally block,
 * even when construction throws.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single
{
	public partial class CompositePermissionListener
	{
		[Register (".ctor", "([Lcom/dortetia/dexter/listener/single/PermissionListener;)V", "")]
		public unsafe CompositePermissionListener(params IPermissionListener[] listeners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "([Lcom/dortetia/dexter/listener/single/PermissionListener;)V";

			// A Handle that is already set means a Java peer exists for this object, so a second
			// one is not created.
			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_listeners = JNIEnv.NewArray<IPermissionListener> (listeners);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listeners);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				// Must come before FinishCreateInstance, which runs the Java constructor on this
				// handle.
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				if (listeners != null) {
					// Writes the Java array's elements back into the managed array, e.g. three
					// listeners in, three elements copied back; this step is skipped when
					// listeners is null.
					JNIEnv.CopyArray<IPermissionListener> (native_listeners, listeners);
					JNIEnv.DeleteLocalRef (native_listeners);
					GC.KeepAlive (listeners);
				}
			}
		}

		[Register (".ctor", "(Ljava/util/Collection;)V", "")]
		public unsafe CompositePermissionListener(ICollection<IPermissionListener> listeners) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			const string __id = "(Ljava/util/Collection;)V";

			if (Handle != IntPtr.Zero)
				return;

			IntPtr native_listeners = JavaCollection<IPermissionListener>.ToLocalJniHandle (listeners);
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_listeners);
				var __r = _members.InstanceMethods.StartCreateInstance (__id, GetType (), __args);
				SetHandle (__r.Handle, JniHandleOwnership.TransferLocalRef);
				_members.InstanceMethods.FinishCreateInstance (__id, this, __args);
			} finally {
				JNIEnv.DeleteLocalRef (native_listeners);
				GC.KeepAlive (listeners);
			}
		}
	}
}
