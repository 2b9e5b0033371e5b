// Stand-in for the permission library's PermissionToken (outside code): the pending request a rationale callback receives.
using Android.Runtime;
using Java.Interop;

namespace Dortetia.DexterLib
{
    [Register ("com/dortetia/dexter/PermissionToken")]
    public partial interface IPermissionToken : IJavaObject, IJavaPeerable
    {
    }
}
