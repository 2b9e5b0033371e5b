/*
 * Event arguments for a change in selected cells, listing added and removed cells in two
 * collections that only this assembly can assign. Its outer wrappers come from the stored links
 * or, if those are empty, from ExternalObjectFactory.
 */
using System;
using Infragistics.Controls.Grid;
using Infragistics.Controls;

using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [XamWidget]
    [WpfWidget]
	internal class GridSelectedCellsChangedEventArgs : System.EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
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
				// Target is null once the wrapper has been collected, which sends the XF getter to
				// the factory.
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

		public GridSelectedCellsCollection AddedCells { get; internal set; }
		public GridSelectedCellsCollection RemovedCells { get; internal set; }
	}
}
