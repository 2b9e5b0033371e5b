/*
 * Concrete summary row backed by the implementation's SummaryRowRoot, adding only a narrower
 * Implementation view to SummaryRow.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class SummaryRowRoot : SummaryRow
    {
        public SummaryRowRoot() : 
            this(new Infragistics.Controls.Grid.Implementation.SummaryRowRoot())
        {
        }
        
        internal SummaryRowRoot(Infragistics.Controls.Grid.Implementation.SummaryRowRoot impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// Hides SummaryRow.Implementation with the narrower type. The cast holds because both
        /// constructors pass a SummaryRowRoot.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.SummaryRowRoot Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SummaryRowRoot)this._implementation;
            }
        }
        
        /// <summary>
        /// Adds no names to re-raise, so SummaryRow's handling covers every notice.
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
