/*
 * Public definition wrapper for the grid's row separator, holding its implementation through
 * DefinitionBase.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class RowSeparator : DefinitionBase
    {
        public RowSeparator() : 
            this(new Infragistics.Controls.Grid.Implementation.RowSeparator())
        {
        }
        
        internal RowSeparator(Infragistics.Controls.Grid.Implementation.RowSeparator impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// The cast holds because both constructors hand DefinitionBase an implementation
        /// RowSeparator.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.RowSeparator Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.RowSeparator)this._implementation;
            }
        }
        
        /// <summary>
        /// After the base handling runs, this type re-raises no property names of its own, because
        /// every name falls to the empty default.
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
