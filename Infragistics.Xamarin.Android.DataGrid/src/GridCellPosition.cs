namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">Provides a Grid's cell position. The position is relative to the parent grid's data.</p>
	/// </summary>
	public class GridCellPosition : Infragistics.Portable.Runtime.IWidgetExternalObject
	{	
		/// <summary>
		/// Fixed at construction; every property below reads and writes through this object, so the
		/// wrapper holds no state of its own.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.GridCellPosition _implementation;
	
		public GridCellPosition()
			: this( new Infragistics.Controls.Grid.Implementation.GridCellPosition() )
		{
		}
	
		internal GridCellPosition( Infragistics.Controls.Grid.Implementation.GridCellPosition impl )
		{
			// The assignment order matters only in that ExternalObject must be set before the
			// wrapper is handed out, or reverse lookup would miss it.
			_implementation = impl;
			_implementation.ExternalObject = this;
		}
	
		/// <summary>
		/// Registration runs once per type before any instance or static member is used.
		/// </summary>
		static GridCellPosition()
		{
			DataGridExternalObjectRegistration.Init();
		}
	
		/// <summary >
		///	<p class="body">Gets or sets the column unique key.</p>
		/// </summary>
		public string ColumnUniqueKey
		{
			get
			{
				return Implementation.ColumnUniqueKey;
			}
	
			// Writes straight through, so values seen by the grid change at once with no
			// validation here.
			set
			{
				Implementation.ColumnUniqueKey = value;
			}
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridCellPosition Implementation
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
		///	<p class="body">Gets or sets the row index of the column's relative to the parent grid's data.</p>
		/// </summary>
		public int RowIndex
		{
			get
			{
				return Implementation.RowIndex;
			}
	
			// Not range-checked here; any int is passed to the implementation as is.
			set
			{
				Implementation.RowIndex = value;
			}
		}
	
	}
}
