/*
 * Public definition wrapper for a grid section footer, holding its implementation through
 * DefinitionBase.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class SectionFooter : DefinitionBase
    {
        public SectionFooter() : 
            this(new Infragistics.Controls.Grid.Implementation.SectionFooter())
        {
        }
        
        internal SectionFooter(Infragistics.Controls.Grid.Implementation.SectionFooter impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// The cast succeeds because both constructors pass an implementation SectionFooter to the
        /// base.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.SectionFooter Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SectionFooter)this._implementation;
            }
        }
        
        /// <summary>
        /// Leaves all notice handling to the base, since no name here has a case of its own to
        /// re-raise.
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
