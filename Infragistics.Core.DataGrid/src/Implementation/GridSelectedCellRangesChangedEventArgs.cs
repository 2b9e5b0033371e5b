/*
 * Event arguments for a change in selected cell ranges, split into added, removed and updated
 * range collections that only this assembly can assign. Like the other internal grid objects, it
 * resolves its outer wrappers by returning the stored one or, failing that, asking
 * ExternalObjectFactory.
 */
using System;
using Infragistics.Controls.Grid;
using Infragistics.Controls;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	[XamWidget]
    [WpfWidget]
	internal class GridSelectedCellRangesChangedEventArgs : System.EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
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
		/// These three lists stay null until assigned, so a reader should expect null for any
		/// category left unset.
		/// </summary>
		public GridSelectedCellRangesCollection AddedRanges { get; internal set; }
		public GridSelectedCellRangesCollection RemovedRanges { get; internal set; }
		public GridSelectedCellRangesCollection UpdatedRanges { get; internal set; }
	}
}
