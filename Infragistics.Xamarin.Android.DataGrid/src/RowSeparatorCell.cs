/*
 * A cell with no child views and no placeholder support. It shows only whatever the base view
 * draws.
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
    internal class RowSeparatorCell : GridCellBase
    {
        public RowSeparatorCell(Context context)
            : base(context)
        {
        }
    }
}
