/*
 * Wraps an implementation TemplateColumn and re-exposes its CellUpdating event with public types.
 * The wrapper keeps its own handler list and subscribes to the implementation's event only while
 * that list is non-empty. Each incoming implementation event is converted to the public event args
 * and passed to the handlers, with this column as the sender. Every add and every remove also
 * calls OnEventChanged on the implementation.
 */
using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	public partial class TemplateColumn : Column
	{
		public TemplateColumn()
			: this( new Infragistics.Controls.Grid.Implementation.TemplateColumn() )
		{
		}

		#region Constructor

		internal TemplateColumn(Infragistics.Controls.Grid.Implementation.TemplateColumn impl)
			: base( impl )
		{
		}

		internal new Infragistics.Controls.Grid.Implementation.TemplateColumn Implementation { get { return (Infragistics.Controls.Grid.Implementation.TemplateColumn)this._implementation; } }


		#endregion // Constructor

		#region Base Class Overrides

		internal override void OnImplementation_PropertyChanged( string propertyName )
		{
			base.OnImplementation_PropertyChanged( propertyName );

		}

		#endregion // Base Class Overrides

		#region Events

		private TemplateCellUpdatingEventHandler _cellUpdating = null;

		/// <summary>
		/// Converts the implementation's args to the public wrapper before passing them on.
		/// </summary>
		private void OnCellUpdating( object sender, Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventArgs args )
		{
			OnCellUpdating( (TemplateCellUpdatingEventArgs)WidgetUtilities.ToExternalObject(args) );
		}

		/// <summary>
		/// Raises the 'CellUpdating' event.
		/// </summary>
		/// <param name="e">The event data associated with the 'CellUpdating' event.</param>
		protected virtual void OnCellUpdating( TemplateCellUpdatingEventArgs e )
		{
			// The local copy keeps the null check and the call on the same delegate, even if the
			// field changes in between.
			TemplateCellUpdatingEventHandler handler = _cellUpdating;
			if ( handler != null ) handler( this, e );
		}



		/// <summary>
		/// Occurs when a template cell of the column is about to be updated.
		/// </summary>
		public event TemplateCellUpdatingEventHandler CellUpdating
		{
		    add
		    {
				var oldValue = _cellUpdating;
		        this._cellUpdating = (TemplateCellUpdatingEventHandler)Delegate.Combine( this._cellUpdating, value );

				// This subscribes only when the list goes from empty to non-empty, so the
				// implementation holds one subscription however many handlers there are. For
				// example, adding handlers A and then B subscribes on A only.
				if (_cellUpdating != null && oldValue == null)
				{
					this.Implementation.CellUpdating += new Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventHandler(OnCellUpdating);
				}
				this.Implementation.OnEventChanged("CellUpdating");
			}

			remove
			{
				var oldValue = _cellUpdating;
				this._cellUpdating = (TemplateCellUpdatingEventHandler)Delegate.Remove( this._cellUpdating, value );

				// This unsubscribes only when the last handler is removed. Removing a handler that
				// is not in the list leaves both the list and the subscription unchanged.
				if (_cellUpdating == null && oldValue != null)
				{
					// A newly created delegate still detaches the earlier one, because delegates
					// compare equal when their target and method match.
					this.Implementation.CellUpdating -= new Infragistics.Controls.Grid.Implementation.TemplateCellUpdatingEventHandler(OnCellUpdating);
				}
				this.Implementation.OnEventChanged( "CellUpdating" );
			}
		} 

		#endregion // Events
	}
}
