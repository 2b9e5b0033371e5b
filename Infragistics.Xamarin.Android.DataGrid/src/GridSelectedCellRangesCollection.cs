/*
 * Exposes an internal collection of selected cell ranges as an observable collection of public
 * CellRange objects. Each element crosses between the two sides through an adapter built from a
 * pair of conversion lambdas. The internal collection holds a back-link to this wrapper, so the
 * two remain paired.
 */
namespace Infragistics.Controls.Grids
{
	/// <summary >
	///	<p class="body">Represents a collection of <see cref="CellRange"/> objects.
	///
	/// </p>
	/// </summary>
	public class GridSelectedCellRangesCollection : Infragistics.Collections.ObservableCollectionWrapper<CellRange>, Infragistics.Portable.Runtime.IWidgetExternalObject
	{
		internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection _implementation;
	
		public GridSelectedCellRangesCollection()
			: this( new Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection() )
		{
		}
	
		/// <summary>
		/// The base call builds the adapter around impl before this body runs. Reads use the first
		/// lambda and writes use the second, and either cast throws if a converted range has the
		/// wrong type.
		/// </summary>
		internal GridSelectedCellRangesCollection( Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection impl )
			: base( new Infragistics.Collections.AdapterNotifyCollection<CellRange, Infragistics.Controls.Grid.Implementation.CellRange>(
				impl,
				internalRange => (CellRange)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( internalRange ),
				externalRange => (Infragistics.Controls.Grid.Implementation.CellRange)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject( externalRange ) ) )
		{
			_implementation = impl;
			// Pairs the internal collection with this wrapper once the field holds it.
			_implementation.ExternalObject = this;
		}
	
		static GridSelectedCellRangesCollection()
		{
			// Static registration runs once per type, before any range collection wrapper is
			// created.
			DataGridExternalObjectRegistration.Init();
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridSelectedCellRangesCollection Implementation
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
