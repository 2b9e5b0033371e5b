using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">Identifies a cell of the grid by its row (item or primary key) and column.</p>
	/// </summary>
	public class CellKey : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.CellKey _implementation;

		public CellKey()
			: this( new Infragistics.Controls.Grid.Implementation.CellKey() )
		{
		}

		internal CellKey( Infragistics.Controls.Grid.Implementation.CellKey impl )
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}

		static CellKey()
		{
			DataGridExternalObjectRegistration.Init();
		}

		internal Infragistics.Controls.Grid.Implementation.CellKey Implementation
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
		///	<p class="body">Gets or sets the primary key of the cell's row.</p>
		/// </summary>
		public PrimaryKeyValue PrimaryKey
		{
			get
			{
				return (PrimaryKeyValue)WidgetUtilities.ToExternalObject(Implementation.PrimaryKey);
			}
			set
			{
				Implementation.PrimaryKey = (Infragistics.Controls.Grid.PrimaryKeyValue)WidgetUtilities.FromExternalObject(value);
			}
		}

		/// <summary >
		///	<p class="body">Gets or sets the data item of the cell's row.</p>
		/// </summary>
		public object RowItem
		{
			get
			{
				return Implementation.RowItem;
			}
			set
			{
				Implementation.RowItem = value;
			}
		}

		/// <summary >
		///	<p class="body">Gets or sets the unique key of the cell's column.</p>
		/// </summary>
		public string ColumnUniqueKey
		{
			get
			{
				return Implementation.ColumnUniqueKey;
			}
			set
			{
				Implementation.ColumnUniqueKey = value;
			}
		}

		/// <summary >
		///	<p class="body">Gets the column the key resolves to, if any.</p>
		/// </summary>
		public Column ResolvedColumn
		{
			get
			{
				return (Column)WidgetUtilities.ToExternalObject(Implementation.ResolvedColumn);
			}
		}
	}
}
