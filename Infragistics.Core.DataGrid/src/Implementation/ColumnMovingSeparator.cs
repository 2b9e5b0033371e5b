/*
 * Describes the separator cell shown while columns are being moved, built as a
 * VerticalSeparatorCellModel and styled under the key "columnMovingSeparator". It keeps
 * ActualBackground resolved from three sources in priority order: its own Background, then the
 * attached Grid's ColumnMovingSeparatorBackground, then the default brush from
 * GridStyleRepository. When the Grid changes, the handler moves from the old grid's
 * PropertyChanged to the new one and the color is resolved again, so later edits to the grid's
 * separator brush reach this separator.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using System.ComponentModel;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
	[WpfWidget]
    internal class ColumnMovingSeparator : DefinitionBase
    {
        #region Constants
        internal const string SeparatorWidthPropertyName = "SeparatorWidth";
        #endregion //Constants

        #region Member Variables

        /// <summary>
        /// The default is 2 converted through DeviceUtils.ToPixelUnits, while values assigned
        /// through the setter are stored exactly as given, with no conversion.
        /// </summary>
        private int _separatorWidth = (int)DeviceUtils.ToPixelUnits(2d);

        #endregion //Member Variables

        #region Overrides

        #region GetStyleKeyOverride
        /// <summary>
        /// Returns the style key for the generator to use when auto-generating a style for this cell
        /// </summary>
        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "columnMovingSeparator";
        } 
        #endregion //GetStyleKeyOverride

        #region CreateModelOverride

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new VerticalSeparatorCellModel();
        }


        /// <summary>
        /// The default color of the separator.
        /// </summary>
        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.DefaultColumnMoveSeparatorBackground;
        }

        #endregion // CreateModelOverride

        #endregion //Overrides

        #region Properties

        #region SeparatorWidth
        /// <summary>
        /// Gets/Sets the width of the separator used for indicating the location of a moving column.
        /// DIPS
        /// </summary>
        
        [TreatAsDP]
        [WidgetDefaultNumber(2)]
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

                // Notification fires only when the width actually differs, passing old and new
                // values with the IntValue animation type; assigning the current width is silent.
                if (this._separatorWidth != oldValue)
                    this.OnPropertyChanged(SeparatorWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._separatorWidth);
            }
        }
        #endregion //SeparatorWidth

        #endregion //Properties

        #region Methods

        /// <summary>
        /// Unhooking the old grid first stops a replaced grid from still changing this separator's
        /// color; the color is then recomputed because the fallback brush depends on which grid, if
        /// any, is attached.
        /// </summary>
        protected override void OnGridChanged(Grid oldValue, Grid newValue)
        {
            if (oldValue != null)
                oldValue.PropertyChanged -= Grid_PropertyChanged;

            if (newValue != null)
                newValue.PropertyChanged += Grid_PropertyChanged;
            this.UpdateBackgroundColor();
        }
        /// <summary>
        /// Resolution order example: with Background null and the grid's
        /// ColumnMovingSeparatorBackground null (or no grid at all), the result is
        /// GetDefaultBackgroundColor; any non-null Background wins regardless of the grid.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {            
            if (this.Background == null)
            { 
                if (this.Grid != null && this.Grid.ColumnMovingSeparatorBackground != null)
                {
                    this.ActualBackground = this.Grid.ColumnMovingSeparatorBackground;

                }
                else
                {
                    this.ActualBackground = GetDefaultBackgroundColor();
                }
            }
            else
            {
                this.ActualBackground = this.Background;
            }
        }
        #region Event Handlers

        private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            string propertyName = e.PropertyName;

            // Only the grid's separator brush property triggers a refresh; every other grid
            // property change passes through without effect.
            switch (propertyName)
            {
                case "ColumnMovingSeparatorBackground":
                    this.UpdateBackgroundColor();
                    break;
            }
        }

        #endregion //Event Handlers

        #endregion //Methods


    }
}
