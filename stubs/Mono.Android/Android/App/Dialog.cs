// Stand-in for Android.App.Dialog (Android host API): a shown dialog is listed by the host until it is dismissed.
namespace Android.App
{
    public partial class Dialog : Java.Lang.Object
    {
        public Dialog(Android.Content.Context context) { Context = context; }

        public Android.Content.Context Context { get; }

        public bool IsShowing { get; private set; }

        public virtual void Show()
        {
            IsShowing = true;
            AndroidHost.DialogShown(this);
        }

        public virtual void Dismiss()
        {
            if (!IsShowing) return;
            IsShowing = false;
            AndroidHost.DialogDismissed(this);
        }

        public virtual void Cancel() => Dismiss();

        /// <summary>The host's view of this dialog: title, message and button labels.</summary>
        internal virtual string Describe() => GetType().Name;

        /// <summary>Presses the dialog's button (Android.Content.DialogButtonType value); false if it has none.</summary>
        internal virtual bool Press(int which) => false;
    }
}
