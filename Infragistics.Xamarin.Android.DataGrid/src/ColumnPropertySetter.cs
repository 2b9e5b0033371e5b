/*
 * Holds a column name, a property name and a value, all stored on the implementation object rather
 * than in this class. Every public constructor creates an implementation and passes it to the
 * internal constructor, which links it back to this wrapper.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnPropertySetterImplementation = Infragistics.Controls.Grid.Implementation.ColumnPropertySetter;
namespace Infragistics.Controls.Grids
{
	public class ColumnPropertySetter : IWidgetExternalObject
	{
		internal readonly ColumnPropertySetterImplementation _implementation;
		public ColumnPropertySetter()
			 : this(new ColumnPropertySetterImplementation())
		{
		}
		/// <summary>
		/// The three arguments go straight to the implementation's constructor, and no check is
		/// made here.
		/// </summary>
		public ColumnPropertySetter(string columnName, string propertyName, object value)
			 : this(new ColumnPropertySetterImplementation(columnName, propertyName, value))
		{
		}
		internal ColumnPropertySetter(ColumnPropertySetterImplementation impl)
			 : base()
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		static ColumnPropertySetter()
		{
			DataGridExternalObjectRegistration.Init();
		}
		public string ColumnName
		{
			get
			{
				return Implementation.ColumnName;
			}
			set
			{
				Implementation.ColumnName = value;
			}
		}
		internal ColumnPropertySetterImplementation Implementation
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
				return ((Infragistics.Controls.Grid.Implementation.ColumnPropertySetter)_implementation);
			}
		}
		public string PropertyName
		{
			get
			{
				return Implementation.PropertyName;
			}
			set
			{
				Implementation.PropertyName = value;
			}
		}
		public object Value
		{
			// Value is an untyped object and passes through with no unit or type conversion.
			get
			{
				return Implementation.Value;
			}
			set
			{
				Implementation.Value = value;
			}
		}
	}
}
