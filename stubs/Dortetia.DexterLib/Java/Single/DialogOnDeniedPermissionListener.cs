// Stand-in for the Java class com.dortetia.dexter.listener.single.DialogOnDeniedPermissionListener and its Builder (the permission library's Java side): shows an alert dialog with the builder's title, message, button and icon when the permission is denied.
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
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

            public DialogOnDeniedPermissionListener build () => new DialogOnDeniedPermissionListener (this);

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
