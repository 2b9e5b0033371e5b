/*
 * Public cell-info wrapper for a section header cell. It forwards group data, resolved header and
 * summary text, summaries and summary display mode straight to the implementation's
 * SectionHeaderCellModel.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class SectionHeaderCellInfo : CellInfo
    {
        /// <summary>
        /// String names that match this cell's public property names, so callers can compare notice
        /// names without writing literals.
        /// </summary>
        public const string GroupsPropertyName = "Groups";
        public const string ResolvedSummaryTextPropertyName = "ResolvedSummaryText";
        public const string ResolvedTextPropertyName = "ResolvedText";
        public const string SummariesPropertyName = "Summaries";
        public const string SummaryDisplayModePropertyName = "SummaryDisplayMode";
        
        public SectionHeaderCellInfo() : 
            this(new Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel())
        {
        }
        
        internal SectionHeaderCellInfo(Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// The array reference is handed to and from the implementation with no conversion in this
        /// wrapper, unlike the brush and unit properties on the definition types.
        /// </summary>
        public Infragistics.Controls.Grid.Implementation.GroupData[] Groups { get { return this.Implementation.Groups; } set { this.Implementation.Groups = value; } }
        
        /// <summary>
        /// The cast holds because both constructors pass a SectionHeaderCellModel to CellInfo.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SectionHeaderCellModel)this._implementation;
            }
        }
        
        public string ResolvedSummaryText { get { return this.Implementation.ResolvedSummaryText; } set { this.Implementation.ResolvedSummaryText = value; } }
        
        public string ResolvedText { get { return this.Implementation.ResolvedText; } set { this.Implementation.ResolvedText = value; } }
        
        /// <summary>
        /// Passed through unconverted, like Groups.
        /// </summary>
        public Infragistics.Controls.Grid.Implementation.SummaryData[] Summaries { get { return this.Implementation.Summaries; } set { this.Implementation.Summaries = value; } }
        
        public Infragistics.Controls.Grids.GroupSummaryDisplayMode SummaryDisplayMode { get { return this.Implementation.SummaryDisplayMode; } set { this.Implementation.SummaryDisplayMode = value; } }
    }
}
