using System;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;


				using Infragistics;
	using Android.Views;


namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Event arguments for the <see cref="TemplateSectionHeader.CellUpdating"/> event.
	/// </summary>
	/// <seealso cref="TemplateSectionHeader.CellUpdating"/>
	public partial class TemplateSectionHeaderCellUpdatingEventArgs : System.EventArgs, IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellUpdatingEventArgs _implementation;

		static TemplateSectionHeaderCellUpdatingEventArgs()
		{
			// Runs the registration before any instance exists, so model-to-wrapper lookups work
			// for the first event.
			DataGridExternalObjectRegistration.Init();
		}

		public TemplateSectionHeaderCellUpdatingEventArgs()
			: this(new Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellUpdatingEventArgs())
		{
		}

		internal TemplateSectionHeaderCellUpdatingEventArgs(Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellUpdatingEventArgs impl)
		{
			_implementation = impl;
			// Links the model back to this wrapper, so ToExternalObject returns this instance for
			// the model.
			_implementation.ExternalObject = this;
		}

		/// <summary>
		/// Gets the <see cref="TemplateSectionHeaderCellInfo"/> representing the cell being updated.
		/// </summary>
		public TemplateSectionHeaderCellInfo CellInfo
		{
			get
			{
				return (TemplateSectionHeaderCellInfo)(Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.CellInfo));
			}
			set
			{
				// Stores the model behind the given wrapper; the cast fails if the wrapper has a
				// different model type.
				this.Implementation.CellInfo = (Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel)(Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value));
			}
		}
		internal Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellUpdatingEventArgs Implementation { get { return this._implementation; } }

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
