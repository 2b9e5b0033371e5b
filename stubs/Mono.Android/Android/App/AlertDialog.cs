// Stand-in for Android.App.AlertDialog (Android host API): a dialog that keeps its title, message, icon and buttons; the host or a test presses a button.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Content;
using Android.Graphics.Drawables;

namespace Android.App
{
    public partial class AlertDialog : Dialog
    {
        static readonly List<AlertDialog> shown = new List<AlertDialog> ();
        readonly SortedDictionary<int, (string Text, EventHandler<DialogClickEventArgs> Handler)> buttons = new SortedDictionary<int, (string, EventHandler<DialogClickEventArgs>)> ();

        protected AlertDialog (Context context) : base (context) { }

        /// <summary>Every alert dialog shown so far, oldest first (the host's record; read by the launcher and tests).</summary>
        public static IReadOnlyList<AlertDialog> Shown {
            get { lock (shown) return shown.ToArray (); }
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public Drawable Icon { get; private set; }

        public int IconId { get; private set; }

        /// <summary>The label of a button (a DialogButtonType value), or null if the dialog has none there.</summary>
        public string GetButtonText (int whichButton) => buttons.TryGetValue (whichButton, out var b) ? b.Text : null;

        public void SetTitle (string title) { Title = title; }

        public void SetMessage (string message) { Message = message; }

        public void SetIcon (Drawable icon) { Icon = icon; }

        public void SetIcon (int resId) { IconId = resId; }

        public void SetButton (int whichButton, string text, EventHandler<DialogClickEventArgs> handler)
        {
            buttons [whichButton] = (text, handler);
        }

        public override void Show ()
        {
            base.Show ();
            lock (shown)
                shown.Add (this);
        }

        /// <summary>
        /// Presses a button as a user would: raises the handler the code attached, then the dialog
        /// closes. False if the dialog has no such button.
        /// </summary>
        public bool Click (int whichButton)
        {
            if (!buttons.TryGetValue (whichButton, out var b))
                return false;
            b.Handler?.Invoke (this, new DialogClickEventArgs (whichButton));
            Dismiss ();
            return true;
        }

        internal override bool Press (int which) => Click (which);

        internal override string Describe ()
            => $"AlertDialog title=\"{Title}\" message=\"{Message}\" buttons=[{string.Join (", ", buttons.Select (b => $"{(DialogButtonType) b.Key}:\"{b.Value.Text}\""))}]";

        public partial class Builder : Java.Lang.Object
        {
            readonly AlertDialog dialog;

            public Builder (Context context) { dialog = new AlertDialog (context); }

            public Context Context => dialog.Context;

            public Builder SetTitle (string title) { dialog.SetTitle (title); return this; }

            public Builder SetMessage (string message) { dialog.SetMessage (message); return this; }

            public Builder SetIcon (Drawable icon) { dialog.SetIcon (icon); return this; }

            public Builder SetIcon (int iconId) { dialog.SetIcon (iconId); return this; }

            public Builder SetPositiveButton (string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton ((int) DialogButtonType.Positive, text, handler);
                return this;
            }

            public Builder SetNegativeButton (string text, EventHandler<DialogClickEventArgs> handler)
            {
                dialog.SetButton ((int) DialogButtonType.Negative, text, handler);
                return this;
            }

            public AlertDialog Create () => dialog;

            public AlertDialog Show ()
            {
                dialog.Show ();
                return dialog;
            }
        }
    }
}
