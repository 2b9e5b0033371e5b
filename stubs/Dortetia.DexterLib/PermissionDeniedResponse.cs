// Stand-in for the permission library's PermissionDeniedResponse (outside code): the answer to a denied permission.
using Android.Runtime;

namespace Dortetia.DexterLib
{
    [Register ("com/dortetia/dexter/listener/PermissionDeniedResponse")]
    public partial class PermissionDeniedResponse : Java.Lang.Object
    {
        public PermissionDeniedResponse (PermissionRequest requestedPermission, bool permanentlyDenied)
        {
            RequestedPermission = requestedPermission;
            IsPermanentlyDenied = permanentlyDenied;
        }

        public PermissionRequest RequestedPermission { get; }

        public string PermissionName => RequestedPermission.Name;

        public bool IsPermanentlyDenied { get; }
    }
}
