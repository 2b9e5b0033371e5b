// Stand-in for Android.Runtime.JNIEnv (Android host API): JNI calls on the stand-in's Java heap and VM.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime.JavaClasses;

namespace Android.Runtime
{
    public static partial class JNIEnv
    {
        static readonly object sync = new object ();
        static readonly List<(string Name, string Signature)> methodIds = new List<(string, string)> ();

        public static IntPtr NewGlobalRef (IntPtr jobject) => JavaHeap.NewRef (JavaHeap.Get (jobject));

        public static void DeleteGlobalRef (IntPtr jobject) => JavaHeap.DeleteRef (jobject);

        public static void DeleteLocalRef (IntPtr jobject) => JavaHeap.DeleteRef (jobject);

        /// <summary>A new local reference to the object's class.</summary>
        public static IntPtr GetObjectClass (IntPtr jobject) => JavaHeap.NewRef (JavaClass.Of (JavaHeap.Get (jobject)));

        public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
            => JavaClass.Of (JavaHeap.Get (obj)).IsAssignableTo ((JavaClass) JavaHeap.Get (clazz));

        public static string GetClassNameFromInstance (IntPtr jobject)
            => JavaClass.Of (JavaHeap.Get (jobject)).Name.Replace ('/', '.');

        /// <summary>A method ID: the method's name and signature; the call looks it up on the object's class.</summary>
        public static IntPtr GetMethodID (IntPtr kls, string name, string signature)
        {
            lock (sync) {
                int i = methodIds.IndexOf ((name, signature));
                if (i < 0) {
                    methodIds.Add ((name, signature));
                    i = methodIds.Count - 1;
                }
                return new IntPtr (i + 1);
            }
        }

        public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms)
        {
            (string name, string signature) m;
            lock (sync)
                m = methodIds [jmethod.ToInt32 () - 1];
            JavaVM.Call (JavaHeap.Get (jobject), m.name, m.signature, JavaVM.ReadArguments (m.signature, (long*) parms));
        }

        /// <summary>Constructs an object of the named Java class (for a callable wrapper, its Java side); returns a local reference.</summary>
        public static unsafe IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
        {
            fixed (JValue* p = constructorParameters)
                return JavaHeap.NewRef (JavaVM.NewObject (JavaClass.ForName (jniClassName), jniCtorSignature, JavaVM.ReadArguments (jniCtorSignature, (long*) p)));
        }

        /// <summary>The Java constructor already ran in StartCreateInstance.</summary>
        public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
        {
        }

        public static IntPtr ToLocalJniHandle (IJavaObject value)
            => value == null ? IntPtr.Zero : JavaHeap.NewRef (JavaHeap.Get (value.Handle));

        public static IntPtr NewString (string text) => JavaHeap.NewRef (text);

        public static string GetString (IntPtr value, JniHandleOwnership transfer)
        {
            var s = (string) JavaHeap.Get (value);
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHeap.DeleteRef (value);
            return s;
        }

        /// <summary>A new Java array (local reference) holding the Java objects of the elements.</summary>
        public static IntPtr NewArray<T> (T[] array)
            => array == null ? IntPtr.Zero : JavaHeap.NewRef (array.Select (e => JavaHeap.ToJava (e)).ToArray ());

        /// <summary>Copies a Java array's elements back into a managed array.</summary>
        public static void CopyArray<T> (IntPtr src, T[] dest)
        {
            var items = (object[]) JavaHeap.Get (src);
            for (int i = 0; i < dest.Length && i < items.Length; i++)
                dest [i] = (T) JavaHeap.FromJava (items [i], typeof (T));
        }
    }
}
