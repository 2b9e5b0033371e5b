/*
 * Identifies a grid cell by row index and column unique key, and links it to the objects that
 * represent it outside the core. The XF link is held weakly and the native one strongly. When no
 * link is stored, each interface getter falls back to ExternalObjectFactory.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
    class GridCellPosition : IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so the stored XF object can still be collected; after collection, Target
        /// yields null and the interface getter falls back to the factory.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                {
                    return null;
                }
                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        private int _rowIndex;
        public int RowIndex
        {
            get
            {
                return _rowIndex;
            }
            set
            {
                _rowIndex = value;
            }
        }

        private string _columnUniqueKey;
        public string ColumnUniqueKey
        {
            get
            {
                return _columnUniqueKey;
            }
            set
            {
                _columnUniqueKey = value;
            }
        }
    }
}
