/*
 * Presents the grid's internal collection of column summary descriptions as an observable
 * collection of public ColumnSummaryDescription items. The adapter converts items both ways on
 * access, so the data stays in the implementation collection. The static constructor runs the data
 * grid's external object registration before use.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnSummaryDescriptionCollectionImplementation = Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection;
using ColumnSummaryDescriptionImplementation = Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription;
namespace Infragistics.Controls.Grids
{
	[WidgetTreatAsCollection("Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription")]
	public class ColumnSummaryDescriptionCollection : Infragistics.Collections.ObservableCollectionWrapper<ColumnSummaryDescription>, IWidgetExternalObject
	{
		internal readonly ColumnSummaryDescriptionCollectionImplementation _implementation;
		public ColumnSummaryDescriptionCollection()
			 : this(new ColumnSummaryDescriptionCollectionImplementation())
		{
		}
		internal ColumnSummaryDescriptionCollection(ColumnSummaryDescriptionCollectionImplementation impl)
			 : base(new Infragistics.Collections.AdapterNotifyCollection<ColumnSummaryDescription, ColumnSummaryDescriptionImplementation>(impl, zz => (ColumnSummaryDescription)(WidgetUtilities.ToExternalObject(zz)), zz => (ColumnSummaryDescriptionImplementation)WidgetUtilities.FromExternalObject(zz)))
		{
			this._implementation = impl;
			// The back-reference lets the implementation collection resolve to this wrapper.
			this._implementation.ExternalObject = this;
		}
		static ColumnSummaryDescriptionCollection()
		{
			DataGridExternalObjectRegistration.Init();
		}
		internal ColumnSummaryDescriptionCollectionImplementation Implementation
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
				return ((Infragistics.Controls.Grid.Implementation.ColumnSummaryDescriptionCollection)_implementation);
			}
		}
	}
}
