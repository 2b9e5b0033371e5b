/*
 * Presents the grid's internal collection of column property setters as an observable collection
 * of the public ColumnPropertySetter type. The adapter converts each item between its
 * implementation and public forms on every access, so the list's contents live in the
 * implementation. The static constructor runs the data grid's external object registration before
 * use.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnPropertySettersCollectionImplementation = Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection;
using ColumnPropertySetterImplementation = Infragistics.Controls.Grid.Implementation.ColumnPropertySetter;
namespace Infragistics.Controls.Grids
{
	public class ColumnPropertySettersCollection : Infragistics.Collections.ObservableCollectionWrapper<ColumnPropertySetter>, IWidgetExternalObject
	{
		internal readonly ColumnPropertySettersCollectionImplementation _implementation;
		public ColumnPropertySettersCollection()
			 : this(new ColumnPropertySettersCollectionImplementation())
		{
		}
		internal ColumnPropertySettersCollection(ColumnPropertySettersCollectionImplementation impl)
			 : base(new Infragistics.Collections.AdapterNotifyCollection<ColumnPropertySetter, ColumnPropertySetterImplementation>(impl, zz => (ColumnPropertySetter)(WidgetUtilities.ToExternalObject(zz)), zz => (ColumnPropertySetterImplementation)WidgetUtilities.FromExternalObject(zz)))
		{
			this._implementation = impl;
			// The back-reference lets the implementation collection resolve to this wrapper.
			this._implementation.ExternalObject = this;
		}
		static ColumnPropertySettersCollection()
		{
			DataGridExternalObjectRegistration.Init();
		}
		internal ColumnPropertySettersCollectionImplementation Implementation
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
				return ((Infragistics.Controls.Grid.Implementation.ColumnPropertySettersCollection)_implementation);
			}
		}
	}
}
