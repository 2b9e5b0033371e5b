// Stand-in for the permission library's MultiplePermissionsReport (outside code): the answers to a check of several permissions.
using System.Collections.Generic;
using Android.Runtime;

namespace Dortetia.DexterLib
{
    [Register ("com/dortetia/dexter/MultiplePermissionsReport")]
    public partial class MultiplePermissionsReport : Java.Lang.Object
    {
        public IList<PermissionGrantedResponse> GrantedPermissionResponses { get; } = new List<PermissionGrantedResponse> ();

        public IList<PermissionDeniedResponse> DeniedPermissionResponses { get; } = new List<PermissionDeniedResponse> ();

        public bool AreAllPermissionsGranted () => DeniedPermissionResponses.Count == 0;
    }
}
