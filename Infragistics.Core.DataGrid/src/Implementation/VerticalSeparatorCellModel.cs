/*
 * Models the vertical separator drawn between two cells of a row. It adds one setting to
 * CellModel, IsHitTestVisible, which starts true and raises OnPropertyChanged with its name and id
 * only when its value actually changes.
 */
using Infragistics.Core;
using Infragistics.Portable.Runtime;
using Infragistics.Core.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents a separator line drawn between two cells in a row.   
    /// </summary>
    [XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="VerticalSeparatorCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="VerticalSeparatorCellInfo")]
	[WpfWidget(Exclude=false, Name="VerticalSeparatorCellInfo")]
    internal class VerticalSeparatorCellModel : CellModel
    {
        #region Members

        internal static readonly int IsHitTestVisiblePropertyId = CellModel.GetCellModelPropertyId(IsHitTestVisiblePropertyName);
        /// <summary>
        /// This name constant is internal, where the other cell models make theirs public. No
        /// GetPropertyValue or SetPropertyValue override here maps it, so access to this property
        /// by name is left to the base class.
        /// </summary>
        internal const string IsHitTestVisiblePropertyName = "IsHitTestVisible";
        private bool _isHitTestVisible = true;

        #endregion //Members

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="VerticalSeparatorCellModel"/> class.
        /// </summary>
        public VerticalSeparatorCellModel()
            : base()
        {
        }
        #endregion //Constructor

        #region Properties

        #region IsHitTestVisible

		/// <summary>
		/// Determines if the cell is included in hit testing.
		/// </summary>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
        public bool IsHitTestVisible
        {
            get { return _isHitTestVisible; }
            set
            {
                bool prev = _isHitTestVisible;
                // The field is updated before the notification, so handlers read the new value.
                _isHitTestVisible = value;

                if (prev != _isHitTestVisible)
                {
					this.OnPropertyChanged(VerticalSeparatorCellModel.IsHitTestVisiblePropertyName, VerticalSeparatorCellModel.IsHitTestVisiblePropertyId, prev, _isHitTestVisible);
                }
            }
        }
        #endregion //IsHitTestVisible

        #endregion //Properties
    }
}
