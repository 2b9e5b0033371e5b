// Stand-in for the permission library's PermissionRequest (outside code): the permission a check asks for.
using Android.Runtime;

namespace Dortetia.DexterLib
{
    [Register ("com/dortetia/dexter/listener/PermissionRequest")]
    public partial class PermissionRequest : Java.Lang.Object
    {
        public PermissionRequest (string name) { Name = name; }

        /// <summary>The permission's name, e.g. android.permission.WRITE_EXTERNAL_STORAGE.</summary>
        public string Name { get; }
    }
}
