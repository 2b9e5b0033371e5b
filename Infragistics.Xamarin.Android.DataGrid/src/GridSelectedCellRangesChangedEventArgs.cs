using System;
namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">Event args passed as a parameter to <see cref="P:Infragistics.Controls.Grid.DataGrid.SelectedCellRangesChanged"/> delegate.
	///
	/// </p>
	/// </summary>
	public class GridSelectedCellRangesChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{	
		/// <summary>
		/// Holds the three range collections; each public getter below maps one of them to its
		/// public wrapper.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs _implementation;
	
		public GridSelectedCellRangesChangedEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs() )
		{
		}
	
		/// <summary>
		/// Sets the back-reference so the internal args map back to this object rather than to a
		/// new wrapper.
		/// </summary>
		internal GridSelectedCellRangesChangedEventArgs( Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs impl )
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}
	
		/// <summary>
		/// Registration must exist before the getters call ToExternalObject, or the internal range
		/// collections could not be converted to GridSelectedCellRangesCollection.
		/// </summary>
		static GridSelectedCellRangesChangedEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}
	
		/// <summary >
		///	<p class="body">Returns the grid selected cell ranges collection that contains the newly added ranges.</p>
		/// </summary>
		public GridSelectedCellRangesCollection AddedRanges
		{
			get
			{
				// Each read converts through WidgetUtilities; because each internal collection
				// stores its wrapper, repeated reads are expected to yield the same
				// GridSelectedCellRangesCollection instance.
				return (GridSelectedCellRangesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.AddedRanges );
			}
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesChangedEventArgs Implementation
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
		///	<p class="body">Returns the grid selected cell ranges collection that contains the newly removed ranges.</p>
		/// </summary>
		public GridSelectedCellRangesCollection RemovedRanges
		{
			get
			{
				// Same conversion as AddedRanges but over the removed set; the cast fails if the
				// mapping yields another type.
				return (GridSelectedCellRangesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.RemovedRanges );
			}
		}
	
		/// <summary >
		///	<p class="body">Returns the grid selected cell ranges collection that contains the ranges that have been updated.</p>
		/// </summary>
		public GridSelectedCellRangesCollection UpdatedRanges
		{
			get
			{
				// Updated ranges are kept apart from added and removed ones, so a handler that
				// only reads added and removed ranges misses ranges that changed in place.
				return (GridSelectedCellRangesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.UpdatedRanges );
			}
		}
	
	}
}
