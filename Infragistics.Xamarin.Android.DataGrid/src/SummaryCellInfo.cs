/*
 * Public cell-info wrapper for a summary cell. It passes the resolved summary text and value
 * strings through unchanged and converts the name text color brush in both directions.
 */
using System;

using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class SummaryCellInfo : CellInfo
    {
        /// <summary>
        /// Each constant equals the name of the property it stands for.
        /// </summary>
        public const string ResolvedSummaryTextPropertyName = "ResolvedSummaryText";
        public const string ResolvedSummaryValuePropertyName = "ResolvedSummaryValue";
        public const string SummaryNameTextColorPropertyName = "SummaryNameTextColor";
        
        public SummaryCellInfo() : 
            this(new Infragistics.Controls.Grid.Implementation.SummaryCellModel())
        {
        }
        
        internal SummaryCellInfo(Infragistics.Controls.Grid.Implementation.SummaryCellModel impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// The cast holds because both constructors pass a SummaryCellModel to CellInfo.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.SummaryCellModel Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SummaryCellModel)this._implementation;
            }
        }
        
        public string ResolvedSummaryText { get { return this.Implementation.ResolvedSummaryText; } set { this.Implementation.ResolvedSummaryText = value; } }
        
        public string ResolvedSummaryValue { get { return this.Implementation.ResolvedSummaryValue; } set { this.Implementation.ResolvedSummaryValue = value; } }
        
        /// <summary>
        /// APIConverter maps the implementation brush to the public type on read, and back on
        /// write.
        /// </summary>
        public Infragistics.Core.Graphics.Brush SummaryNameTextColor { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.SummaryNameTextColor); } set { this.Implementation.SummaryNameTextColor = Infragistics.Core.APIConverter.Convert(value); } }
    }
}
