// Stand-in for Android.Graphics.RectF (Android host API): a rectangle of float edges.
namespace Android.Graphics
{
    public partial class RectF : Java.Lang.Object
    {
        /// <summary>
        /// Equals is by reference in this stub, unlike Android's RectF, which compares the four
        /// edges.
        /// </summary>
        public RectF() { }

        public RectF(float left, float top, float right, float bottom)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
        }

        public float Left { get; set; }
        public float Top { get; set; }
        public float Right { get; set; }
        public float Bottom { get; set; }

        public float Width() => Right - Left;

        public float Height() => Bottom - Top;

        public override string ToString() => "RectF(" + Left + ", " + Top + ", " + Right + ", " + Bottom + ")";
    }
}
