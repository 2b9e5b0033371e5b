using System;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A <see cref="Header"/> which hosts template header cells.
	/// </summary>
	/// <seealso cref="Header"/>
	/// <seealso cref="TemplateColumn"/>
	public partial class TemplateHeader : Header
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="TemplateHeader"/> class.
		/// </summary>
		public TemplateHeader()
			: this( new Infragistics.Controls.Grid.Implementation.TemplateHeader() )
		{
		}

		internal TemplateHeader(Infragistics.Controls.Grid.Implementation.TemplateHeader impl)
			: base( impl )
		{
		}

		internal new Infragistics.Controls.Grid.Implementation.TemplateHeader Implementation { get { return (Infragistics.Controls.Grid.Implementation.TemplateHeader)this._implementation; } }


		#endregion // Constructor

		#region Base Class Overrides

		internal override void OnImplementation_PropertyChanged( string propertyName )
		{
			base.OnImplementation_PropertyChanged( propertyName );

		}

		#endregion // Base Class Overrides

		#region Events

		/// <summary>
		/// Combined list of public subscribers; null means nobody is listening.
		/// </summary>
		private TemplateHeaderCellUpdatingEventHandler _cellUpdating = null;

		/// <summary>
		/// Bridges the model event to the public one by swapping the model args for their wrapper.
		/// </summary>
		private void OnCellUpdating( object sender, Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventArgs args )
		{
			OnCellUpdating( (TemplateHeaderCellUpdatingEventArgs)WidgetUtilities.ToExternalObject(args) );
		}

		/// <summary>
		/// Raises the 'CellUpdating' event.
		/// </summary>
		/// <param name="e">The event data associated with the 'CellUpdating' event.</param>
		protected virtual void OnCellUpdating( TemplateHeaderCellUpdatingEventArgs e )
		{
			// Copying to a local first means a handler removed on another thread between the null
			// check and the call cannot cause a NullReferenceException.
			TemplateHeaderCellUpdatingEventHandler handler = _cellUpdating;
			if ( handler != null ) handler( this, e );
		}



		/// <summary>
		/// Event indicating that a cell's Content Presenter is about to
		/// be updated. Used for customizing template cell's contents.
		/// </summary>
		public event TemplateHeaderCellUpdatingEventHandler CellUpdating
		{
		    add
		    {
				var oldValue = _cellUpdating;
		        this._cellUpdating = (TemplateHeaderCellUpdatingEventHandler)Delegate.Combine( this._cellUpdating, value );

				// Hooks the model only on the change from no subscribers to some, so the model
				// holds one forwarding handler however many are added.
				if (_cellUpdating != null && oldValue == null)
				{
					this.Implementation.CellUpdating += new Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventHandler(OnCellUpdating);
				}
				// Called on every add, so the model is told each time the subscriber set may have
				// changed.
				this.Implementation.OnEventChanged("CellUpdating");
			}

			remove
			{
				var oldValue = _cellUpdating;
				this._cellUpdating = (TemplateHeaderCellUpdatingEventHandler)Delegate.Remove( this._cellUpdating, value );

				// Unhooks only when the last subscriber goes; removing an unknown handler changes
				// nothing.
				if (_cellUpdating == null && oldValue != null)
				{
					// A new delegate removes the earlier one because delegates with the same
					// target and method are equal.
					this.Implementation.CellUpdating -= new Infragistics.Controls.Grid.Implementation.TemplateHeaderCellUpdatingEventHandler(OnCellUpdating);
				}
				this.Implementation.OnEventChanged( "CellUpdating" );
			}
		} 

		#endregion // Events
	}
}
