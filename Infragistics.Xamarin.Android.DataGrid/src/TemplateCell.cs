/*
 * Hosts templated content inside a TemplateCellContainer that fills the padded cell area. It
 * supports the placeholder bar, which is positioned in that same area after the container is
 * measured.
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
    internal class TemplateCell : GridCellBase
    {
        

        /// <summary>
        /// Created in the constructor and never replaced; the View property exposes it so content
        /// views can be added to it.
        /// </summary>
        private TemplateCellContainer _container;

        public TemplateCell(Context context)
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
