// Stand-in for Android.Graphics.Bitmap (Android host API): a decoded image's size and bytes; nothing is drawn.
namespace Android.Graphics
{
    public sealed partial class Bitmap : Java.Lang.Object
    {
        internal Bitmap(int width, int height, byte[] data)
        {
            Width = width;
            Height = height;
            Data = data;
        }

        public int Width { get; }

        public int Height { get; }

        internal byte[] Data { get; private set; }

        public bool IsRecycled { get; private set; }

        /// <summary>Frees the pixels; the bitmap can no longer be used.</summary>
        public void Recycle()
        {
            IsRecycled = true;
            Data = null;
        }
    }
}
