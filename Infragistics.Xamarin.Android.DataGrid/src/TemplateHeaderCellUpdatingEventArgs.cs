using System;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;


				using Infragistics;
	using Android.Views;


namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Event arguments for the <see cref="TemplateHeader.CellUpdating"/> event.
	/// </summary>
	/// <seealso cref="TemplateHeader.CellUpdating"/>
	public partial class TemplateHeaderCellUpdatingEventArgs : System.EventArgs, IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs _implementation;

		static TemplateHeaderCellUpdatingEventArgs()
		{
			// Runs the registration before any instance exists, so model-to-wrapper lookups work
			// for the first event.
			DataGridExternalObjectRegistration.Init();
		}

		public TemplateHeaderCellUpdatingEventArgs()
			: this(new Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs())
		{
		}

		internal TemplateHeaderCellUpdatingEventArgs(Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs impl)
		{
			_implementation = impl;
			// Links the model back to this wrapper, so ToExternalObject returns this instance for
			// the model.
			_implementation.ExternalObject = this;
		}

		/// <summary>
		/// Gets the <see cref="TemplateHeaderCellInfo"/> representing the cell being updated.
		/// </summary>
		public TemplateHeaderCellInfo CellInfo
		{
			get
			{
				return (TemplateHeaderCellInfo)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.CellInfo));
			}
			set
			{
				// Stores the model behind the given wrapper; the cast fails if the wrapper is not
				// backed by a TemplateHeaderCellModel.
				this.Implementation.CellInfo = (Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value));
			}
		}
		internal Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs Implementation { get { return this._implementation; } }

		#region IWidgetExternalObject Members

		object IWidgetExternalObject.InternalObject { get { return this.Implementation; } }

		#endregion








		/// <summary>
		/// Gets the content of the cell.
		/// </summary>
		/// <value>
		/// A <see cref="ViewGroup"/> representing the contents of the cell.
		/// </value>
		public ViewGroup Content
		{
			get 
			{ 
				// The cast assumes the model's content is an Android ViewGroup; any other type
				// throws InvalidCastException.
				return (ViewGroup)(this.Implementation.Content) ; 
			}
		}
	}
}
