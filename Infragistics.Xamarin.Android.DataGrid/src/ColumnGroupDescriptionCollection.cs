/*
 * Presents the grid's internal collection of column group descriptions as an observable collection
 * of the public ColumnGroupDescription type. The base adapter sits over the implementation
 * collection and converts items in both directions, so reads and writes act on the
 * implementation's contents. The static constructor runs the data grid's external object
 * registration before any instance is built.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnGroupDescriptionCollectionImplementation = Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection;
using ColumnGroupDescriptionImplementation = Infragistics.Controls.Grid.Implementation.ColumnGroupDescription;
namespace Infragistics.Controls.Grids
{
	[WidgetTreatAsCollection("Infragistics.Controls.Grid.Implementation.ColumnGroupDescription")]
	public class ColumnGroupDescriptionCollection : Infragistics.Collections.ObservableCollectionWrapper<ColumnGroupDescription>, IWidgetExternalObject
	{
		internal readonly ColumnGroupDescriptionCollectionImplementation _implementation;
		public ColumnGroupDescriptionCollection()
			 : this(new ColumnGroupDescriptionCollectionImplementation())
		{
		}
		internal ColumnGroupDescriptionCollection(ColumnGroupDescriptionCollectionImplementation impl)
			 : base(new Infragistics.Collections.AdapterNotifyCollection<ColumnGroupDescription, ColumnGroupDescriptionImplementation>(impl, zz => (ColumnGroupDescription)(WidgetUtilities.ToExternalObject(zz)), zz => (ColumnGroupDescriptionImplementation)WidgetUtilities.FromExternalObject(zz)))
		{
			this._implementation = impl;
			// Linking back lets the implementation be resolved to this same wrapper later.
			this._implementation.ExternalObject = this;
		}
		static ColumnGroupDescriptionCollection()
		{
			DataGridExternalObjectRegistration.Init();
		}
		internal ColumnGroupDescriptionCollectionImplementation Implementation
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
				return ((Infragistics.Controls.Grid.Implementation.ColumnGroupDescriptionCollection)_implementation);
			}
		}
	}
}
