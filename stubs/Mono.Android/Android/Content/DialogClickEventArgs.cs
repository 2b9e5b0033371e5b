// Stand-in for Android.Content.DialogClickEventArgs (Android host API): the button a dialog click came from.
using System;

namespace Android.Content
{
    public partial class DialogClickEventArgs : EventArgs
    {
        public DialogClickEventArgs(int which) { Which = which; }

        public int Which { get; }
    }
}
