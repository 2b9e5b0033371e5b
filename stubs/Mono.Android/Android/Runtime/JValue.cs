// Stand-in for Android.Runtime.JValue (Android host API): one JNI argument slot.
using System;
using System.Runtime.InteropServices;

namespace Android.Runtime
{
    [StructLayout (LayoutKind.Explicit, Size = 8)]
    public partial struct JValue
    {
        [FieldOffset (0)] internal long j;
        [FieldOffset (0)] internal IntPtr l;

        public JValue (IntPtr value) { j = 0; l = value; }
    }
}
