// Stand-in for Android.Runtime.JavaList<T> (Android host API): a java.util.List seen from .NET.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime.JavaClasses;

namespace Android.Runtime
{
    public partial class JavaList<T> : Java.Lang.Object
    {
        /// <summary>A new java.util.ArrayList (local reference) holding the Java objects of the items.</summary>
        public static IntPtr ToLocalJniHandle (IList<T> items)
            => items == null ? IntPtr.Zero : JavaHeap.NewRef (items.Select (e => JavaHeap.ToJava (e)).ToList ());

        /// <summary>The Java list's elements as managed objects.</summary>
        public static IList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
        {
            if (handle == IntPtr.Zero)
                return null;
            var items = ((IEnumerable<object>) JavaHeap.Get (handle)).Select (e => (T) JavaHeap.FromJava (e, typeof (T))).ToList ();
            if (transfer != JniHandleOwnership.DoNotTransfer)
                JavaHeap.DeleteRef (handle);
            return items;
        }
    }
}
