/*
 * A view group that lays every child out over the same padded area, so all children share the full
 * size and overlap. It also carries an arbitrary object in XFSpecificContent for whatever code
 * builds the content.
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
    internal class TemplateCellContainer : SimpleViewGroup
    {
        public TemplateCellContainer(Context context)
            : base(context)
        {
        }

        internal object XFSpecificContent { get; set; }

        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);


            int width = MeasureSpec.GetSize(widthMeasureSpec) - (PaddingRight + PaddingLeft);
            int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

            int top = PaddingTop;
            int left = PaddingLeft;

            // Every child gets identical bounds; no child is given space relative to another.
            for (int i = 0; i < ChildCount; i++)
            {
                MeasureView(this.GetChildAt(i), left, top, width, height);
            }

            
        }
    }
}
