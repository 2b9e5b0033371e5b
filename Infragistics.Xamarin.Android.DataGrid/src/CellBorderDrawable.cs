using Android.Graphics;
using Android.Graphics.Drawables;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Background of a cell that has a border: fills its bounds with the background colour and
    /// draws each side with its own width in the border colour.
    /// </summary>
    internal class CellBorderDrawable : Drawable
    {
        private readonly Paint _paint = new Paint();

        public Android.Graphics.Color BackgroundColor { get; set; }

        public Android.Graphics.Color BorderColor { get; set; }

        public int BorderLeftWidth { get; set; }

        public int BorderTopWidth { get; set; }

        public int BorderRightWidth { get; set; }

        public int BorderBottomWidth { get; set; }

        public override void Draw(Canvas canvas)
        {
            Rect b = Bounds;
            _paint.Color = BackgroundColor;
            canvas.DrawRect(b.Left, b.Top, b.Right, b.Bottom, _paint);

            _paint.Color = BorderColor;
            if (BorderLeftWidth > 0)
                canvas.DrawRect(b.Left, b.Top, b.Left + BorderLeftWidth, b.Bottom, _paint);
            if (BorderTopWidth > 0)
                canvas.DrawRect(b.Left, b.Top, b.Right, b.Top + BorderTopWidth, _paint);
            if (BorderRightWidth > 0)
                canvas.DrawRect(b.Right - BorderRightWidth, b.Top, b.Right, b.Bottom, _paint);
            if (BorderBottomWidth > 0)
                canvas.DrawRect(b.Left, b.Bottom - BorderBottomWidth, b.Right, b.Bottom, _paint);
        }
    }
}
