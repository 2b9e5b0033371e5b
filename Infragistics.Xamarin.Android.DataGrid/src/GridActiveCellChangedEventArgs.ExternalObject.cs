using System;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grids
{
	/**
	 * Provides arguments for events that are raised due to changes to the current cell.
	 */
	public class GridActiveCellChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
		/// <summary>
		/// Readonly, set once in the constructor, so the wrapper and its implementation stay paired
		/// for life.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs _implementation;

		#region Constructor

		/**
		 * Initializes a new instance of the `GridActiveCellChangedEventArgs` class.
		 */
		public GridActiveCellChangedEventArgs() : this(new Controls.Grid.Implementation.GridActiveCellChangedEventArgs())
		{
		}

		/// <summary>
		/// Setting ExternalObject links the implementation back to this wrapper, so conversion can
		/// return this instance.
		/// </summary>
		internal GridActiveCellChangedEventArgs(Controls.Grid.Implementation.GridActiveCellChangedEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Registration runs before first use, which ToExternalObject needs in order to map
		/// positions to their wrappers.
		/// </summary>
		static GridActiveCellChangedEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}
		#endregion // Constructor

		#region Methods
		#endregion // Methods

		#region Properties
		internal Infragistics.Controls.Grid.Implementation.GridActiveCellChangedEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		/**
		 * Gets the `GridCellPosition` representing the new active cell.
		 */
		public GridCellPosition NewActiveCell
		{
			get
			{
				// Each read converts the inner position into its public GridCellPosition wrapper;
				// the cast throws if it maps to another type.
				return (GridCellPosition)WidgetUtilities.ToExternalObject(this.Implementation.NewActiveCell);
			}
		}

		/**
		 * Gets the `GridCellPosition` representing the old active cell
		 */
		public GridCellPosition OldActiveCell
		{
			get
			{
				return (GridCellPosition)WidgetUtilities.ToExternalObject(this.Implementation.OldActiveCell);
			}
		}
		#endregion // Properties
	}
}
