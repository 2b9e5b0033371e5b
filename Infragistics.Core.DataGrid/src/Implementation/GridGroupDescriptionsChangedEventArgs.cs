/*
 * Event arguments for a change to group descriptions, exposing the collection through a property
 * that only this assembly can assign, plus the usual strong and weak links to outer wrapper
 * objects.
 */
using System;
using Infragistics.Controls.Grid;
using Infragistics.Controls;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	[XamWidget]
    [WpfWidget]
	internal class GridGroupDescriptionsChangedEventArgs : System.EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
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
				_xfExternalObject = value == null ? null : new WeakReference(value);
			}
		}

		object IXFWidgetInternalObject.XFExternalObject
		{
			// A live, weakly held XF wrapper wins; if it was never set or has already been
			// collected, ExternalObjectFactory supplies one for these arguments.
			get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		object IWidgetInternalObject.ExternalObject
		{
			get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}

		public ColumnGroupDescriptionCollection GroupDescriptions { get; internal set; }

	}
}
