/*
 * Wraps a Java multiple-permissions listener class and its nested Builder, so managed code can
 * configure and obtain one. The listener has only a handle-wrapping constructor, so instances come
 * from Builder.Build or from Java. A builder comes from the static WithContext and is configured
 * with a title, a message, button text and an icon. These are given as resource ids, strings or a
 * drawable, and each setter returns a Builder to chain on. Build returns the listener. Every
 * instance method is virtual and paired with a cached delegate and a static n_ method, which route
 * calls from Java into a managed override.
 */
using System;
using System.Text;
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib.Listeners.Multi {
	// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener']"
	[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener", DoNotGenerateAcw=true)]
	public class DialogOnAnyDeniedMultiplePermissionsListener : BaseMultiplePermissionsListener {

		/// <summary>
		/// Member table for the listener class, found by its JNI name. It replaces the parent's
		/// table for this type, so calls resolve against this Java class.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener", typeof (DialogOnAnyDeniedMultiplePermissionsListener));

		/// <summary>
		/// new hides the parent's class_ref with the handle of this Java class.
		/// </summary>
		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		/// <summary>
		/// Returning this table instead of the parent's one makes the base runtime dispatch against
		/// this Java class.
		/// </summary>
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		/// <summary>
		/// Together with ThresholdType, this tells the runtime which Java class and managed type
		/// this wrapper matches, so it can tell it apart from managed subclasses.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// This is the only constructor, and it adopts an object that already exists in Java, such
		/// as the one Build returns.
		/// </summary>
		protected DialogOnAnyDeniedMultiplePermissionsListener (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
		// Metadata.xml XPath class reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']"
		[global::Android.Runtime.Register ("com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder", DoNotGenerateAcw=true)]
		public class Builder : global::Java.Lang.Object {
			/// <summary>
			/// Separate member table for the nested Java class, whose JNI name marks the nesting
			/// with $. Every Builder call resolves through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder", typeof (Builder));

			/// <summary>
			/// Raw handle of the nested Java class. new hides the class_ref that Builder would
			/// otherwise see.
			/// </summary>
			internal static new IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			/// <summary>
			/// Gives the base runtime the nested class's table, so builder calls are not resolved
			/// against the outer listener class.
			/// </summary>
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
			}

			/// <summary>
			/// Lets the runtime tell a plain Builder from a managed subclass of it.
			/// </summary>
			protected override IntPtr ThresholdClass {
				get { return _members.JniPeerType.PeerReference.Handle; }
			}

			protected override global::System.Type ThresholdType {
				get { return _members.ManagedPeerType; }
			}

			/// <summary>
			/// Wraps a builder that already exists in Java. WithContext and every setter hand back
			/// builders made this way.
			/// </summary>
			protected Builder (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
			/// <summary>
			/// Cached delegate for Java calls to build. It is created on first request.
			/// </summary>
			static Delegate cb_build;
#pragma warning disable 0169
			/// <summary>
			/// Named in the Register attribute of Build, so the runtime asks it for the native
			/// entry point when a managed subclass overrides Build.
			/// </summary>
			static Delegate GetBuildHandler ()
			{
				if (cb_build == null)
					cb_build = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_Build);
				return cb_build;
			}

			/// <summary>
			/// Java-to-managed path for build. It finds the managed peer, calls the virtual Build
			/// and returns the listener to Java as a new local reference.
			/// </summary>
			static IntPtr n_Build (IntPtr jnienv, IntPtr native__this)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.Build ());
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='build' and count(parameter)=0]"
			[Register ("build", "()Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener;", "GetBuildHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener Build ()
			{
				// The key has the form name.signature and must match the Java method exactly, or
				// the method lookup fails.
				const string __id = "build.()Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener;";
				// The method takes no arguments, so null is passed instead of an argument array.
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// The wrapper takes ownership of the returned local reference. The as cast yields
				// null if the object is not this listener type.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener;
			}

			/// <summary>
			/// Cached delegate for the resource-id overload of withButtonText.
			/// </summary>
			static Delegate cb_withButtonText_I;
#pragma warning disable 0169
			static Delegate GetWithButtonText_IHandler ()
			{
				if (cb_withButtonText_I == null)
					cb_withButtonText_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithButtonText_I);
				return cb_withButtonText_I;
			}

			/// <summary>
			/// Receives the resource id from Java as a plain int, calls the managed override and
			/// returns the resulting builder as a local reference.
			/// </summary>
			static IntPtr n_WithButtonText_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithButtonText (resId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withButtonText' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withButtonText", "(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithButtonText_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithButtonText (int resId)
			{
				const string __id = "withButtonText.(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// An int needs no Java object, so nothing has to be freed after the call.
				__args [0] = new JniArgumentValue (resId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				// Wraps the builder that Java returned and takes over its local reference. Further
				// setters should be chained on this result.
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
			}

			/// <summary>
			/// Cached delegate for the string overload of withButtonText, kept apart from the int
			/// overload because the JNI signatures differ.
			/// </summary>
			static Delegate cb_withButtonText_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithButtonText_Ljava_lang_String_Handler ()
			{
				if (cb_withButtonText_Ljava_lang_String_ == null)
					cb_withButtonText_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithButtonText_Ljava_lang_String_);
				return cb_withButtonText_Ljava_lang_String_;
			}

			static IntPtr n_WithButtonText_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_buttonText)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java string into a managed string without taking over the Java
				// caller's reference.
				string? buttonText = JNIEnv.GetString (native_buttonText, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithButtonText (buttonText));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withButtonText' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withButtonText", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithButtonText_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithButtonText (string buttonText)
			{
				const string __id = "withButtonText.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				// Makes a Java copy of the text as a local reference. The finally block deletes it
				// whether the call returns or throws.
				IntPtr native_buttonText = JNIEnv.NewString (buttonText);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_buttonText);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					// The return inside try still lets the finally block run after the result has
					// been wrapped.
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
				} finally {
					JNIEnv.DeleteLocalRef (native_buttonText);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withContext' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
			[Register ("withContext", "(Landroid/content/Context;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "")]
			public static unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithContext (global::Android.Content.Context? context)
			{
				// This is a static Java method, so it is called through StaticMethods with no
				// receiver. Its Register attribute names no handler, so Java cannot route it to a
				// managed override.
				const string __id = "withContext.(Landroid/content/Context;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null context is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue (context == null ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
				// The result is held in a local so that KeepAlive runs after the wrap and before
				// the return, keeping the context reachable through the Java call.
				var __rsval = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
				GC.KeepAlive (context);
				return __rsval;
			}

			/// <summary>
			/// Cached delegate for the drawable overload of withIcon.
			/// </summary>
			static Delegate cb_withIcon_Landroid_graphics_drawable_Drawable_;
#pragma warning disable 0169
			static Delegate GetWithIcon_Landroid_graphics_drawable_Drawable_Handler ()
			{
				if (cb_withIcon_Landroid_graphics_drawable_Drawable_ == null)
					cb_withIcon_Landroid_graphics_drawable_Drawable_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithIcon_Landroid_graphics_drawable_Drawable_);
				return cb_withIcon_Landroid_graphics_drawable_Drawable_;
			}

			/// <summary>
			/// Wraps the drawable coming from Java without taking ownership before calling the
			/// managed override.
			/// </summary>
			static IntPtr n_WithIcon_Landroid_graphics_drawable_Drawable_ (IntPtr jnienv, IntPtr native__this, IntPtr native_icon)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				global::Android.Graphics.Drawables.Drawable? icon = global::Java.Lang.Object.GetObject<global::Android.Graphics.Drawables.Drawable> (native_icon, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithIcon (icon));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withIcon' and count(parameter)=1 and parameter[1][@type='android.graphics.drawable.Drawable']]"
			[Register ("withIcon", "(Landroid/graphics/drawable/Drawable;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithIcon_Landroid_graphics_drawable_Drawable_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithIcon (global::Android.Graphics.Drawables.Drawable? icon)
			{
				const string __id = "withIcon.(Landroid/graphics/drawable/Drawable;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null icon is passed to Java as a zero handle.
				__args [0] = new JniArgumentValue (icon == null ? IntPtr.Zero : ((global::Java.Lang.Object) icon).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				var __rsval = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
				// Keeps the drawable wrapper alive until Java has finished with its handle.
				GC.KeepAlive (icon);
				return __rsval;
			}

			/// <summary>
			/// Cached delegate for the resource-id overload of withIcon.
			/// </summary>
			static Delegate cb_withIcon_I;
#pragma warning disable 0169
			static Delegate GetWithIcon_IHandler ()
			{
				if (cb_withIcon_I == null)
					cb_withIcon_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithIcon_I);
				return cb_withIcon_I;
			}

			/// <summary>
			/// Passes the int id straight to the managed override and returns the resulting builder
			/// to Java as a local reference.
			/// </summary>
			static IntPtr n_WithIcon_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithIcon (resId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withIcon' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withIcon", "(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithIcon_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithIcon (int resId)
			{
				const string __id = "withIcon.(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The resource id travels as a JNI int, so nothing needs releasing afterwards.
				__args [0] = new JniArgumentValue (resId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
			}

			/// <summary>
			/// Cached delegate for the resource-id overload of withMessage.
			/// </summary>
			static Delegate cb_withMessage_I;
#pragma warning disable 0169
			static Delegate GetWithMessage_IHandler ()
			{
				if (cb_withMessage_I == null)
					cb_withMessage_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithMessage_I);
				return cb_withMessage_I;
			}

			/// <summary>
			/// Java-to-managed path for withMessage(int). The id is passed on unchanged.
			/// </summary>
			static IntPtr n_WithMessage_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithMessage (resId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withMessage' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withMessage", "(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithMessage_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithMessage (int resId)
			{
				const string __id = "withMessage.(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The resource id is the single argument, placed in slot 0 as the signature
				// expects.
				__args [0] = new JniArgumentValue (resId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
			}

			/// <summary>
			/// Cached delegate for the string overload of withMessage.
			/// </summary>
			static Delegate cb_withMessage_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithMessage_Ljava_lang_String_Handler ()
			{
				if (cb_withMessage_Ljava_lang_String_ == null)
					cb_withMessage_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithMessage_Ljava_lang_String_);
				return cb_withMessage_Ljava_lang_String_;
			}

			static IntPtr n_WithMessage_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_message)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Reads the Java string into managed text, leaving the Java caller's reference
				// untouched.
				string? message = JNIEnv.GetString (native_message, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithMessage (message));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withMessage' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withMessage", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithMessage_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithMessage (string message)
			{
				const string __id = "withMessage.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				// Creates a Java copy of the message as a local reference, which is deleted in the
				// finally block.
				IntPtr native_message = JNIEnv.NewString (message);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_message);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
				} finally {
					JNIEnv.DeleteLocalRef (native_message);
				}
			}

			/// <summary>
			/// Cached delegate for the resource-id overload of withTitle.
			/// </summary>
			static Delegate cb_withTitle_I;
#pragma warning disable 0169
			static Delegate GetWithTitle_IHandler ()
			{
				if (cb_withTitle_I == null)
					cb_withTitle_I = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int, IntPtr>) n_WithTitle_I);
				return cb_withTitle_I;
			}

			/// <summary>
			/// Java-to-managed path for withTitle(int), which forwards the id to the managed
			/// override.
			/// </summary>
			static IntPtr n_WithTitle_I (IntPtr jnienv, IntPtr native__this, int resId)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithTitle (resId));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withTitle' and count(parameter)=1 and parameter[1][@type='int']]"
			[Register ("withTitle", "(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithTitle_IHandler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithTitle (int resId)
			{
				const string __id = "withTitle.(I)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// The resource id is the single argument and needs no cleanup.
				__args [0] = new JniArgumentValue (resId);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
			}

			/// <summary>
			/// Cached delegate for the string overload of withTitle.
			/// </summary>
			static Delegate cb_withTitle_Ljava_lang_String_;
#pragma warning disable 0169
			static Delegate GetWithTitle_Ljava_lang_String_Handler ()
			{
				if (cb_withTitle_Ljava_lang_String_ == null)
					cb_withTitle_Ljava_lang_String_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_WithTitle_Ljava_lang_String_);
				return cb_withTitle_Ljava_lang_String_;
			}

			static IntPtr n_WithTitle_Ljava_lang_String_ (IntPtr jnienv, IntPtr native__this, IntPtr native_title)
			{
				global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder __this = global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (jnienv, native__this, JniHandleOwnership.DoNotTransfer)!;
				// Converts the Java title string to managed text without taking ownership.
				string? title = JNIEnv.GetString (native_title, JniHandleOwnership.DoNotTransfer)!;
				return JNIEnv.ToLocalJniHandle (__this.WithTitle (title));
			}
#pragma warning restore 0169

			// Metadata.xml XPath method reference: path="/api/package[@name='com.dortetia.dexter.listener.multi']/class[@name='DialogOnAnyDeniedMultiplePermissionsListener.Builder']/method[@name='withTitle' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("withTitle", "(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;", "GetWithTitle_Ljava_lang_String_Handler")]
			public virtual unsafe global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder? WithTitle (string title)
			{
				const string __id = "withTitle.(Ljava/lang/String;)Lcom/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder;";
				// Makes a Java copy of the title held as a local reference. The finally block
				// deletes it even if the call throws.
				IntPtr native_title = JNIEnv.NewString (title);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_title);
					var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
					return global::Java.Lang.Object.GetObject<global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder> (__rm.Handle, JniHandleOwnership.TransferLocalRef) as global::Dortetia.DexterLib.Listeners.Multi.DialogOnAnyDeniedMultiplePermissionsListener.Builder;
				} finally {
					// Releasing the string here, after the result is wrapped, keeps it valid for
					// the whole Java call.
					JNIEnv.DeleteLocalRef (native_title);
				}
			}

		}
	}
}
