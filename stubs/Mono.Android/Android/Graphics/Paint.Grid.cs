// Stand-in for Android.Graphics.Paint (Android host API): colour, alpha and text size, and a text width measure, as the data grid uses them.
namespace Android.Graphics
{
    public partial class Paint
    {
        Color color = Color.Black;

        public Color Color
        {
            get => color;
            set => color = value;
        }

        /// <summary>The alpha of the colour (0-255).</summary>
        public int Alpha
        {
            get => color.A;
            set => color = new Color(color.R, color.G, color.B, (byte)System.Math.Max(0, System.Math.Min(255, value)));
        }

        public float TextSize { get; set; } = 12f;

        public Typeface Typeface { get; set; }

        /// <summary>The width of the text at this paint's size (an average glyph is 0.55 em wide here).</summary>
        public float MeasureText(string text) => string.IsNullOrEmpty(text) ? 0f : text.Length * TextSize * 0.55f;
    }
}
