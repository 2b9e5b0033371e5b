using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Used by TemplateHeaderCellUpdating event.
	/// </summary>
    [DontObfuscate]
    [WpfWidget]
    [XamWidget]

	class TemplateHeaderCellUpdatingEventArgs : EventArgs, IWidgetInternalObject, IXFWidgetInternalObject
	{
		#region External Object Support

		/// <summary>
		/// Held weakly so the event data does not keep its external wrapper alive.
		/// </summary>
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
			// Falls back to the factory when no live wrapper is held.
			get	{ return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}
		internal object ExternalObject;
		object IWidgetInternalObject.ExternalObject
		{
			get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}
		#endregion //External Object Support
		/// <summary>
		/// Gets or sets <see cref="TemplateHeaderCellModel"/> with info for the updating cell
		/// </summary>
        [TSSuppressWidgetMember]
        public TemplateHeaderCellModel CellInfo { get; set; }

		
		/// <summary>
		/// Gets or sets content for the updating cell
		/// </summary>
        [SuppressWidgetMember]
        public object Content { get; set; }
	}
}
