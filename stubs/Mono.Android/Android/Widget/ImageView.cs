// Stand-in for Android.Widget.ImageView (Android host API): keeps the drawable resource it shows and measures to that image's size.
using System.Collections.Generic;

namespace Android.Widget
{
    public partial class ImageView : Android.Views.View
    {
        static readonly Dictionary<int, (int Width, int Height)> imageSizes = new Dictionary<int, (int, int)>();

        public ImageView(Android.Content.Context context) : base(context) { }

        public ImageView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>The drawable resource shown, 0 when none.</summary>
        public int ImageResource { get; private set; }

        /// <summary>
        /// A bitmap drawable set earlier is kept and still wins in OnMeasure, while Android's
        /// setImageResource replaces the drawable.
        /// </summary>
        public virtual void SetImageResource(int resId)
        {
            ImageResource = resId;
            RequestLayout();
        }

        /// <summary>Wraps the image's own size (PNG or GIF header of the drawable resource; a bitmap's size), 0 x 0 without one.</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            // Sizes are the file's raw pixels with no density scaling, unlike Android's decoded
            // resource drawables.
            var (w, h) = Drawable is Android.Graphics.Drawables.BitmapDrawable bitmap && bitmap.Bitmap != null
                ? (bitmap.Bitmap.Width, bitmap.Bitmap.Height)
                : ImageResource != 0 ? ImageSize(ImageResource) : (0, 0);
            SetMeasuredDimension(ResolveSize(w + PaddingLeft + PaddingRight, widthMeasureSpec), ResolveSize(h + PaddingTop + PaddingBottom, heightMeasureSpec));
        }

        (int, int) ImageSize(int resId)
        {
            lock (imageSizes)
                if (imageSizes.TryGetValue(resId, out var known)) return known;
            (int, int) size = (0, 0);
            try
            {
                using var stream = Context.Resources.OpenRawResource(resId);
                var header = new byte[24];
                int n = stream.Read(header, 0, header.Length);
                if (n >= 24 && header[0] == 0x89 && header[1] == (byte)'P' && header[2] == (byte)'N' && header[3] == (byte)'G')
                    size = ((header[16] << 24) | (header[17] << 16) | (header[18] << 8) | header[19], (header[20] << 24) | (header[21] << 16) | (header[22] << 8) | header[23]);
                else if (n >= 10 && header[0] == (byte)'G' && header[1] == (byte)'I' && header[2] == (byte)'F')
                    size = (header[6] | (header[7] << 8), header[8] | (header[9] << 8));
            }
            catch (Android.Content.Res.Resources.NotFoundException) { }
            lock (imageSizes) imageSizes[resId] = size;
            return size;
        }
    }
}
