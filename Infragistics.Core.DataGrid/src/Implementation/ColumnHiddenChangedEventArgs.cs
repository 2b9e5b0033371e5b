/*
 * Carries the column whose visibility changed and its new state. It links to its wrappers like the
 * other grid objects: strongly to the native wrapper and weakly to the XF wrapper.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Tells which column was hidden or shown.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnHiddenChangedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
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
                // Null clears the link; any other value is held only weakly.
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

        /// <summary>
        /// Internal setters mean only grid code fills these values in; handlers outside the
        /// assembly can only read them.
        /// </summary>
        public Column Column { get; internal set; }

        /// <summary>
        /// True after the column was hidden, false after it was shown.
        /// </summary>
        public bool IsHidden { get; internal set; }
    }
}
