/*
 * Wraps an internal selected-cells-changed event argument object for public handlers. The wrapper
 * holds one internal instance, which it creates itself when built through the parameterless
 * constructor. It links itself to that instance as the external object. Reading AddedCells or
 * RemovedCells converts the matching internal collection to the public GridSelectedCellsCollection
 * type.
 */
using System;
namespace Infragistics.Controls.Grids
{
	public class GridSelectedCellsChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{	
		internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs _implementation;
	
		public GridSelectedCellsChangedEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs() )
		{
		}
	
		/// <summary>
		/// Stores impl first, then gives it a back-link to this wrapper, so the internal args and
		/// the public args refer to each other.
		/// </summary>
		internal GridSelectedCellsChangedEventArgs( Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs impl )
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}
	
		static GridSelectedCellsChangedEventArgs()
		{
			// The static constructor runs once, before first use of the type, so registration
			// precedes any conversion done through this class.
			DataGridExternalObjectRegistration.Init();
		}
	
		/// <summary >
		///	<p class="body">Returns the cells that have been added the <see cref="P:Infragistics.Controls.Grid.DataGrid.SelectedCells"/>.</p>
		/// </summary>
		public GridSelectedCellsCollection AddedCells
		{
			get
			{
				// Converts on each read without caching, and the cast throws if the converted
				// object is not a GridSelectedCellsCollection.
				return (GridSelectedCellsCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.AddedCells );
			}
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridSelectedCellsChangedEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return Implementation;
			}
		}
	
		/// <summary >
		///	<p class="body">Returns the cells that have been removed the <see cref="P:Infragistics.Controls.Grid.DataGrid.SelectedCells"/>.</p>
		/// </summary>
		public GridSelectedCellsCollection RemovedCells
		{
			get
			{
				// Converted in the same way as AddedCells, from the internal collection of cells
				// that left the selection.
				return (GridSelectedCellsCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.RemovedCells );
			}
		}
	
	}
}
