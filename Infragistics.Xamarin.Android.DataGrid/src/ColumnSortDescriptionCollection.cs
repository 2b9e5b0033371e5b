/*
 * Presents the grid's internal collection of column sort descriptions as an observable collection
 * of public ColumnSortDescription items. The adapter converts items both ways on access, so the
 * stored data lives in the implementation collection. The static constructor runs the data grid's
 * external object registration before use.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnSortDescriptionCollectionImplementation = Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection;
using ColumnSortDescriptionImplementation = Infragistics.Controls.Grid.Implementation.ColumnSortDescription;
namespace Infragistics.Controls.Grids
{
	[WidgetTreatAsCollection("Infragistics.Controls.Grid.Implementation.ColumnSortDescription")]
	public class ColumnSortDescriptionCollection : Infragistics.Collections.ObservableCollectionWrapper<ColumnSortDescription>, IWidgetExternalObject
	{
		internal readonly ColumnSortDescriptionCollectionImplementation _implementation;
		public ColumnSortDescriptionCollection()
			 : this(new ColumnSortDescriptionCollectionImplementation())
		{
		}
		internal ColumnSortDescriptionCollection(ColumnSortDescriptionCollectionImplementation impl)
			 : base(new Infragistics.Collections.AdapterNotifyCollection<ColumnSortDescription, ColumnSortDescriptionImplementation>(impl, zz => (ColumnSortDescription)(WidgetUtilities.ToExternalObject(zz)), zz => (ColumnSortDescriptionImplementation)WidgetUtilities.FromExternalObject(zz)))
		{
			this._implementation = impl;
			// Linking back lets code that holds the implementation find this wrapper.
			this._implementation.ExternalObject = this;
		}
		static ColumnSortDescriptionCollection()
		{
			DataGridExternalObjectRegistration.Init();
		}
		internal ColumnSortDescriptionCollectionImplementation Implementation
		{
			get
			{
				return _implementation;
			}
		}
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.ColumnSortDescriptionCollection)_implementation);
			}
		}
	}
}
