using System.ComponentModel;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Cell definition for separators drawn between rows, including the header row.
    /// </summary>
    [XamWidget]
    [WpfWidget]
    internal class RowSeparator : DefinitionBase
    {
        #region Public Members

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            // Header separators use their own style key so they can be styled apart from body
            // rows.
            if (path.IsHeaderCell)
            {
                return "headerRowSeparator";
            }
            return "rowSeparator";
        }

        /// <summary>
        /// Only the background is refreshed on grid change; pinned and sticky backgrounds wait for
        /// a grid property change.
        /// </summary>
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
        /// Precedence is the definition's own brush, then the grid's row separator brush, then the
        /// default.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            // the background property itself takes first preference
            if (this.Background == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.RowSeparatorBackground != null)
                {
                    this.ActualBackground = Grid.RowSeparatorBackground;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualBackground = this.GetDefaultBackgroundColor();
            }
            else
            {
                this.ActualBackground = this.Background;
            }
        }

        /// <summary>
        /// Same precedence for pinned rows; the default falls back to the normal separator
        /// background.
        /// </summary>
        protected override void UpdatePinnedRowBackground()
        {
            // the pinned row background property itself takes first preference
            if (this.PinnedRowBackground == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.RowSeparatorPinnedRowBackground != null)
                {
                    this.ActualPinnedRowBackground = Grid.RowSeparatorPinnedRowBackground;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualPinnedRowBackground = this.GetDefaultPinnedRowBackgroundColor();
            }
            else
            {
                this.ActualPinnedRowBackground = this.PinnedRowBackground;
            }
        }

        /// <summary>
        /// Same precedence for sticky rows, with its own repository default.
        /// </summary>
        protected override void UpdateStickyRowBackground()
        {
            // the sticky row background property itself takes first preference
            if (this.StickyRowBackground == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.RowSeparatorStickyRowBackground != null)
                {
                    this.ActualStickyRowBackground = Grid.RowSeparatorStickyRowBackground;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualStickyRowBackground = this.GetDefaultStickyRowBackgroundColor();
            }
            else
            {
                this.ActualStickyRowBackground = this.StickyRowBackground;
            }
        }

        /// <summary>
        /// Same precedence for the last sticky row, with its own repository default.
        /// </summary>
        protected override void UpdateLastStickyRowBackground()
        {
            // the last sticky row background property itself takes first preference
            if (this.LastStickyRowBackground == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.RowSeparatorLastStickyRowBackground != null)
                {
                    this.ActualLastStickyRowBackground = Grid.RowSeparatorLastStickyRowBackground;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualLastStickyRowBackground = this.GetDefaultLastStickyRowBackgroundColor();
            }
            else
            {
                this.ActualLastStickyRowBackground = this.LastStickyRowBackground;
            }
        }

        private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "RowSeparatorBackground":
                    this.UpdateBackgroundColor();
                    break;

                case "RowSeparatorLastStickyRowBackground":
                    this.UpdateLastStickyRowBackground();
                    break;

                case "RowSeparatorPinnedRowBackground":
                    this.UpdatePinnedRowBackground();
                    break;

                case "RowSeparatorStickyRowBackground":
                    this.UpdateStickyRowBackground();
                    break;
            }
        }

        #endregion // Public Members

        #region Protected Members

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new RowSeparatorModel();
        }

        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.RowSeparatorBackgroundColor;
        }

        protected override Brush GetDefaultStickyRowBackgroundColor()
        {
            return GridStyleRepository.DefaultStickyRowSeparatorBackground;
        }

        protected override Brush GetDefaultLastStickyRowBackgroundColor()
        {
            return GridStyleRepository.DefaultLastStickyRowSeparatorBackground;
        }

        protected override Brush GetDefaultPinnedRowBackgroundColor()
        {
            // Pinned rows share the normal separator colour unless a pinned brush is set.
            return this.GetDefaultBackgroundColor();
        }

        /// <summary>
        /// Pinned separators are fully opaque by default.
        /// </summary>
        protected override double GetDefaultPinnedRowOpacity()
        {
            return 1;
        }

        #endregion // Protected Members
    }
}
