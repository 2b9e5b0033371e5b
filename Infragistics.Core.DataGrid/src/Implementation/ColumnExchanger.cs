/*
 * Pairs a column with a target index, and gathers such pairs in an observable collection. Both
 * types link to their external wrappers the same way: strongly to the native wrapper and weakly to
 * the XF wrapper. Each wrapper is read through an explicit interface property that asks
 * ExternalObjectFactory for one when the link is empty.
 */
using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Swaps a column in for the column at a target index when a responsive phase runs.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnExchanger : IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that this object does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
        /// <summary>
        /// Held strongly, unlike the XF wrapper; while null, the explicit ExternalObject getter
        /// asks ExternalObjectFactory for a native wrapper.
        /// </summary>
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                // Null both when no wrapper was ever set and, through WeakReference.Target, once
                // the wrapper has been collected.
                if (_xfExternalObject == null)
                    return null;

                return _xfExternalObject.Target;
            }
            set
            {
                // Assigning null drops the WeakReference instead of wrapping null, so the getter's
                // first check also covers a cleared wrapper.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // A collected or never-set wrapper makes the factory build one from this object; this
            // getter does not store the result.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        /// <summary>
        /// Leaves Column null and TargetIndex 0 until they are set.
        /// </summary>
        public ColumnExchanger()
        {
        }

        public ColumnExchanger(Column column, int targetIndex)
        {
            this.Column = column;
            this.TargetIndex = targetIndex;
        }

        public Column Column { get; set; }

        /// <summary>
        /// Any int is accepted here, including negative values; nothing checks it against a column
        /// count.
        /// </summary>
        public int TargetIndex { get; set; }
    }

    /// <summary>
    /// Raises CollectionChanged on each add, remove, replace or move, and accepts null items and
    /// duplicates.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnExchangersCollection : ObservableCollection<ColumnExchanger>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that this object does not keep its external wrapper alive.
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
    }
}
