using System;

namespace Infragistics.Controls.Grid.Implementation
{
    using Infragistics.Portable.Runtime;
    using Infragistics.Core.Controls.DataSource;

    [XamWidget]
    [WpfWidget]
    class GridCellEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// The XF wrapper is held weakly so these args do not keep it alive; once it is collected
        /// the getter returns null and a new wrapper is made by the factory.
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
                // Falls back to the factory when no wrapper is stored or the weak reference has
                // been collected.
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                // The native wrapper is held strongly, unlike the XF one, and is made by the
                // factory when unset.
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        /// <summary>
        /// Gets the grid that the cell that this event corresponds to is in.
        /// </summary>
        public Grid Grid { get; internal set; }

        /// <summary>
        /// Gets the information about the row that this event involves.
        /// </summary>
        [TSSuppressWidgetMember]
        public CellModel CellInfo { get; internal set; }
    }

    [XamWidget]
    [WpfWidget]
    class GridActiveCellChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Same weak-reference wrapper pattern as GridCellEventArgs: the XF object may be collected
        /// and rebuilt by the factory.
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

        /// <summary>
        /// The new cell that the active cell will be.
        /// </summary>
        public GridCellPosition NewActiveCell { get; internal set; }

        /// <summary>
        /// The cell that is currently the active cell, and will be replaced be the new active cell.
        /// </summary>
        public GridCellPosition OldActiveCell { get; internal set; }
    }
}
