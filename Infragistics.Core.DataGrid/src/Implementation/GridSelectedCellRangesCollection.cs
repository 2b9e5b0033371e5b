/*
 * Observable list of selected cell ranges that also tracks its outer wrappers, one strongly and
 * one through a weak reference. When neither is stored, it falls back to ExternalObjectFactory.
 */
using System;
using System.Collections;
using Infragistics.Controls.Grid;
using Infragistics.Controls;
using System.Collections.ObjectModel;
using System.Collections.Generic;

using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
	[TSWidget]
	internal class GridSelectedCellRangesCollection : ObservableCollection<CellRange>, IWidgetInternalObject, IXFWidgetInternalObject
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
			get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		object IWidgetInternalObject.ExternalObject
		{
			get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}

		/// <summary>
		/// Returns this collection itself typed as IList&lt;CellRange&gt;, so callers edit the same
		/// list, and ObservableCollection still raises its change notifications for those edits.
		/// </summary>
		internal IList<CellRange> All
		{
			get { return this; }
		}
    }
}
