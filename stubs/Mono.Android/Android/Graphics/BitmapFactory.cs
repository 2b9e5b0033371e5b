// Stand-in for Android.Graphics.BitmapFactory (Android host API): decodes PNG, GIF, JPEG and BMP images to their size; anything else gives null, as on Android.
using System;
using System.IO;

namespace Android.Graphics
{
    public partial class BitmapFactory : Java.Lang.Object
    {
        public partial class Options : Java.Lang.Object
        {
            public bool InJustDecodeBounds { get; set; }
            public int InSampleSize { get; set; }
            public int OutWidth { get; set; }
            public int OutHeight { get; set; }
        }

        public static Bitmap DecodeStream(Stream stream) => DecodeStream(stream, (Options)null);

        static Bitmap DecodeStream(Stream stream, Options opts)
        {
            if (stream == null)
                return null;
            var ms = new MemoryStream();
            stream.CopyTo(ms);
            return Decode(ms.ToArray(), opts);
        }

        public static Bitmap DecodeByteArray(byte[] data, int offset, int length)
        {
            var copy = new byte[length];
            Array.Copy(data, offset, copy, 0, length);
            return Decode(copy, null);
        }

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id) => DecodeResource(res, id, null);

        public static Bitmap DecodeResource(Android.Content.Res.Resources res, int id, Options opts)
        {
            try
            {
                using (var s = res.OpenRawResource(id))
                    return DecodeStream(s, opts);
            }
            catch (Exception e) when (e is IOException || e is Android.Content.Res.Resources.NotFoundException)
            {
                return null;
            }
        }

        static Bitmap Decode(byte[] d, Options opts)
        {
            // Only PNG, GIF, BMP and JPEG headers are recognized; WebP, which Android decodes,
            // gives null here.
            if (!TryReadSize(d, out int w, out int h))
                return null;
            if (opts != null)
            {
                opts.OutWidth = w;
                opts.OutHeight = h;
                if (opts.InJustDecodeBounds)
                    return null;
            }
            // InSampleSize is ignored and the bitmap keeps the full width and height; Android
            // subsamples by it, so 2 halves each side.
            return new Bitmap(w, h, d);
        }

        static bool TryReadSize(byte[] d, out int w, out int h)
        {
            w = h = 0;
            if (d.Length >= 24 && d[0] == 0x89 && d[1] == (byte)'P' && d[2] == (byte)'N' && d[3] == (byte)'G')
            {
                w = (d[16] << 24) | (d[17] << 16) | (d[18] << 8) | d[19];
                h = (d[20] << 24) | (d[21] << 16) | (d[22] << 8) | d[23];
                return w > 0 && h > 0;
            }
            if (d.Length >= 10 && d[0] == (byte)'G' && d[1] == (byte)'I' && d[2] == (byte)'F')
            {
                w = d[6] | (d[7] << 8);
                h = d[8] | (d[9] << 8);
                return w > 0 && h > 0;
            }
            if (d.Length >= 26 && d[0] == (byte)'B' && d[1] == (byte)'M')
            {
                w = BitConverter.ToInt32(d, 18);
                h = Math.Abs(BitConverter.ToInt32(d, 22));
                return w > 0 && h > 0;
            }
            if (d.Length >= 4 && d[0] == 0xFF && d[1] == 0xD8)
            {
                int i = 2;
                while (i + 9 < d.Length)
                {
                    if (d[i] != 0xFF) { i++; continue; }
                    byte marker = d[i + 1];
                    int len = (d[i + 2] << 8) | d[i + 3];
                    if (marker >= 0xC0 && marker <= 0xCF && marker != 0xC4 && marker != 0xC8 && marker != 0xCC)
                    {
                        h = (d[i + 5] << 8) | d[i + 6];
                        w = (d[i + 7] << 8) | d[i + 8];
                        return w > 0 && h > 0;
                    }
                    i += 2 + len;
                }
            }
            return false;
        }
    }
}
