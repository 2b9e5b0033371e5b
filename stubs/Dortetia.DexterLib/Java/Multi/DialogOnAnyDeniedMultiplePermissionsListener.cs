// Stand-in for the Java class com.dortetia.dexter.listener.multi.DialogOnAnyDeniedMultiplePermissionsListener and its Builder (the permission library's Java side): shows an alert dialog with the builder's title, message, button and icon when any of the permissions is denied.
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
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
        public class Builder : JavaObject
        {
            readonly Context context;
            string title, message, buttonText;
            Drawable icon;
            int iconId;

            Builder (Context context) { this.context = context; }

            public static Builder withContext (object context) => new Builder ((Context) JavaHeap.PeerOf (context));

            public Builder withTitle (string title) { this.title = title; return this; }

            public Builder withTitle (int resId) => withTitle (context.Resources.GetString (resId));

            public Builder withMessage (string message) { this.message = message; return this; }

            public Builder withMessage (int resId) => withMessage (context.Resources.GetString (resId));

            public Builder withButtonText (string buttonText) { this.buttonText = buttonText; return this; }

            public Builder withButtonText (int resId) => withButtonText (context.Resources.GetString (resId));

            public Builder withIcon (object icon) { this.icon = (Drawable) JavaHeap.PeerOf (icon); return this; }

            public Builder withIcon (int resId) { iconId = resId; return this; }

            public DialogOnAnyDeniedMultiplePermissionsListener build () => new DialogOnAnyDeniedMultiplePermissionsListener (this);

            /// <summary>Shows the dialog; its one button just closes it.</summary>
            internal void Show ()
            {
                var dialog = new AlertDialog.Builder (context).SetTitle (title).SetMessage (message);
                if (buttonText != null)
                    dialog.SetPositiveButton (buttonText, null);
                if (icon != null)
                    dialog.SetIcon (icon);
                else if (iconId != 0)
                    dialog.SetIcon (iconId);
                dialog.Show ();
            }
        }
    }
}
