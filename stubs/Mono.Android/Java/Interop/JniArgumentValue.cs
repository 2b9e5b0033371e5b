// Stand-in for Java.Interop.JniArgumentValue (Android host API): one JNI argument slot (a primitive or a reference).
using System;
using System.Runtime.InteropServices;

namespace Java.Interop
{
    [StructLayout (LayoutKind.Explicit, Size = 8)]
    public partial struct JniArgumentValue
    {
        [FieldOffset (0)] internal long j;
        [FieldOffset (0)] internal int i;
        [FieldOffset (0)] internal IntPtr l;

        public JniArgumentValue (IntPtr value) { j = 0; i = 0; l = value; }

        public JniArgumentValue (int value) { j = 0; l = IntPtr.Zero; i = value; }
    }
}
