/*
 * Event arguments that carry the grid's filter expressions. They keep the same wrapper bookkeeping
 * as the other internal grid objects: a strong ExternalObject and a weakly held XF wrapper, each
 * returned by its interface getter when set or else built through ExternalObjectFactory.
 */
using System;
using System.Windows;
using Infragistics.Controls.Grid;
using Infragistics.Controls;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
    internal class GridFilterExpressionsEventArgs : IWidgetInternalObject, IXFWidgetInternalObject
    {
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
                // Assigning null drops the WeakReference itself, so the getter takes its early
                // null return instead of reading a dead target.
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

        public FilterExpressionCollection FilterExpressions { get; internal set; }
    }
}
