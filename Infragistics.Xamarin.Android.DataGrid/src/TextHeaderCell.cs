/*
 * A column header cell that shows one line of text in a TextView sized to the padded area. Unlike
 * TextCell, it applies no default font and has no placeholder. It reports IsHeaderCell as true, so
 * GridCellBase tracks touches and reports clicks on it even when the action manager does not ask
 * for cell clicks.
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
    internal class TextHeaderCell : GridCellBase
    {
        private TextView _textView;

        public TextHeaderCell(Context context) : base(context)
        {
            _textView = new TextView(context);
            _textView.Gravity = GravityFlags.Left | GravityFlags.CenterVertical;
            _textView.SetSingleLine(false);
            _textView.SetMaxLines(1);
            _textView.Ellipsize = TextUtils.TruncateAt.End;

            AddView(_textView);            
        }

        public TextView TextView
        {
            get
            {
                return _textView;
            }
        }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            int width = MeasureSpec.GetSize(widthMeasureSpec) - (PaddingRight + PaddingLeft);
            int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

            int top = PaddingTop;
            int left = PaddingLeft;

            // AtMost specs let the TextView choose its own size, up to the content area, before
            // MeasureView places it.
            _textView.Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.AtMost), MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.AtMost));
   
            MeasureView(_textView, left, top, width, height);
        }

        

        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            base.OnLayout(changed, l, t, r, b);
        }

        internal override bool IsHeaderCell
        {
            get
            {
                return true;
            }
        }
    }
}
