/*
 * Wraps the Java class com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener and
 * its nested Builder. The listener exposes only its handle-wrapping constructor, so .NET code gets
 * one by calling the static Builder.WithContext, chaining WithTitle, WithMessage, WithButtonText
 * and WithIcon, and finishing with Build. Each With method has an int resId overload and a string
 * (or Drawable) overload. Every builder method calls the Java method with the same JNI signature
 * through the Builder's _members cache and wraps the returned reference. The n_ methods and their
 * cached delegates route calls made from Java into managed overrides of these same methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Single
{
	/// <summary>
	/// Declares no callback methods of its own, so permission callbacks made on an instance use
	/// what it inherits from BasePermissionListener.
	/// </summary>
	[global::Android.Runtime.Register("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener", DoNotGenerateAcw=true)]
	public class DialogOnDeniedPermissionListener : global::Dortetia.DexterLib.Listeners.Single.BasePermissionListener
	{
		/// <summary>
		/// Keyed to the outer Java class name; the nested Builder keeps a separate cache because it
		/// is a different JNI type.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener", typeof (DialogOnDeniedPermissionListener));

		internal new static IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Reports this class's Java handle and managed type to the Java.Lang.Object base, as every
		/// wrapper in the chain does for its own type.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// The only constructor. Being protected, it leaves Builder.Build or the runtime wrapping
		/// an existing Java object as the ways to obtain an instance.
		/// </summary>
		protected DialogOnDeniedPermissionListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// The $ in the JNI name is how the nested Java class is addressed. The managed type
		/// mirrors it as a nested class.
		/// </summary>
		[global::Android.Runtime.Register ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object
		{
			/// <summary>
			/// Method IDs for builder calls are resolved against the $Builder class, not the outer
			/// listener class.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder", typeof (Builder));

			internal new static IntPtr class_ref {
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
			/// Lets the runtime wrap a builder that was created in Java, for example the one
			/// returned from the static withContext call.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// One cached delegate per overridable method; each is created on the first connector
			/// lookup and reused after that.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Connector named in Build's Register attribute; it is used only when a managed
			/// subclass overrides Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Entry point for Java calling build() on a managed subclass. It runs the managed
			/// Build, which may be overridden, and hands the Java caller a new local reference to
			/// the result.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			[Register ("build", "()Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener;", "GetBuildHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener Build ()
			{
				const string __id = "build.()Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener;";
				// build() takes no arguments, so null is passed for the argument pointer.
				// TransferLocalRef lets the wrapper take over the returned local reference, and
				// GetObject reuses an existing managed peer for that Java object when there is
				// one.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withButtonText_I;
#pragma warning disable 0169
			static Delegate GetWithButtonText_IHandler ()
			{
				if (cb_withButtonText_I == null)
					cb_withButtonText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithButtonText_I);
				return cb_withButtonText_I;
			}

			static IntPtr n_WithButtonText_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The builder returned by the managed method goes back to Java as a fresh local
				// reference, so chained Java calls keep working.
				return JNIEnv.ToLocalJniHandle (__this.WithButtonText (resId));
			}
#pragma warning restore 0169

			[Register ("withButtonText", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithButtonText_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithButtonText (int resId)
			{
				const string __id = "withButtonText.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The resource id is passed through as a Java int, with no conversion.
				__args [0] = new JniArgumentValue (resId);
				// The returned builder is wrapped, not assumed to be this instance. If Java
				// returns the same object, GetObject gives back the existing managed peer.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withButtonText_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithButtonText_Ljava_lang_String_Handler ()
			{
				// Separate cache from the int overload, because the two overloads have different
				// JNI signatures and need different native entry points.
				if (cb_withButtonText_Ljava_lang_String_ == null)
					cb_withButtonText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithButtonText_Ljava_lang_String_);
				return cb_withButtonText_Ljava_lang_String_;
			}

			static IntPtr n_WithButtonText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Copies the Java string into a .NET string without taking over the caller's
				// reference.
				string buttonText = JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithButtonText (buttonText));
			}
#pragma warning restore 0169

			[Register ("withButtonText", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithButtonText_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithButtonText (string buttonText)
			{
				const string __id = "withButtonText.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				// NewString creates a local reference to a Java copy of buttonText, which the
				// finally block always deletes, even if the Java call throws.
				IntPtr native_buttonText = JNIEnv.NewString (buttonText);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_buttonText);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The result is wrapped before the finally block runs. Only the argument
					// reference is deleted there, while the returned one now belongs to the
					// wrapper.
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_buttonText);
				}
			}

			/// <summary>
			/// Starts the builder chain. The empty connector reflects that a static method cannot
			/// be overridden, so it has no cb_ field or n_ entry point.
			/// </summary>
			[Register ("withContext", "(Landroid/content/Context;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "")]
			public static unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithContext (global::Android.Content.Context context)
			{
				const string __id = "withContext.(Landroid/content/Context;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// context is cast to Java.Lang.Object to get its Handle. A null context is passed
				// to Java as null.
				__args [0] = new JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// StaticMethods invokes on the Java class itself rather than on an instance. The
				// returned local reference is owned by the new Builder wrapper.
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __ret = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (_members.StaticMethods.InvokeObjectMethod (__id, __args).Handle, JniHandleOwnership.TransferLocalRef);
				// Keeps context reachable until after the static call has used its reference.
				GC.KeepAlive (context);
				return __ret;
			}

			static Delegate cb_withIcon_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			static Delegate GetWithIcon_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_withIcon_Landroid_graphics_drawable_Drawable_ == null)
					cb_withIcon_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithIcon_Landroid_graphics_drawable_Drawable_);
				return cb_withIcon_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Borrows both references from the Java caller, then hands the managed WithIcon result
			/// back as a new local reference.
			/// </summary>
			static IntPtr n_WithIcon_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The Drawable is looked up as a managed peer rather than copied, so it refers to
				// the same Java object the caller passed.
				global::Android.Graphics.Drawables.Drawable icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithIcon (icon));
			}
#pragma warning restore 0169

			[Register ("withIcon", "(Landroid/graphics/drawable/Drawable;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithIcon_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithIcon (global::Android.Graphics.Drawables.Drawable icon)
			{
				const string __id = "withIcon.(Landroid/graphics/drawable/Drawable;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null icon reaches Java as null; otherwise the Drawable's existing handle is
				// passed, without creating a new reference.
				__args [0] = new JniArgumentValue ((icon == null) ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __ret = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
				// Needed because only the raw handle went into the argument slot; without this,
				// icon could be collected during the call.
				GC.KeepAlive (icon);
				return __ret;
			}

			static Delegate cb_withIcon_I;
#pragma warning disable 0169
			static Delegate GetWithIcon_IHandler ()
			{
				if (cb_withIcon_I == null)
					cb_withIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithIcon_I);
				// Same lazy creation as the other handlers; the resId and Drawable overloads of
				// withIcon each keep their own delegate.
				return cb_withIcon_I;
			}

			static IntPtr n_WithIcon_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithIcon (resId));
			}
#pragma warning restore 0169

			[Register ("withIcon", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithIcon_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithIcon (int resId)
			{
				const string __id = "withIcon.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An int needs no reference management, so this overload has no try/finally or
				// KeepAlive.
				__args [0] = new JniArgumentValue (resId);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withMessage_I;
#pragma warning disable 0169
			static Delegate GetWithMessage_IHandler ()
			{
				if (cb_withMessage_I == null)
					cb_withMessage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithMessage_I);
				// Returns the delegate for withMessage(int), built once from n_WithMessage_I.
				return cb_withMessage_I;
			}

			static IntPtr n_WithMessage_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Dispatches virtually, so an override of WithMessage(int) in a managed subclass
				// handles calls made from Java.
				return JNIEnv.ToLocalJniHandle (__this.WithMessage (resId));
			}
#pragma warning restore 0169

			[Register ("withMessage", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithMessage_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithMessage (int resId)
			{
				const string __id = "withMessage.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// Passes the message resource id as a Java int.
				__args [0] = new JniArgumentValue (resId);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withMessage_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithMessage_Ljava_lang_String_Handler ()
			{
				if (cb_withMessage_Ljava_lang_String_ == null)
					cb_withMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithMessage_Ljava_lang_String_);
				// Returns the delegate for withMessage(String), separate from the int overload's.
				return cb_withMessage_Ljava_lang_String_;
			}

			static IntPtr n_WithMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// The jstring becomes a .NET string, and the caller keeps ownership of
				// native_message.
				string message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithMessage (message));
			}
#pragma warning restore 0169

			[Register ("withMessage", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithMessage_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithMessage (string message)
			{
				const string __id = "withMessage.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				// The message is copied into a new Java string whose local reference is released
				// in the finally block below.
				IntPtr native_message = JNIEnv.NewString (message);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_message);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// Wrapping the result with TransferLocalRef makes the builder wrapper
					// responsible for the returned reference, while the finally block frees only
					// the argument.
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_message);
				}
			}

			static Delegate cb_withTitle_I;
#pragma warning disable 0169
			static Delegate GetWithTitle_IHandler ()
			{
				// Creates the withTitle(int) delegate on first use; later lookups return the
				// cached one.
				if (cb_withTitle_I == null)
					cb_withTitle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithTitle_I);
				return cb_withTitle_I;
			}

			static IntPtr n_WithTitle_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Returns the builder produced by the managed WithTitle as a local reference owned
				// by the Java caller.
				return JNIEnv.ToLocalJniHandle (__this.WithTitle (resId));
			}
#pragma warning restore 0169

			[Register ("withTitle", "(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithTitle_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithTitle (int resId)
			{
				const string __id = "withTitle.(I)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The title resource id travels as a Java int.
				__args [0] = new JniArgumentValue (resId);
				// As with the other int overloads, the returned builder reference is adopted by
				// the wrapper that GetObject returns.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (_members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args).Handle, JniHandleOwnership.TransferLocalRef);
			}

			static Delegate cb_withTitle_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithTitle_Ljava_lang_String_Handler ()
			{
				if (cb_withTitle_Ljava_lang_String_ == null)
					cb_withTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithTitle_Ljava_lang_String_);
				// Delegate for withTitle(String), kept apart from the int overload by its JNI
				// signature.
				return cb_withTitle_Ljava_lang_String_;
			}

			static IntPtr n_WithTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
			{
				global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				// Converts the incoming Java title to a .NET string while the caller keeps its
				// reference.
				string title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer);
				return JNIEnv.ToLocalJniHandle (__this.WithTitle (title));
			}
#pragma warning restore 0169

			[Register ("withTitle", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;", "GetWithTitle_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder WithTitle (string title)
			{
				const string __id = "withTitle.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder;";
				// Creates the Java string for title; the finally block deletes this local
				// reference whether the call returns or throws.
				IntPtr native_title = JNIEnv.NewString (title);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_title);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The wrapper is built before the argument reference is freed, and it owns the
					// returned builder reference.
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Single.DialogOnDeniedPermissionListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_title);
				}
			}

		}
	}
}
