/*
 * The standard text cell: one line of text in a TextView that fills the padded area, left-aligned
 * and vertically centred, with a trailing ellipsis and the default font. It supports the
 * placeholder bar, which the base class positions over the same area. NumericCell and DateTimeCell
 * build on this type.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;

using Infragistics.Portable;
using Infragistics.Controls.Grid;
using Android.Views;
using Infragistics.Portable.Graphics.Media;
using Android.Text;

namespace Infragistics.Controls.Grids
{
    internal class TextCell : GridCellBase
    {
        private TextView _textView;

        public TextCell(Context context) : base(context)
        {
            _textView = new TextView(context);
            _textView.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
            _textView.SetSingleLine(false);
            // Caps the text at one visible line; longer text is cut with an ellipsis at the end.
            _textView.SetMaxLines(1);
            _textView.Ellipsize = TextUtils.TruncateAt.End;
            var fontInfo = FontUtil.GetDefaultFont();
            // Refreshes the default font's typeface before it is applied.
            AndroidAPIConverter.RefreshTypeface(fontInfo);
            _textView.SetTypeface(AndroidAPIConverter.GetTypeface(fontInfo), AndroidAPIConverter.GetFontStyle(fontInfo));

            AddView(_textView);            
        }

        public TextView TextView
        {
            get
            {
                return _textView;
            }
        }

        /// <summary>
        /// Example: a 100 px tall cell with 4 px top and bottom padding gives the TextView 92 px of
        /// height, starting at top 4.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            int width = MeasureSpec.GetSize(widthMeasureSpec) - (PaddingRight + PaddingLeft);
            int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

            int top = PaddingTop;
            int left = PaddingLeft;

            MeasureView(_textView, left, top, width, height);

            MeasurePlaceholder(left, top, width, height);
           
        }

        internal override bool IsPlaceholderSupported
        {
            get
            {
                return true;
            }
        }

    }
}
