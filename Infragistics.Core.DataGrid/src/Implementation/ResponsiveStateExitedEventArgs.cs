/*
 * Payload-free event data for StateExited, newly built on each dispatch. Its members keep the
 * bridge to external wrappers, with the XF one held weakly and the native one strongly, and each
 * interface getter resorts to ExternalObjectFactory when its slot is null.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [WpfWidget]
    [XamWidget]
	class ResponsiveStateExitedEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
        #region External Object Support

        private WeakReference _xfExternalObject;
        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                    return null;

                // Target is read on every access, so the result turns null as soon as the wrapper
                // has been collected.
                return _xfExternalObject.Target;
            }
            set
            {
                if (value == null)
                {
                    _xfExternalObject = null;
                    return;
                }

                _xfExternalObject = new WeakReference(value);
            }
        }
        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
        #endregion //External Object Support

    }
}
