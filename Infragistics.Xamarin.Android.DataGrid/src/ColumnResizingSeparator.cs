/*
 * Wraps the separator drawn while a column is resized, on top of DefinitionBase. Its width is
 * exposed in device-independent units and stored by the implementation in pixels, with
 * AndroidAPIConverter converting in both directions.
 */
using Android.Util;
using Infragistics.Controls.Grid.Implementation;
using ColumnResizingSeparatorImplementation = Infragistics.Controls.Grid.Implementation.ColumnResizingSeparator;
namespace Infragistics.Controls.Grids
{
	public class ColumnResizingSeparator : DefinitionBase
	{
		public ColumnResizingSeparator()
			 : this(new ColumnResizingSeparatorImplementation())
		{
		}
		internal ColumnResizingSeparator(ColumnResizingSeparatorImplementation impl)
			 : base(impl)
		{
		}
		internal new Infragistics.Controls.Grid.Implementation.ColumnResizingSeparator Implementation
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.ColumnResizingSeparator)_implementation);
			}
		}
		public int SeparatorWidth
		{
			get
			{
				// The (int) cast truncates whatever fraction the pixel-to-dip conversion yields.
				return (int)AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, Implementation.SeparatorWidth);
			}
			set
			{
				Implementation.SeparatorWidth = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// The unit is chosen by the caller, and the result is still stored in pixels.
		/// </summary>
		public void SetSeparatorWidth(ComplexUnitType unit, int value)
		{
			this.Implementation.SeparatorWidth = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// Only SeparatorWidth is forwarded again here, and the base handles the rest.
			if (propertyName == "SeparatorWidth")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
}
