// Stand-in for Android.Runtime.JavaCollection<T> (Android host API): a java.util.Collection seen from .NET.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime.JavaClasses;

namespace Android.Runtime
{
    public partial class JavaCollection<T> : Java.Lang.Object
    {
        /// <summary>A new java.util.ArrayList (local reference) holding the Java objects of the items.</summary>
        public static IntPtr ToLocalJniHandle (ICollection<T> items)
            => items == null ? IntPtr.Zero : JavaHeap.NewRef (items.Select (e => JavaHeap.ToJava (e)).ToList ());
    }
}
