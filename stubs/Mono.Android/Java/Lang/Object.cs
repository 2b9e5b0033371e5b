// Stand-in for Mono.Android's Java.Lang.Object: a Java peer whose handle lives in the stand-in's handle table.
using System;

namespace Java.Lang
{
    public partial class Object : IDisposable
    {
        public Object() { }

        public Object(IntPtr handle, Android.Runtime.JniHandleOwnership transfer) { Handle = handle; }

        public IntPtr Handle { get; protected set; }

        public void Dispose() { Dispose(true); GC.SuppressFinalize(this); }

        protected virtual void Dispose(bool disposing) { }
    }
}
