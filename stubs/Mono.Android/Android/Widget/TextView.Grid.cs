// Stand-in for Android.Widget.TextView (Android host API): gravity, typeface, text size, line and ellipsize settings, and a text-based measure, as the data grid uses them.
using System;
using Android.Views;

namespace Android.Widget
{
    public partial class TextView
    {
        Android.Graphics.Paint paint;
        int maxLines = int.MaxValue;

        public virtual GravityFlags Gravity { get; set; } = GravityFlags.Top | GravityFlags.Start;

        public Android.Graphics.Typeface Typeface { get; private set; }

        public virtual void SetTypeface(Android.Graphics.Typeface tf, Android.Graphics.TypefaceStyle style)
        {
            Typeface = Android.Graphics.Typeface.Create(tf, style);
            Paint.Typeface = Typeface;
            RequestLayout();
        }

        public virtual void SetTypeface(Android.Graphics.Typeface tf)
        {
            Typeface = tf;
            Paint.Typeface = tf;
            RequestLayout();
        }

        /// <summary>The paint the text is measured with (its TextSize is the view's text size in pixels).</summary>
        public Android.Graphics.Paint Paint => paint ??= new Android.Graphics.Paint { TextSize = 14f * (Context?.Resources?.DisplayMetrics?.ScaledDensity ?? 1f) };

        /// <summary>The text size in pixels.</summary>
        public float TextSize => Paint.TextSize;

        public virtual void SetTextSize(Android.Util.ComplexUnitType unit, float size)
        {
            var metrics = Context?.Resources?.DisplayMetrics ?? new Android.Util.DisplayMetrics();
            Paint.TextSize = Android.Util.TypedValue.ApplyDimension(unit, size, metrics);
            RequestLayout();
        }

        public int MaxLines => maxLines;

        public virtual void SetMaxLines(int maxLines)
        {
            this.maxLines = maxLines;
            RequestLayout();
        }

        public bool IsSingleLine { get; private set; }

        public void SetSingleLine(bool singleLine)
        {
            IsSingleLine = singleLine;
            if (singleLine)
                maxLines = 1;
            RequestLayout();
        }

        public virtual Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }

        public int MinWidth { get; private set; }

        public virtual void SetMinWidth(int minPixels)
        {
            MinWidth = minPixels;
            RequestLayout();
        }

        protected override int SuggestedMinimumWidth => MinWidth;

        /// <summary>
        /// Measures the text with the paint: one line as wide as the text, wrapped to the given
        /// width when that is smaller (up to MaxLines lines), plus padding.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            float lineHeight = (float)Math.Ceiling(Paint.TextSize * 1.2f);
            int textWidth = (int)Math.Ceiling(Paint.MeasureText(Text));
            int wantWidth = Math.Max(MinWidth, textWidth + PaddingLeft + PaddingRight);
            int width = ResolveSize(wantWidth, widthMeasureSpec);
            int available = Math.Max(1, width - PaddingLeft - PaddingRight);
            int lines = textWidth <= available ? 1 : (int)Math.Ceiling(textWidth / (double)available);
            lines = Math.Max(1, Math.Min(lines, maxLines));
            int wantHeight = (int)(lines * lineHeight) + PaddingTop + PaddingBottom;
            SetMeasuredDimension(width, ResolveSize(wantHeight, heightMeasureSpec));
        }
    }
}
