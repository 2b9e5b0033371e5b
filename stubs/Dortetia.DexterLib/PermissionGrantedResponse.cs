// Stand-in for the permission library's PermissionGrantedResponse (outside code): the answer to a granted permission.
using Android.Runtime;

namespace Dortetia.DexterLib
{
    [Register ("com/dortetia/dexter/listener/PermissionGrantedResponse")]
    public partial class PermissionGrantedResponse : Java.Lang.Object
    {
        public PermissionGrantedResponse (PermissionRequest requestedPermission) { RequestedPermission = requestedPermission; }

        public PermissionRequest RequestedPermission { get; }

        public string PermissionName => RequestedPermission.Name;
    }
}
