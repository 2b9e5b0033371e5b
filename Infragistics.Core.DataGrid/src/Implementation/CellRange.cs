using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// A rectangular block of selected cells, by column (rendered index) and row, both ends
    /// included.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    [DontHide()]
    internal class CellRange : IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that the range does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                    return null;

                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        public int StartColumn { get; set; }

        public int EndColumn { get; set; }

        public int StartRow { get; set; }

        public int EndRow { get; set; }

        public bool IsColumnInRange(int column)
        {
            return column >= this.StartColumn && column <= this.EndColumn;
        }

        public bool InRange(int row, int column)
        {
            return row >= this.StartRow && row <= this.EndRow && this.IsColumnInRange(column);
        }

        /// <summary>
        /// A copy of the bounds only; the copy has no external wrapper.
        /// </summary>
        public CellRange Clone()
        {
            return new CellRange() { StartColumn = this.StartColumn, EndColumn = this.EndColumn, StartRow = this.StartRow, EndRow = this.EndRow };
        }
    }
}
