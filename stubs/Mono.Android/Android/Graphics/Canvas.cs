// Stand-in for Android.Graphics.Canvas (Android host API): a drawing surface; this host renders nothing on it.
namespace Android.Graphics
{
    public partial class Canvas : Java.Lang.Object
    {
        public Canvas() { }

        public virtual int Width { get; internal set; }

        public virtual int Height { get; internal set; }
    }
}
