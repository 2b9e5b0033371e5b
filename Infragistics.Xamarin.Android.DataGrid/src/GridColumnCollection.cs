/*
 * Exposes the grid's internal column collection as an observable collection of public Column
 * objects. Elements pass through an adapter that holds one conversion for each direction, internal
 * to external and external to internal. The internal collection keeps a link back to this wrapper.
 */
namespace Infragistics.Controls.Grids
{
	public class GridColumnCollection : Infragistics.Collections.ObservableCollectionWrapper<Column>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.GridColumnCollection _implementation;
	
		public GridColumnCollection()
			: this( new Infragistics.Controls.Grid.Implementation.GridColumnCollection() )
		{
		}
	
		/// <summary>
		/// The base constructor runs before this body, so the adapter already wraps impl when the
		/// fields below are set. Either lambda's cast throws if a converted element is not of the
		/// expected type.
		/// </summary>
		internal GridColumnCollection( Infragistics.Controls.Grid.Implementation.GridColumnCollection impl )
			: base( new Infragistics.Collections.AdapterNotifyCollection<Column, Infragistics.Controls.Grid.Implementation.Column>(
				impl,
				internalColumn => (Column)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( internalColumn ),
				externalColumn => (Infragistics.Controls.Grid.Implementation.Column)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject( externalColumn ) ) )
		{
			_implementation = impl;
			_implementation.ExternalObject = this;
		}
	
		static GridColumnCollection()
		{
			// Runs once per type before first use, so registration is done before any column
			// collection wrapper is built.
			DataGridExternalObjectRegistration.Init();
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridColumnCollection Implementation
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
