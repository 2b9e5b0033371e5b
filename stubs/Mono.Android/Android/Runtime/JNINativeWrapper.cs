// Stand-in for Android.Runtime.JNINativeWrapper (Android host API): wraps the n_ callbacks Java calls.
using System;

namespace Android.Runtime
{
    public static partial class JNINativeWrapper
    {
        /// <summary>The delegate Java calls; exceptions pass through to the Java caller as they are.</summary>
        public static Delegate CreateDelegate (Delegate dlg)
        {
            if (dlg == null)
                throw new ArgumentNullException (nameof (dlg));
            return dlg;
        }
    }
}
