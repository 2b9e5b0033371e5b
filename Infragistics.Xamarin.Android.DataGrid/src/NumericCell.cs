/*
 * Numeric cell: a TextCell whose text is right-aligned and vertically centred, so numbers in a
 * column line up on their right edge.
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
    internal class NumericCell : TextCell
    {
        public NumericCell(Context context) : base(context)
        {
            TextView.Gravity = GravityFlags.Right | GravityFlags.CenterVertical;
        }
    }
}
