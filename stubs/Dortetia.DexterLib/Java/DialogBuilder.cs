// Stand-in for what the permission library's two dialog-listener Builders (Java side) share: the dialog's title, message, button and icon, and showing it.
using Android.App;
using Android.Content;
using Android.Graphics.Drawables;
using Android.Runtime.JavaClasses;

namespace Com.Dortetia.Dexter.Listener
{
    /// <summary>
    /// Chained calls store title, message, button text and icon; Show then builds the AlertDialog,
    /// preferring a Drawable icon over a resource id and adding no button without text.
    /// </summary>
    public abstract class DialogBuilder : JavaObject
    {
        readonly Context context;
        string title, message, buttonText;
        Drawable icon;
        int iconId;

        protected DialogBuilder (Context context) { this.context = context; }

        public DialogBuilder withTitle (string title) { this.title = title; return this; }

        public DialogBuilder withTitle (int resId) => withTitle (context.Resources.GetString (resId));

        public DialogBuilder withMessage (string message) { this.message = message; return this; }

        public DialogBuilder withMessage (int resId) => withMessage (context.Resources.GetString (resId));

        public DialogBuilder withButtonText (string buttonText) { this.buttonText = buttonText; return this; }

        public DialogBuilder withButtonText (int resId) => withButtonText (context.Resources.GetString (resId));

        public DialogBuilder withIcon (object icon) { this.icon = (Drawable) JavaHeap.PeerOf (icon); return this; }

        public DialogBuilder withIcon (int resId) { iconId = resId; return this; }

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
