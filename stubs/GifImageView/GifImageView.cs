// Stand-in for Felipecsl.GifImageViewLibrary.GifImageView (Android GIF view): keeps its bytes and whether it animates.
using Android.Content;

namespace Felipecsl.GifImageViewLibrary
{
    public class GifImageView : Android.Widget.ImageView
    {
        public GifImageView(Context context) : base(context) { }

        public byte[] Bytes { get; private set; }

        public bool IsAnimating { get; private set; }

        public void SetBytes(byte[] bytes) { Bytes = bytes; }

        public void StartAnimation() { IsAnimating = Bytes != null; }

        public void StopAnimation() { IsAnimating = false; }
    }
}
