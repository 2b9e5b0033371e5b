/*
 * Declares the managed shape of the Java single-permission listener: three void callbacks, two
 * taking a single response object and the rationale one taking a request and a token. The
 * interface's Register gives the Java type name and the invoker type used when a Java object
 * implementing it reaches managed code.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single
{
    /// <summary>
    /// The Java interface com.dortetia.dexter.listener.single.PermissionListener; a Java object
    /// that implements it is wrapped by IPermissionListenerInvoker, whose handlers are the
    /// connectors Java calls.
    /// </summary>
    [Register ("com/dortetia/dexter/listener/single/PermissionListener", "", "Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker")]
    public partial interface IPermissionListener : IJavaObject, IJavaPeerable {
        /// <summary>
        /// Each connector string is the handler name, then a colon, then the declaring type and its
        /// assembly; BasePermissionListener's Register attributes name handlers of the same names
        /// on itself.
        /// </summary>
        [Register ("onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", "GetOnPermissionDenied_Lcom_dortetia_dexter_listener_PermissionDeniedResponse_Handler:Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker, Dortetia.DexterLib.Listeners")]
        void OnPermissionDenied (global::Dortetia.DexterLib.PermissionDeniedResponse response);

        [Register ("onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", "GetOnPermissionGranted_Lcom_dortetia_dexter_listener_PermissionGrantedResponse_Handler:Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker, Dortetia.DexterLib.Listeners")]
        void OnPermissionGranted (global::Dortetia.DexterLib.PermissionGrantedResponse response);

        /// <summary>
        /// The signature takes a request and a token object and returns void (V).
        /// </summary>
        [Register ("onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", "GetOnPermissionRationaleShouldBeShown_Lcom_dortetia_dexter_listener_PermissionRequest_Lcom_dortetia_dexter_PermissionToken_Handler:Dortetia.DexterLib.Listeners.Single.IPermissionListenerInvoker, Dortetia.DexterLib.Listeners")]
        void OnPermissionRationaleShouldBeShown (global::Dortetia.DexterLib.PermissionRequest permission, global::Dortetia.DexterLib.IPermissionToken token);
    }
}
