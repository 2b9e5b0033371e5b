/*
 * Represents a column width as a numeric value, a star-sized flag and a minimum width, all stored
 * on the implementation. Only MinimumWidth crosses units: it is exposed in dips and kept in
 * pixels. Default and Parse obtain implementation objects and return their public wrappers.
 */
using Android.Util;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnWidthImplementation = Infragistics.Controls.Grid.Implementation.ColumnWidth;
namespace Infragistics.Controls.Grids
{
	public class ColumnWidth : IWidgetExternalObject
	{
		internal readonly ColumnWidthImplementation _implementation;
		public ColumnWidth()
			 : this(new ColumnWidthImplementation())
		{
		}
		internal ColumnWidth(ColumnWidthImplementation impl)
			 : base()
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		static ColumnWidth()
		{
			DataGridExternalObjectRegistration.Init();
		}
		public static ColumnWidth Default
		{
			get
			{
				// Each read fetches the implementation's Default and maps it through
				// ToExternalObject.
				return (ColumnWidth)WidgetUtilities.ToExternalObject(Infragistics.Controls.Grid.Implementation.ColumnWidth.Default);
			}
		}
		internal ColumnWidthImplementation Implementation
		{
			get
			{
				return _implementation;
			}
		}
		public bool IsStarSized
		{
			get
			{
				return Implementation.IsStarSized;
			}
			set
			{
				Implementation.IsStarSized = value;
			}
		}
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.ColumnWidth)_implementation);
			}
		}
		public double MinimumWidth
		{
			get
			{
				// Unlike the separator widths, the result stays a double and is not truncated.
				return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, Implementation.MinimumWidth);
			}
			set
			{
				Implementation.MinimumWidth = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// The caller picks the unit, and the value is still stored in pixels.
		/// </summary>
		public void SetMinimumWidth(ComplexUnitType unit, double value)
		{
			this.Implementation.MinimumWidth = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		public double Value
		{
			get
			{
				// Value passes through with no unit conversion, unlike MinimumWidth.
				return Implementation.Value;
			}
			set
			{
				Implementation.Value = value;
			}
		}
		public static ColumnWidth Parse(string value)
		{
			// Parsing is done entirely by the implementation, and its result is then wrapped.
			return (ColumnWidth)WidgetUtilities.ToExternalObject(Infragistics.Controls.Grid.Implementation.ColumnWidth.Parse(value));
		}
	}
}
