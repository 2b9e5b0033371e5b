namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">A block of selected cells, from a start to an end row and column, both ends included.</p>
	/// </summary>
	public class CellRange : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.CellRange _implementation;

		public CellRange()
			: this( new Infragistics.Controls.Grid.Implementation.CellRange() )
		{
		}

		internal CellRange( Infragistics.Controls.Grid.Implementation.CellRange impl )
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}

		static CellRange()
		{
			DataGridExternalObjectRegistration.Init();
		}

		internal Infragistics.Controls.Grid.Implementation.CellRange Implementation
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
		///	<p class="body">Gets or sets the first column of the range.</p>
		/// </summary>
		public int StartColumn
		{
			get { return Implementation.StartColumn; }
			set { Implementation.StartColumn = value; }
		}

		/// <summary >
		///	<p class="body">Gets or sets the last column of the range.</p>
		/// </summary>
		public int EndColumn
		{
			get { return Implementation.EndColumn; }
			set { Implementation.EndColumn = value; }
		}

		/// <summary >
		///	<p class="body">Gets or sets the first row of the range.</p>
		/// </summary>
		public int StartRow
		{
			get { return Implementation.StartRow; }
			set { Implementation.StartRow = value; }
		}

		/// <summary >
		///	<p class="body">Gets or sets the last row of the range.</p>
		/// </summary>
		public int EndRow
		{
			get { return Implementation.EndRow; }
			set { Implementation.EndRow = value; }
		}
	}
}
