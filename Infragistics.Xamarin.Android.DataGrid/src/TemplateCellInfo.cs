/*
 * Public cell-info wrapper for a template cell, whose single Value of any type is stored on the
 * implementation's TemplateCellModel.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class TemplateCellInfo : CellInfo
    {
        public const string ValuePropertyName = "Value";

        public TemplateCellInfo() : 
            this(new Infragistics.Controls.Grid.Implementation.TemplateCellModel())
        {
        }
        
        internal TemplateCellInfo(Infragistics.Controls.Grid.Implementation.TemplateCellModel impl) :
                base(impl)
        {
        }
        
        internal Infragistics.Controls.Grid.Implementation.TemplateCellModel Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.TemplateCellModel)this._implementation;
            }
        }
        
        /// <summary>
        /// This wrapper converts nothing: the value goes to and comes from the implementation as
        /// is.
        /// </summary>
        public object Value { get { return this.Implementation.Value; } set { this.Implementation.Value = value; } }
    }
}
