// Stand-in for Android.Views.Window (Android host API): an activity's window keeps its flags.
namespace Android.Views
{
    public partial class Window : Java.Lang.Object
    {
        internal Window() { }

        public WindowManagerFlags Flags { get; private set; }

        public void AddFlags(WindowManagerFlags flags) { Flags |= flags; }

        public void ClearFlags(WindowManagerFlags flags) { Flags &= ~flags; }
    }
}
