/*
 * Holds what a summary cell shows: resolved summary text and a resolved summary value, both as
 * strings, plus a brush for the summary name. Each setter stores the value and calls
 * OnPropertyChanged with the property's name, id and old and new values only when they differ.
 * CreateModelExport copies the text and value into a SummaryCellModelExport, and
 * IsRowTypeCompatible limits the model to the two summary row types.
 */
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core;
using Infragistics.Core.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    [WpfWidget(Exclude=false, Name="SummaryCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="SummaryCellInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="SummaryCellInfo")]
    internal class SummaryCellModel : CellModel
    {
        #region Members

        /// <summary>
        /// Both resolved members are strings, so the summary value is stored and exported as text,
        /// not as a number.
        /// </summary>
        internal static readonly int ResolvedSummaryTextPropertyId = CellModel.GetCellModelPropertyId(ResolvedSummaryTextPropertyName);
        public const string ResolvedSummaryTextPropertyName = "ResolvedSummaryText";
        private string _resolvedSummaryText;

        internal static readonly int ResolvedSummaryValuePropertyId = CellModel.GetCellModelPropertyId(ResolvedSummaryValuePropertyName);
        public const string ResolvedSummaryValuePropertyName = "ResolvedSummaryValue";
        private string _resolvedSummaryValue;

        internal static readonly int SummaryNameTextColorPropertyId = CellModel.GetCellModelPropertyId(SummaryNameTextColorPropertyName);
        public const string SummaryNameTextColorPropertyName = "SummaryNameTextColor";

        /// <summary>
        /// Null until assigned, and not copied by CreateModelExport.
        /// </summary>
        private Infragistics.Portable.Graphics.Media.Brush _summaryNameTextColor = null;
		#endregion Members

		#region Public Properties

		#region ResolvedSummaryText

		/// <summary>
		/// All three properties here carry only WidgetUnresolvedObject, with no Description or
		/// WidgetProperty attribute as the other cell models use.
		/// </summary>
		[WidgetUnresolvedObject]
		public string ResolvedSummaryText
		{
			get
			{
				return this._resolvedSummaryText;
			}
			set
			{
				string prev = this._resolvedSummaryText;
				this._resolvedSummaryText = value;
				// Strings compare by content, so null to "" notifies and an equal string in a
				// different instance does not.
				if (this._resolvedSummaryText != prev)
				{
					this.OnPropertyChanged(SummaryCellModel.ResolvedSummaryTextPropertyName, SummaryCellModel.ResolvedSummaryTextPropertyId, prev, this._resolvedSummaryText);
				}
			}
		}
		#endregion //ResolvedSummaryText

		#region ResolvedSummaryValue

		[WidgetUnresolvedObject]
		public string ResolvedSummaryValue
		{
			get
			{
				return this._resolvedSummaryValue;
			}
			set
			{
				string prev = this._resolvedSummaryValue;
                this._resolvedSummaryValue = value;
				if (this._resolvedSummaryValue != prev)
				{
					this.OnPropertyChanged(SummaryCellModel.ResolvedSummaryValuePropertyName, SummaryCellModel.ResolvedSummaryValuePropertyId, prev, this._resolvedSummaryValue);
				}
			}
		}
		#endregion //ResolvedSummaryValue

        #region SummaryNameTextColor

        [WidgetUnresolvedObject]
        public Infragistics.Portable.Graphics.Media.Brush SummaryNameTextColor
        {
            get
            {
                return this._summaryNameTextColor;
            }
            set
            {
                Infragistics.Portable.Graphics.Media.Brush prev = this._summaryNameTextColor;
                this._summaryNameTextColor = value;
                if (this._summaryNameTextColor != prev)
                {
					this.OnPropertyChanged(SummaryCellModel.SummaryNameTextColorPropertyName, SummaryCellModel.SummaryNameTextColorPropertyId, prev, this._summaryNameTextColor);
                }
            }
        }
        #endregion //SummaryNameTextColor

        #endregion //Public Properties

        #region Constructor
        /// <summary>
        /// Unlike the numeric and image cell constructors, no alignment is set here, so the cell
        /// keeps whatever the base constructor chose.
        /// </summary>
        public SummaryCellModel()
            : base()
        {
        }

        #endregion //Constructor
        #region Base Class Overrides

        #region CreateModelExport

        /// <summary>
        /// Creates an export object for this model
        /// </summary>
        /// <param name="export">A pre existing export object that one could be applying values to (typically used for exporting to other model implementations)</param>
        /// <returns>CellModelExport</returns>
        protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // A new SummaryCellModelExport is made only when the caller passes none.
            if (export == null)
            {
                export = new Infragistics.Controls.Grid.ExportData.SummaryCellModelExport();
            }

            export = base.CreateModelExport(export);

            // The cast throws InvalidCastException if the base class returns an object that is not
            // a SummaryCellModelExport.
            Infragistics.Controls.Grid.ExportData.SummaryCellModelExport summaryCellModelE = (Infragistics.Controls.Grid.ExportData.SummaryCellModelExport)export;
            // The export uses different names: ResolvedSummaryText goes to SummaryText and
            // ResolvedSummaryValue to SummaryValue.
            summaryCellModelE.SummaryText = ResolvedSummaryText;
            summaryCellModelE.SummaryValue = ResolvedSummaryValue;

            return summaryCellModelE;
        }
        #endregion //CreateModelExport

        #region ModelSupportsRowType

        /// <summary>
        /// Used to determine if a model type is supported for use in the current row type.  For example, a data cell can only be rendered in a Data DataRow.
        /// </summary>
        /// <param name="rowType"></param>
        /// <returns></returns>
        internal override bool IsRowTypeCompatible(DataSourceRowType rowType)
        {
            // Summary cells can be placed in both root and section summary rows. Every other row
            // type is rejected.
            return rowType == DataSourceRowType.SummaryRowRoot || rowType == DataSourceRowType.SummaryRowSection;
        }

        #endregion //ModelSupportsRowType

        #endregion //Base Class Overrides
    }
}
