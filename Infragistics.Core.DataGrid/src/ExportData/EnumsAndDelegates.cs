/*
 * Declares the alignment and sort-direction enumerations twice: one set for export data, and one
 * widget-facing set that carries the platform attributes, along with the animation-mode
 * enumerations. The matching alignment enums list the same members in the same order, so their
 * underlying integer values line up. The file also declares delegate signatures for cell model
 * reconciling, cell style requests, column hidden changes and column cell property updates, plus a
 * small interface for converting device pixels to pixels.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Controls.Grid.ExportData
{
	public enum CellContentVerticalAlignment
	{
		Top,
		Center,
		Bottom,
		Stretch,
		Auto
	}

	public enum CellContentHorizontalAlignment
	{
		Left,
		Center,
		Right,
		Stretch,
		Auto
	}

	public enum ColumnSortDirection
	{
		None,
		Ascending,
		Descending
	}
}
namespace Infragistics.Controls.Grids
{
	[WpfWidget]
	[XamWidget]
	[DontHide]
	public enum CellContentHorizontalAlignment
	{                                      
		Left,
		Center,
		Right,
		Stretch,
		Auto
	}

	[WpfWidget]
	[XamWidget]
	[DontHide]
	public enum CellContentVerticalAlignment
	{
		Top,
		Center,
		Bottom,
		Stretch,
		Auto
	}

	[WpfWidget]
	[XamWidget]
	[DontHide]
	public enum CellPropertyAnimationType
	{
		DoubleValue,
		NumberValue,
		BrushValue,
		FontValue,
		EnumValue,
		BoolValue,
		IntValue,
		DateValue,
		StringValue,
		ObjectValue,
		IgnoredValue,
		None
	}

	[WpfWidget]
	[XamWidget]
	[DontHide]
	public enum CellDataLoadedAnimationMode
	{
		/// <summary>
		/// Auto is the first member, so it has the value 0 and an unassigned field of this type
		/// reads as Auto.
		/// </summary>
		Auto,
		None,
		CrossFade,
	}
	[WpfWidget]
	[XamWidget]
	[DontHide]
	public enum CellSelectionAnimationMode
	{
		Auto,
		None,
		ColorBlend,
	}


	[WpfWidget]
	[XamWidget]
	[DontHide]
	public enum ColumnExchangingAnimationMode
	{
		/// <summary>
		/// Auto is 0, so Inherit, NotSet and a default-initialized value all compare equal to it.
		/// </summary>
		Auto,
		None,
		SlideToLeft,
		SlideToRight,
		SlideToTop,
		SlideToBottom,
		Crossfade,
		SlideToLeftAndCrossfade,
		SlideToRightAndCrossfade,
		SlideToTopAndCrossfade,
		SlideToBottomAndCrossfade,
		// Auto leaves the choice to the column; the grid-level code tests for it as Inherit or NotSet.
		Inherit = Auto,
		NotSet = Auto,
	}
}
namespace Infragistics.Controls.Grid.Implementation
{
    internal delegate void CellModelReconcilingEventHandler(CellModel model);

	[WpfWidget]
	[XamWidget]
    internal delegate void CellStyleRequestedEventHandler(object sender, CellStyleRequestedEventArgs args);

	[WpfWidget]
	[XamWidget]
    internal delegate void ColumnHiddenChanged(object sender, ColumnHiddenChangedEventArgs args);

    /// <summary>
    /// The same CellPropertyAnimationType enum is passed alongside the old and new values of the
    /// named property.
    /// </summary>
    internal delegate void ColumnCellsPropertyUpdatingHandler(Column column, string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue);
}


namespace Infragistics
{
    using System;

    internal interface IPlatformPixelConverter
    {
        Int32 DevicePixelsToPixel(Int32 pixels);
    }
}
