/*
 * Passes the changed column sort descriptions to handlers, holding them in a property set only
 * internally. The XF wrapper is held through a WeakReference and reads null once collected, after
 * which the interface getter calls ExternalObjectFactory.XfFromInternal; the native wrapper field
 * is strong.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [WpfWidget]
    [XamWidget]
	class GridSortDescriptionsChangedEventArgs :EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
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
				if(value == null)
				{
					_xfExternalObject = null;
					return;
				}

				_xfExternalObject = new WeakReference(value);
			}
		}
		object IXFWidgetInternalObject.XFExternalObject
		{
			get	{ return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}
		internal object ExternalObject;
		object IWidgetInternalObject.ExternalObject
		{
			get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}
		#endregion //External Object Support
		public ColumnSortDescriptionCollection SortDescriptions{ get; internal set; }
	}
}
