/*
 * An observable list of ResponsiveState entries that adds nothing but the bridge to external
 * wrapper objects. Assigning XfExternalObject wraps the value weakly or clears it on null, and
 * ExternalObject is a strong field. The explicit interface getters return whichever is stored or
 * else call the matching ExternalObjectFactory method.
 */
using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;
namespace Infragistics.Controls.Grid.Implementation
{
    [WpfWidget]
    [XamWidget]

	class ResponsiveStatesCollection : ObservableCollection<ResponsiveState>, IWidgetInternalObject, IXFWidgetInternalObject
	{
        #region External Object Support

        private WeakReference _xfExternalObject;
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
                if (value == null)
                {
                    _xfExternalObject = null;
                    return;
                }

                _xfExternalObject = new WeakReference(value);
            }
        }
        /// <summary>
        /// A null from the weak slot, whether never set or already collected, triggers the factory
        /// call.
        /// </summary>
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
