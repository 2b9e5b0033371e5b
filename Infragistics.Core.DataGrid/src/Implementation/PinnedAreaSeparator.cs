/*
 * Defines the vertical separator cell drawn at the edge of the pinned column area. It creates a
 * separator model that is excluded from hit testing and styles every such cell under one fixed
 * key. Whenever the grid changes, the PropertyChanged subscription moves from the old grid to the
 * new one and the background is resolved again.
 */
using System.ComponentModel;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
    internal class PinnedAreaSeparator : DefinitionBase
    {
        #region Public Members

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "pinnedAreaSeparator";
        }

        protected override CellModel CreateModelOverride(CellPath path)
        {
            // The model is marked not hit-test visible, so the separator itself takes no part in
            // hit testing.
            return new VerticalSeparatorCellModel() { IsHitTestVisible = false };
        }

        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.DefaultPinnedAreaSeparatorBackground;
        }

        protected override void OnGridChanged(Grid oldValue, Grid newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= Grid_PropertyChanged;
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += Grid_PropertyChanged;
            }

            this.UpdateBackgroundColor();
        }

        /// <summary>
        /// Only two layers apply here: the separator's own Background, then the repository default.
        /// No grid-level brush is consulted, unlike the row separator or section header.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            // the background property itself takes first preference
            if (this.Background == null)
            {
                this.ActualBackground = GetDefaultBackgroundColor();
            }
            else
            {
                this.ActualBackground = this.Background;
            }
        }

        private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
        }

        #endregion
    }
}
