/*
 * Observable list of grid columns that also keeps links to the wrapper objects exposed on two
 * outer layers: ExternalObject is held strongly and the XF wrapper only weakly. Each interface
 * getter returns the stored wrapper when there is one, and otherwise asks ExternalObjectFactory to
 * produce one for this collection.
 */
using System;
using System.Windows;
using System.Collections.ObjectModel;

using Infragistics.Controls.Grid;
using Infragistics.Controls;
using Infragistics.Controls.Grid.Implementation;

using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
	[TSWidget]
    internal class GridColumnCollection : ObservableCollection<Column>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Weak link, so this collection does not keep the XF wrapper alive; once that wrapper is
        /// collected, Target returns null and the interface getter falls back to the factory.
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
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
    }
}
