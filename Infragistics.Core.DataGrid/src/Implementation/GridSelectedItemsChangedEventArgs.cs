/*
 * Carries the items added to and removed from a grid selection, and links itself to external
 * wrapper objects. The wrapper in XfExternalObject is held weakly and ExternalObject strongly.
 * Each interface getter falls back to ExternalObjectFactory when its slot is empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [WpfWidget]
    [XamWidget]
	class GridSelectedItemsChangedEventArgs :EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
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
				// Setting null clears the reference rather than wrapping null in a WeakReference.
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
		[TSSuppressWidgetMember]
		public System.Collections.Generic.IList<System.Object> AddedItems{ get; internal set;
		}
		[TSSuppressWidgetMember]
		public System.Collections.Generic.IList<System.Object> RemovedItems{ get; internal set;
		}
	}
}
