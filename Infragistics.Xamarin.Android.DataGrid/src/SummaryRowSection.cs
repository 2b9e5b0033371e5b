/*
 * Concrete summary row backed by the implementation's SummaryRowSection, adding only a narrower
 * Implementation view to SummaryRow.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class SummaryRowSection : SummaryRow
    {
        public SummaryRowSection() : 
            this(new Infragistics.Controls.Grid.Implementation.SummaryRowSection())
        {
        }
        
        internal SummaryRowSection(Infragistics.Controls.Grid.Implementation.SummaryRowSection impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// Hides the base Implementation with the narrower type. The cast is valid because both
        /// constructors pass a SummaryRowSection.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.SummaryRowSection Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SummaryRowSection)this._implementation;
            }
        }
        
        /// <summary>
        /// Contributes no names of its own, so every notice is handled by SummaryRow.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                default:
                    break;
            }
        }
    }
}
