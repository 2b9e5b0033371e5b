/*
 * Carries the data for one binding step: the resolved value, the row object it came from and the
 * cell model being bound. It also links to outside wrapper objects, which are created through the
 * factory when none has been set.
 */
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    [Widget]
    internal class DataBindingEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so this object does not keep the wrapper alive; once the wrapper is
        /// collected, the getter returns null.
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
            get
            {
                // Uses the factory when no wrapper was set or its weak target has been collected.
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

        /// Gets or sets the resolved data value for binding.
        public object ResolvedValue { get; set; }

        /// Gets or sets the row object that contains the data for binding.
        public object RowObject { get; set; }

        /// <summary>
        /// The setter is internal, so only code in this assembly assigns the cell.
        /// </summary>
        [TSSuppressWidgetMember]
        public CellModel CellInfo { get; internal set; }
    }
}
