using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core;
using Infragistics.Core.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Cell model for section (group) headers. It carries the group and summary data arrays, the
    /// resolved text, and the summary display mode.
    /// </summary>
    [XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="SectionHeaderCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="SectionHeaderCellInfo")]
	[WpfWidget(Exclude=false, Name="SectionHeaderCellInfo")]
    internal class SectionHeaderCellModel : CellModel
    {
        #region Members

        internal static readonly int GroupsPropertyId = CellModel.GetCellModelPropertyId(GroupsPropertyName);
        public const string GroupsPropertyName = "Groups";
        /// <summary>
        /// The arrays are stored by reference. Changing their elements in place raises no
        /// notification, because only assigning a different array is detected.
        /// </summary>
        private GroupData[] _groups;

        internal static readonly int SummariesPropertyId = CellModel.GetCellModelPropertyId(SummariesPropertyName);
        public const string SummariesPropertyName = "Summaries";
        private SummaryData[] _summaries;

        internal static readonly int ResolvedTextPropertyId = CellModel.GetCellModelPropertyId(ResolvedTextPropertyName);
        public const string ResolvedTextPropertyName = "ResolvedText";
        private string _resolvedText;

        internal static readonly int ResolvedSummaryTextPropertyId = CellModel.GetCellModelPropertyId(ResolvedSummaryTextPropertyName);
        public const string ResolvedSummaryTextPropertyName = "ResolvedSummaryText";
        private string _resolvedSummaryText;

        internal static readonly int SummaryDisplayModePropertyId = CellModel.GetCellModelPropertyId(SummaryDisplayModePropertyName);
        public const string SummaryDisplayModePropertyName = "SummaryDisplayMode";

        /// <summary>
        /// Defaults to None.
        /// </summary>
        private GroupSummaryDisplayMode _summaryDisplayMode = GroupSummaryDisplayMode.None;
        #endregion // Members


        #region Properties
		#region Groups

        /// <summary>
        /// Returns a collection of grouping data for the set of information in this section header.
        /// </summary>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[XamWidget(Exclude = false, ExcludeFromIndex = false, SkipLocalization = false, Name="SectionHeaderCellInfoGroupsPropertyInfo")]
		[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="SectionHeaderCellInfoGroupsPropertyInfo")]
		[WpfWidget(Exclude=false, Name="SectionHeaderCellInfoGroupsPropertyInfo")]
		[TSSuppressWidgetMember]
		public GroupData[] Groups
        {
            get
            {
                return this._groups;
            }
            set
            {
                GroupData[] prev = this._groups;
                this._groups = value;
                // Reference comparison: assigning a new array with equal contents still raises a
                // change notification.
                if (this._groups != prev)
                {
					this.OnPropertyChanged(SectionHeaderCellModel.GroupsPropertyName, SectionHeaderCellModel.GroupsPropertyId, prev, this._groups);
                }
            }
        }
        #endregion //Groups

        #region Summaries

        /// <summary>
        /// Returns a collection of summary data for the set of information in this section header.
        /// </summary>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[XamWidget(Exclude = false, ExcludeFromIndex = false, SkipLocalization = false, Name="SectionHeaderCellInfoSummariesPropertyInfo")]
		[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="SectionHeaderCellInfoSummariesPropertyInfo")]
		[WpfWidget(Exclude=false, Name="SectionHeaderCellInfoSummariesPropertyInfo")]
		[TSSuppressWidgetMember]
		public SummaryData[] Summaries
        {
            get
            {
                return this._summaries;
            }
            set
            {
                SummaryData[] prev = this._summaries;
                this._summaries = value;
                if (this._summaries != prev)
                {
					this.OnPropertyChanged(SectionHeaderCellModel.SummariesPropertyName, SectionHeaderCellModel.SummariesPropertyId, prev, this._summaries);
                }

            }
        }
        #endregion //Summaries

        #region ResolvedText

        /// <summary>
        /// Gets/sets the the resolved text for this SectionHeaderCellModel.
        /// </summary>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the the resolved text for this SectionHeaderCellModel.")]
		public string ResolvedText
        {
            get
            {
                return this._resolvedText;
            }
            set
            {
                string prev = this._resolvedText;
                this._resolvedText = value;
                if (this._resolvedText != prev)
                {
					this.OnPropertyChanged(SectionHeaderCellModel.ResolvedTextPropertyName, SectionHeaderCellModel.ResolvedTextPropertyId, prev, this._resolvedText);
                }
            }
        }
        #endregion //ResolvedText

        #region ResolvedSummaryText

        /// <summary>
        /// Gets/sets the the resolved summary text for this SectionHeaderCellModel.
        /// </summary>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the the resolved summary text for this SectionHeaderCellModel.")]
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
                if (this._resolvedSummaryText != prev)
                {
					this.OnPropertyChanged(SectionHeaderCellModel.ResolvedSummaryTextPropertyName, SectionHeaderCellModel.ResolvedSummaryTextPropertyId, prev, this._resolvedSummaryText);
                }
            }
        }
        #endregion //ResolvedSummaryText

        #region SummaryDisplayMode

        /// <summary>
        /// Gets/sets a value that indicates how summaries should be displayed in section headers. 
        /// </summary>
        /// <seealso cref="GroupSummaryDisplayMode"/>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[WidgetPropertyByValue]
		[Description(@"Gets/sets a value that indicates how summaries should be displayed in section headers.")]
		public GroupSummaryDisplayMode SummaryDisplayMode
        {
            get
            {
                return this._summaryDisplayMode;
            }
            set
            {
                GroupSummaryDisplayMode prev = this._summaryDisplayMode;
                this._summaryDisplayMode = value;
                if (this._summaryDisplayMode != prev)
                {
					this.OnPropertyChanged(SectionHeaderCellModel.SummaryDisplayModePropertyName, SectionHeaderCellModel.SummaryDisplayModePropertyId, prev, this._summaryDisplayMode);
                }

            }
        }
        #endregion //SummaryDisplayMode

        #endregion property
        #region SectionHeaderModel

        public SectionHeaderCellModel()
            : base()
        {
        }

        #endregion //SectionHeaderModel

        #region Base Class Overrides

        #region GetPropertyValue

        /// <summary>
        /// Returns a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <returns>The value of the property</returns>
        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == SectionHeaderCellModel.GroupsPropertyName)
                return this.Groups;

            // IsCollapsable is read from the base model through this type's name lookup.
            if (propertyName == SectionHeaderCellModel.IsCollapsablePropertyName)
                return this.IsCollapsable;

            if (propertyName == SectionHeaderCellModel.SummaryDisplayModePropertyName)
                return this.SummaryDisplayMode;

            return base.GetPropertyValue(propertyName);
        }


        #endregion //GetPropertyValue
        #region SetPropertyValue
        /// <summary>
        /// Sets a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <param name="value">The new value for the property</param>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);

            // When the name is Groups, the method returns early so that no later checks run.
            if (propertyName == SectionHeaderCellModel.GroupsPropertyName)
            {
                // The value must be a GroupData[] or null. Any other type makes the cast throw.
                this.Groups = (GroupData[])value;
                return;
            }
            
            if (propertyName == SectionHeaderCellModel.SummaryDisplayModePropertyName)
                this.SummaryDisplayMode = (GroupSummaryDisplayMode)value;
        }

        #endregion //SetPropertyValue

        #region CreateModelExport

        /// <summary>
        /// Creates an export object for this model
        /// </summary>
        /// <param name="export">A pre existing export object that one could be applying values to (typically used for exporting to other model implementations)</param>
        /// <returns>CellModelExport</returns>
        protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            if (export == null)
            {
                export = new Infragistics.Controls.Grid.ExportData.SectionHeaderCellModelExport();
            }

            export = base.CreateModelExport(export);

            // The cast requires a SectionHeaderCellModelExport or a subtype of it.
            Infragistics.Controls.Grid.ExportData.SectionHeaderCellModelExport headerCellModelE = (Infragistics.Controls.Grid.ExportData.SectionHeaderCellModelExport)export;
            
            // Groups and Summaries must both be set before exporting. A null array throws here, or
            // at the Summaries lines below.
            headerCellModelE.GroupNames = new string[this.Groups.Length];
            headerCellModelE.GroupValues = new object[this.Groups.Length];
            headerCellModelE.GroupFormattedText = new string[this.Groups.Length];
            headerCellModelE.FormattedText = this.ResolvedText;

            // The summary arrays in the export are parallel: index i in each one describes the
            // same summary. For example, three summaries give four arrays of length three.
            headerCellModelE.SummaryNames = new string[this.Summaries.Length];
            headerCellModelE.SummaryValues = new object[this.Summaries.Length];
            headerCellModelE.SummaryOperands = new SummaryOperand[this.Summaries.Length];
            headerCellModelE.SummaryFormattedText = new string[this.Summaries.Length];
            headerCellModelE.FullSummaryFormattedText = this.ResolvedSummaryText;

            // Each group is copied field by field into parallel arrays, so GroupNames[i],
            // GroupValues[i] and GroupFormattedText[i] all describe group i.
            for (int i = 0; i < this.Groups.Length; i++)
            {
                headerCellModelE.GroupNames[i] = this.Groups[i].GroupName;
                headerCellModelE.GroupValues[i] = this.Groups[i].GroupValue;
                headerCellModelE.GroupFormattedText[i] = this.Groups[i].FormattedText;
            }

            for (int i = 0; i < this.Summaries.Length; i++)
            {
                headerCellModelE.SummaryNames[i] = this.Summaries[i].SummaryName;
                headerCellModelE.SummaryValues[i] = this.Summaries[i].SummaryValue;
                headerCellModelE.SummaryOperands[i] = this.Summaries[i].SummaryOperand;
                headerCellModelE.SummaryFormattedText[i] = this.Summaries[i].FormattedText;
            }

            return headerCellModelE;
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
            // Section headers are accepted only in group header rows.
            return rowType == DataSourceRowType.GroupHeader;
        }

        #endregion //ModelSupportsRowType

        #endregion //Base Class Overrides
    }

    /// <summary>
    /// Plain data holder for one grouping level shown in a section header.
    /// </summary>
    [XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false)]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid")]
	[WpfWidget(Exclude=false)]
    public class GroupData
    {
        /// <summary>
        /// Gets/sets the name of the group. (for example, City, Age, State)
        /// </summary>
        public string GroupName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the raw value of the group. (for example, City="Winnipeg", Age=25, State="Manitoba")
        /// </summary>
        public object GroupValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the text that will be displayed for this group instance. (for example, Age will be displayed as "Age: 25") using the GroupByItemDescription methods on the Grid
        /// </summary>
        public string FormattedText
        {
            get;
            set;
        }
    }

    /// <summary>
    /// Plain data holder for one summary shown in a section header.
    /// </summary>
    [XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false)]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid")]
	[WpfWidget(Exclude=false)]
    public class SummaryData
    {
        /// <summary>
        /// Gets/sets the name of the summary. (for example, City, Age, State)
        /// </summary>
        public string SummaryName
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the raw value of the summary. (for example, City="Winnipeg", Age=25, State="Manitoba")
        /// </summary>
        public object SummaryValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the SummaryOperand that will be used to calcaulated the Min/Max for this group.
        /// </summary>
        public SummaryOperand SummaryOperand
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the prefix for the summary value. (for example, Min: 25)
        /// </summary>
        public string FormattedText
        {
            get;
            set;
        }

        /// <summary>
        /// Gets/sets the prefixed value for the summary. (for example, "Count: 5" - "Count" being a prefix)
        /// </summary>
        public string FormattedValue
        {
            get;
            set;
        }
    }
}
