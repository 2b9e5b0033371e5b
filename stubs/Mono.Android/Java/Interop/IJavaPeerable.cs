// Stand-in for Java.Interop.IJavaPeerable (Android host API): a managed object bound to a Java object.
using System;

namespace Java.Interop
{
    public partial interface IJavaPeerable : IDisposable
    {
        JniObjectReference PeerReference { get; }

        JniPeerMembers JniPeerMembers { get; }
    }
}
