/*
 * Defines the cell definition for the vertical bar drawn while a column is being resized. It
 * builds a VerticalSeparatorCellModel under the "columnResizingSeparator" style key and carries a
 * width setting. UpdateBackgroundColor resolves the effective background in order: the
 * definition's own Background, then the grid's ColumnResizingSeparatorBackground, then the style
 * repository's row separator default. OnGridChanged moves the PropertyChanged subscription to the
 * new grid and re-resolves the background, so later grid-level background changes flow back in.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
    internal class ColumnResizingSeparator : DefinitionBase
    {
        public ColumnResizingSeparator()
        {
        }
        #region Protected Methods

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "columnResizingSeparator";
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new VerticalSeparatorCellModel();
        }

        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.RowSeparatorBackgroundColor;
        }
        #endregion 

        #region Public Properties

        internal const string SeparatorWidthPropertyName = "SeparatorWidth";

        /// <summary>
        /// The change notification fires only when the new width differs from the old one, so
        /// assigning the same width raises nothing.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(5)]
        public int SeparatorWidth
        {
            get
            {
                return this._separatorWidth;
            }
            set
            {
                int oldValue = this._separatorWidth;
                this._separatorWidth = value;
                if (this._separatorWidth != oldValue)
                {
                    this.OnPropertyChanged(ColumnResizingSeparator.SeparatorWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._separatorWidth);
                }
            }
        }
        #endregion
        /// <summary>
        /// The default width is 5 passed through DeviceUtils.ToPixelUnits and truncated to int,
        /// while the widget default attribute records the unconverted 5.
        /// </summary>
        private int _separatorWidth = (int)DeviceUtils.ToPixelUnits(5);

        /// <summary>
        /// Unsubscribing from the old grid before subscribing to the new one keeps a detached
        /// separator from reacting to a grid it no longer belongs to. The background is then
        /// re-resolved because the grid-level fallback may have changed or, with a null new grid,
        /// gone away.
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
        }

        protected override void UpdateBackgroundColor()
        {
            if (this.Background == null)
            {
                if (this.Grid != null && this.Grid.ColumnResizingSeparatorBackground != null)
                {
                    this.ActualBackground = this.Grid.ColumnResizingSeparatorBackground;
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
        private void Grid_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only the grid's resizing separator background matters here; every other grid
            // property change is ignored.
            if (e.PropertyName == "ColumnResizingSeparatorBackground")
            {
                this.UpdateBackgroundColor();
            }
        }
    }
}
