/*
 * A TextCell subtype that adds nothing of its own, so date and time values are laid out exactly
 * like plain text.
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
    internal class DateTimeCell : TextCell
    {
        public DateTimeCell(Context context) : base(context)
        {
        }

    }
}
