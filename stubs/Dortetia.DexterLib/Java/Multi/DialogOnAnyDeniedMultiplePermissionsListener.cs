// Stand-in for the Java class com.dortetia.dexter.listener.multi.DialogOnAnyDeniedMultiplePermissionsListener and its Builder (the permission library's Java side): shows an alert dialog with the builder's title, message, button and icon when any of the permissions is denied.
using Android.Content;
using Android.Runtime.JavaClasses;
using Dortetia.DexterLib;

namespace Com.Dortetia.Dexter.Listener.Multi
{
    [JavaClass ("com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener")]
    public class DialogOnAnyDeniedMultiplePermissionsListener : BaseMultiplePermissionsListener
    {
        readonly Builder values;

        DialogOnAnyDeniedMultiplePermissionsListener (Builder values) { this.values = values; }

        public override void onPermissionsChecked (object report)
        {
            base.onPermissionsChecked (report);
            if (!((MultiplePermissionsReport) JavaHeap.PeerOf (report)).AreAllPermissionsGranted ())
                values.Show ();
        }

        [JavaClass ("com/dortetia/dexter/listener/multi/DialogOnAnyDeniedMultiplePermissionsListener$Builder")]
        public class Builder : DialogBuilder
        {
            Builder (Context context) : base (context) { }

            public static Builder withContext (object context) => new Builder ((Context) JavaHeap.PeerOf (context));

            public DialogOnAnyDeniedMultiplePermissionsListener build () => new DialogOnAnyDeniedMultiplePermissionsListener (this);
        }
    }
}
