/*
 * Wraps the separator drawn while a column is moved, on top of DefinitionBase. The public width is
 * in device-independent units, and the implementation holds it in pixels, so every read and write
 * goes through AndroidAPIConverter.
 */
using Android.Util;
using Infragistics.Controls.Grid.Implementation;
using ColumnMovingSeparatorImplementation = Infragistics.Controls.Grid.Implementation.ColumnMovingSeparator;
namespace Infragistics.Controls.Grids
{
	public class ColumnMovingSeparator : DefinitionBase
	{
		public ColumnMovingSeparator()
			 : this(new ColumnMovingSeparatorImplementation())
		{
		}
		internal ColumnMovingSeparator(ColumnMovingSeparatorImplementation impl)
			 : base(impl)
		{
		}
		internal new Infragistics.Controls.Grid.Implementation.ColumnMovingSeparator Implementation
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.ColumnMovingSeparator)_implementation);
			}
		}
		public int SeparatorWidth
		{
			get
			{
				// The (int) cast drops any fractional part left by the pixel-to-dip conversion.
				return (int)AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, Implementation.SeparatorWidth);
			}
			set
			{
				Implementation.SeparatorWidth = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
			}
		}
		/// <summary>
		/// Lets the caller state the unit instead of assuming dips, and the value is still
		/// converted to pixels before it is stored.
		/// </summary>
		public void SetSeparatorWidth(ComplexUnitType unit, int value)
		{
			this.Implementation.SeparatorWidth = AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		internal override void OnImplementation_PropertyChanged(string propertyName)
		{
			base.OnImplementation_PropertyChanged(propertyName);
			// The base handles the other properties, and only SeparatorWidth is raised again to
			// this object's listeners.
			if (propertyName == "SeparatorWidth")
			{
				OnPropertyChanged(propertyName);
			}
		}
	}
}
