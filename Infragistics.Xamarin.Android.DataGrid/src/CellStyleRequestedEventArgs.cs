namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">Arguments of the CellStyleKeyRequested event: the value and row of a cell, and the style key chosen for it.</p>
	/// </summary>
	public class CellStyleRequestedEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs _implementation;

		internal CellStyleRequestedEventArgs( Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs impl )
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}

		static CellStyleRequestedEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}

		internal Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs Implementation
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
		///	<p class="body">Gets the value of the cell.</p>
		/// </summary>
		public object ResolvedValue
		{
			get { return Implementation.ResolvedValue; }
		}

		/// <summary >
		///	<p class="body">Gets the row of the cell.</p>
		/// </summary>
		public int RowNumber
		{
			get { return Implementation.RowNumber; }
		}

		/// <summary >
		///	<p class="body">Gets or sets the style key of the cell; cells with the same key share recycled views.</p>
		/// </summary>
		public string StyleKey
		{
			get { return Implementation.StyleKey; }
			set { Implementation.StyleKey = value; }
		}
	}
}
