/*
 * Public cell-info wrapper for a row separator cell, backed by the implementation's
 * RowSeparatorModel.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class RowSeparatorInfo : CellInfo
    {
        public RowSeparatorInfo() : 
            this(new Infragistics.Controls.Grid.Implementation.RowSeparatorModel())
        {
        }
        
        internal RowSeparatorInfo(Infragistics.Controls.Grid.Implementation.RowSeparatorModel impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// The cast is valid for instances made by either constructor, since both pass a
        /// RowSeparatorModel to CellInfo.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.RowSeparatorModel Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.RowSeparatorModel)this._implementation;
            }
        }
    }
}
