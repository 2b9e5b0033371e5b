// Stand-in for the Java class com.dortetia.dexter.listener.single.DialogOnDeniedPermissionListener and its Builder (the permission library's Java side): shows an alert dialog with the builder's title, message, button and icon when the permission is denied.
using Android.Content;
using Android.Runtime.JavaClasses;

namespace Com.Dortetia.Dexter.Listener.Single
{
    [JavaClass ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener")]
    public class DialogOnDeniedPermissionListener : BasePermissionListener
    {
        readonly Builder values;

        DialogOnDeniedPermissionListener (Builder values) { this.values = values; }

        public override void onPermissionDenied (object response)
        {
            base.onPermissionDenied (response);
            values.Show ();
        }

        [JavaClass ("com/dortetia/dexter/listener/single/DialogOnDeniedPermissionListener$Builder")]
        public class Builder : DialogBuilder
        {
            Builder (Context context) : base (context) { }

            public static Builder withContext (object context) => new Builder ((Context) JavaHeap.PeerOf (context));

            public DialogOnDeniedPermissionListener build () => new DialogOnDeniedPermissionListener (this);
        }
    }
}
