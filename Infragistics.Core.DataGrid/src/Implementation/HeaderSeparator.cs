/*
 * Defines the thin vertical separator between header cells, built as a VerticalSeparatorCellModel
 * under the "headerSeparator" style key. Its background resolves from its own Background, then the
 * grid's HeaderSeparatorBackground, then the row separator default, and it follows grid background
 * changes through PropertyChanged. When attached to a grid it also gets a fully transparent border
 * whose left and right widths come from the grid. Its cells ask for leave actions.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
    internal class HeaderSeparator : DefinitionBase
    {
        public HeaderSeparator()
        {
        }

        #region Protected Methods

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "headerSeparator";
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new VerticalSeparatorCellModel();
        }

        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.RowSeparatorBackgroundColor;
        }

        /// <summary>
        /// One unit passed through DeviceUtils.ToPixelUnits and truncated to int.
        /// </summary>
        protected int GetDefaultSeparatorWidth()
        {
            return (int)DeviceUtils.ToPixelUnits(1);
        }
        #endregion


        /// <summary>
        /// The old grid's handler is removed before the new one is added. Both the background and
        /// the border are then recomputed against the new grid.
        /// </summary>
        protected override void OnGridChanged(Grid oldValue, Grid newValue)
        {
            var oldGrid = oldValue;
            var newGrid = newValue;

            if (oldGrid != null)
            {
                oldGrid.PropertyChanged -= this.Grid_PropertyChanged;
            }

            if (newGrid != null)
            {
                newGrid.PropertyChanged += this.Grid_PropertyChanged;
            }

            this.UpdateBackgroundColor();
            this.UpdateHitTestBorder();
        }

        private void Grid_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HeaderSeparatorBackground")
            {
                this.UpdateBackgroundColor();
            }
        }

        protected override void UpdateBackgroundColor()
        {
            if (this.Background == null)
            {
                if (this.Grid != null && this.Grid.HeaderSeparatorBackground != null)
                {
                    this.ActualBackground = this.Grid.HeaderSeparatorBackground;
                }
                else
                {
                    this.ActualBackground = this.GetDefaultBackgroundColor();
                }
            }
            else
            {
                this.ActualBackground = this.Background;
            }
        }

        /// <summary>
        /// The border brush has zero alpha, so it is invisible. Its left and right widths come from
        /// the grid's CalculateHeaderSeparatorBorderWidth applied to HeaderSeparatorWidth. With no
        /// grid, the existing border brush and widths are left as they were.
        /// </summary>
        private void UpdateHitTestBorder()
        {
            if (this.Grid != null)
            {
                this.ActualBorder = new Brush { Color = Color.FromArgb(0, 0, 0, 0) };
                var borderWidth = this.Grid.CalculateHeaderSeparatorBorderWidth(this.Grid.HeaderSeparatorWidth);
                this.BorderLeftWidth = borderWidth;
                this.BorderRightWidth = borderWidth;
            }
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
            // After base attachment, the cell's action manager is flagged so that leave actions
            // are wanted for this separator.
            cellModel.ActionManager.IsLeaveActionDesired = true;
        }
    }
}
