/*
 * A section header cell that hosts templated content in a TemplateCellContainer filling the padded
 * area. It supports the base placeholder bar, which is positioned over the same area after the
 * container is measured.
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
    internal class TemplateSectionHeaderCell : GridCellBase
    {
        private TemplateCellContainer _container;

        public TemplateSectionHeaderCell(Context context)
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
        /// The container gets the full padded area. MeasurePlaceholder runs afterwards and does
        /// nothing until the bar has been created.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);

            int width = MeasureSpec.GetSize(widthMeasureSpec) - (PaddingRight + PaddingLeft);
            int height = MeasureSpec.GetSize(heightMeasureSpec) - (PaddingTop + PaddingBottom);

            int top = PaddingTop;
            int left = PaddingLeft;

            MeasureView(_container, left, top, width, height);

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
