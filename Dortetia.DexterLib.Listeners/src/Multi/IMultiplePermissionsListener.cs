/*
 * Declares the managed form of the Java multi-permission listener: a void callback taking a
 * java.util.List of requests and a token, and a void callback taking a report. Each Register gives
 * the Java method name, its JNI signature, and a connector that names a handler on the invoker
 * type together with the assembly holding it.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {
	/// <summary>
	/// The Java interface com.dortetia.dexter.listener.multi.MultiplePermissionsListener; a Java
	/// object that implements it is wrapped by IMultiplePermissionsListenerInvoker, whose handlers
	/// are the connectors Java calls.
	/// </summary>
	[Register ("com/dortetia/dexter/listener/multi/MultiplePermissionsListener", "", "Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListenerInvoker")]
	public partial interface IMultiplePermissionsListener : IJavaObject, IJavaPeerable {
		/// <summary>
		/// In the signature, each L...; is an object type and the trailing V is a void return, so
		/// this is a two-argument void Java method.
		/// </summary>
		[Register ("onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Ljava_util_List_Lcom_dortetia_dexter_PermissionToken_Handler:Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListenerInvoker, Dortetia.DexterLib.Listeners")]
		void OnPermissionRationaleShouldBeShown (IList<global::Dortetia.DexterLib.PermissionRequest> permissions, global::Dortetia.DexterLib.IPermissionToken token);

		[Register ("onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", "GetOnPermissionsChecked_Lcom_dortetia_dexter_MultiplePermissionsReport_Handler:Dortetia.DexterLib.Listeners.Multi.IMultiplePermissionsListenerInvoker, Dortetia.DexterLib.Listeners")]
		void OnPermissionsChecked (global::Dortetia.DexterLib.MultiplePermissionsReport report);
	}
}
