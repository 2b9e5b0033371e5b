/*
 * Wraps an implementation event-args object so handlers of the public cell-updating event see
 * public types. The constructor links the wrapper and the wrapped object both ways. CellInfo
 * converts between the public TemplateCellInfo and the internal TemplateCellModel through
 * WidgetUtilities, and Content exposes the cell's content as an Android ViewGroup.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;


				using Infragistics;
	using Android.Views;


namespace Infragistics.Controls.Grids
{
	public partial class TemplateCellUpdatingEventArgs : System.EventArgs, IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs _implementation;

		/// <summary>
		/// Runs DataGridExternalObjectRegistration.Init once, before this type is first used.
		/// </summary>
		static TemplateCellUpdatingEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}

		public TemplateCellUpdatingEventArgs()
			: this(new Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs())
		{
		}

		internal TemplateCellUpdatingEventArgs(Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs impl)
		{
			_implementation = impl;
			// Stores a back-reference to this wrapper on the implementation object.
			_implementation.ExternalObject = this;
		}

		public TemplateCellInfo CellInfo
		{
			get
			{
				return (TemplateCellInfo)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.CellInfo));
			}
			set
			{
				// Unwraps the given info; the cast throws InvalidCastException if the unwrapped
				// object is not a TemplateCellModel.
				this.Implementation.CellInfo = (Infragistics.Controls.Grid.Implementation.TemplateCellModel)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value));
			}
		}
		internal Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs Implementation { get { return this._implementation; } }

		#region IWidgetExternalObject Members

		object IWidgetExternalObject.InternalObject { get { return this.Implementation; } }

		#endregion








		public ViewGroup Content
		{
			get 
			{ 
				// The cast throws if the implementation's content is not a ViewGroup.
				return (ViewGroup)(this.Implementation.Content) ; 
			}
		}
	}
}
