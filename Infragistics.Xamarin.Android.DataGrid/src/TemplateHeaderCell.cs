/*
 * A header cell that hosts templated content in a TemplateCellContainer filling the padded area.
 * It reports IsHeaderCell as true, so GridCellBase tracks its touches even when no action manager
 * wants clicks. It has no placeholder support.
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
    internal class TemplateHeaderCell : GridCellBase
    {
        private TemplateCellContainer _container;

        public TemplateHeaderCell(Context context)
            : base(context)
        {
            _container = new TemplateCellContainer(context);
            AddView(_container);
        }

        public TemplateCellContainer View
        {
            get
            {
                return _container;
            }
        }



        /// <summary>
        /// Content area is the spec size minus padding; no placeholder is positioned because this
        /// type does not support one.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            int width = MeasureSpec.GetSize(widthMeasureSpec) - (PaddingRight + PaddingLeft);
            int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

            int top = PaddingTop;
            int left = PaddingLeft;

            MeasureView(_container, left, top, width, height);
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
