// Stand-in for Android.Runtime.XAPeerMembers (Android host API): JniPeerMembers for Android bindings.
using System;

namespace Android.Runtime
{
    public partial class XAPeerMembers : Java.Interop.JniPeerMembers
    {
        public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType) { }
    }
}
