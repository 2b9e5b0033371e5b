// Stand-in for Android.Runtime.IJavaObject (Android host API): an object with a Java handle.
using System;

namespace Android.Runtime
{
    public partial interface IJavaObject : IDisposable
    {
        IntPtr Handle { get; }
    }
}
