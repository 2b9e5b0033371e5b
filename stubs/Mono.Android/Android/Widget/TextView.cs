// Stand-in for Android.Widget.TextView (Android host API): keeps its text, hint and colour; raises the editor actions the host sends.
using System;

namespace Android.Widget
{
    public partial class TextView : Android.Views.View
    {
        string text = "";

        public TextView(Android.Content.Context context) : base(context) { }

        public TextView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public virtual string Text { get => text; set => text = value ?? ""; }

        public virtual string Hint { get; set; }

        /// <summary>The colour set by SetTextColor, null while the theme's colour is used.</summary>
        public Android.Graphics.Color? TextColor { get; private set; }

        public virtual void SetTextColor(Android.Graphics.Color color) { TextColor = color; }

        public event EventHandler<EditorActionEventArgs> EditorAction;

        /// <summary>Raises EditorAction, as the keyboard's action key does.</summary>
        public virtual void OnEditorAction(Android.Views.InputMethods.ImeAction actionCode)
        {
            EditorAction?.Invoke(this, new EditorActionEventArgs(true, actionCode, null));
        }

        public partial class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, Android.Views.InputMethods.ImeAction actionId, Android.Views.KeyEvent e)
            {
                Handled = handled;
                ActionId = actionId;
                Event = e;
            }

            public bool Handled { get; set; }

            public Android.Views.InputMethods.ImeAction ActionId { get; }

            public Android.Views.KeyEvent Event { get; }
        }
    }
}
