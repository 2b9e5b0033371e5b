/*
 * Wraps an internal cell-click event argument object for public code. Each wrapper holds exactly
 * one internal instance and registers itself on it as the external object. When CellInfo or Grid
 * is read, it converts the internal value to its public type.
 */
using System;
namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">Event args passed as a parameter to <see cref="P:Infragistics.Controls.Grid.DataGrid.CellClicked"/> delegate.</p>
	/// </summary>
	public class GridCellEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{	
		internal readonly Infragistics.Controls.Grid.Implementation.GridCellEventArgs _implementation;
	
		public GridCellEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.GridCellEventArgs() )
		{
		}
	
		internal GridCellEventArgs( Infragistics.Controls.Grid.Implementation.GridCellEventArgs impl )
		{
			_implementation = impl;
			// Sets the back-link only after the field is assigned, so the internal object refers
			// to a fully built wrapper and either side of the pair can reach the other.
			_implementation.ExternalObject = this;
		}
	
		static GridCellEventArgs()
		{
			// A static constructor runs once, before the first instance is created or a static
			// member is used, so this registration always precedes any wrapper of this type.
			DataGridExternalObjectRegistration.Init();
		}
	
		/// <summary >
		///	<p class="body">Clicked <see cref="Infragistics.Controls.Grid.CellInfo"/>.</p>
		/// </summary>
		public CellInfo CellInfo
		{
			get
			{
				// The result of ToExternalObject is cast, so the getter throws at run time if the
				// conversion returns an object that is not a CellInfo.
				return (CellInfo)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.CellInfo );
			}
		}
	
		/// <summary >
		///	<p class="body">The <see cref="DataGrid"/>.</p>
		/// </summary>
		public DataGridView Grid
		{
			get
			{
				return (DataGridView)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.Grid );
			}
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridCellEventArgs Implementation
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
	}
}
