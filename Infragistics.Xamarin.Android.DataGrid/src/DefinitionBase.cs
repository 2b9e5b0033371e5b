using System;
using System.Linq;
using System.ComponentModel;
using System.Text;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Defines how content will be presented within a cell or column in a <see cref="XamDataGrid"/>.
	/// </summary>
	/// <remarks>
	///     <para class="note"><b>Note:</b> This base class supports the NotifyPropertyChanged event - unlike the Grid-derived.</para>
	/// </remarks>

	public abstract class DefinitionBase : Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		#region Construction and initialization

		/// <summary>
		/// Readonly, so a wrapper stays tied to the one implementation passed to its constructor.
		/// The constructor does not check for null; a null impl throws NullReferenceException at
		/// the ExternalObject assignment.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.DefinitionBase _implementation;
		internal DefinitionBase(Infragistics.Controls.Grid.Implementation.DefinitionBase impl)
		{
			this._implementation = impl;
			// Back-pointer from the implementation to this public wrapper. Together with the
			// explicit InternalObject property below, it links the pair in both directions.
			this._implementation.ExternalObject = this;

			INotifyPropertyChanged inpc = _implementation as INotifyPropertyChanged;
			// The handler is attached only when the implementation supports change notification,
			// and it is never detached. The implementation therefore keeps a reference to this
			// wrapper for as long as it lives. In this class, this is the only path by which
			// PropertyChanged is ever raised.
			if (inpc != null) inpc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
		}

		static DefinitionBase()
		{
			// A static constructor runs once, before the first instance is created or any static
			// member is used. The registration is therefore complete before any wrapper connects
			// to an implementation.
			DataGridExternalObjectRegistration.Init();
		}

		#endregion //Construction and initialization

		#region API Implementation

		#region ActivationBorder
		/// <summary>
		/// This border will be used when the cell is selected
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActivationBorder</b> specifies the border that will be applied to cells in a grid row. The border that will be applied to cells is specified on the row.
		/// Borders can be specified as varying widths on the top, right, bottom and left of a cell.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> When styling cells borders, you need to specify the width(s) and a brush. Then only items with a nonzero width and a brush will contain a border.
		/// </para>
		/// </remarks>
		/// <seealso cref="ActualActivationBorder"/>
		/// <seealso cref="ActivationBorderBottomWidth"/> 
		/// <seealso cref="ActivationBorderLeftWidth"/> 
		/// <seealso cref="ActivationBorderRightWidth"/>
		/// <seealso cref="ActivationBorderTopWidth"/>
		public Infragistics.Core.Graphics.Brush ActivationBorder
		{
			// The public Brush and the implementation's brush are different types, so every brush
			// property converts in both directions.
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActivationBorder ); }
			set { this.Implementation.ActivationBorder = Infragistics.Core.APIConverter.Convert( value ); }
		}
		#endregion // ActivationBorder

		#region ActivationBorderBottomWidth
		/// <summary>
		/// The border width (in pixels) for the bottom of the Activation Border. If the ActivationBorder is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActivationBorderBottomWidth</b> specifies the bottom width (in pixels) of the border applied when the cell is selected that will be applied to cells in a grid row.
		/// </para>
		/// </remarks>
		/// <seealso cref="ActivationBorder"/>
		/// <seealso cref="ActivationBorderLeftWidth"/> 
		/// <seealso cref="ActivationBorderRightWidth"/>
		/// <seealso cref="ActivationBorderTopWidth"/>
		/// <seealso cref="ActualActivationBorder"/>
		public int ActivationBorderBottomWidth
		{
			// The width is stored in device pixels and exposed in density-independent pixels. With
			// Android's dip scale (pixels = dips × density), 3 dips set on a density 2 screen are
			// stored as 6 pixels and read back as 3.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.ActivationBorderBottomWidth); }
			set { this.Implementation.ActivationBorderBottomWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="ActivationBorderBottomWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetActivationBorderBottomWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from the given unit to pixels, but the ActivationBorderBottomWidth getter
			// always reports dips. For example, SetActivationBorderBottomWidth(ComplexUnitType.Px,
			// 4) on a density 2 screen reads back as 2.
			this.Implementation.ActivationBorderBottomWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // ActivationBorderBottomWidth

		#region ActivationBorderLeftWidth
		/// <summary>
		/// The border width (in pixels) for the left of the Activation Border. If the ActivationBorder is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActivationBorderLeftWidth</b> specifies the left width (in pixels) of the border applied when the cell is selected that will be applied to cells in a grid row.
		/// </para>
		/// </remarks>
		/// <seealso cref="ActivationBorder"/>
		/// <seealso cref="ActivationBorderBottomWidth"/> 
		/// <seealso cref="ActivationBorderRightWidth"/>
		/// <seealso cref="ActivationBorderTopWidth"/>
		/// <seealso cref="ActualActivationBorder"/>
		public int ActivationBorderLeftWidth
		{
			// Stored in pixels and exposed in dips, the same as the bottom width.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.ActivationBorderLeftWidth); }
			set { this.Implementation.ActivationBorderLeftWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="ActivationBorderLeftWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetActivationBorderLeftWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from any unit, but the getter still reports dips.
			this.Implementation.ActivationBorderLeftWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // ActivationBorderLeftWidth

		#region ActivationBorderRightWidth
		/// <summary>
		/// The border width (in pixels) for the right of the Activation Border. If the ActivationBorder is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActivationBorderRightWidth</b> specifies the right width (in pixels) of the border applied when the cell is selected that will be applied to cells in a grid row.
		/// </para>
		/// </remarks>
		/// <seealso cref="ActivationBorder"/>
		/// <seealso cref="ActivationBorderBottomWidth"/> 
		/// <seealso cref="ActivationBorderLeftWidth"/> 
		/// <seealso cref="ActivationBorderTopWidth"/>
		/// <seealso cref="ActualActivationBorder"/>
		public int ActivationBorderRightWidth
		{
			// Stored in pixels and exposed in dips, the same as the bottom width.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.ActivationBorderRightWidth); }
			set { this.Implementation.ActivationBorderRightWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="ActivationBorderRightWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetActivationBorderRightWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from any unit, but the getter still reports dips.
			this.Implementation.ActivationBorderRightWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // ActivationBorderRightWidth

		#region ActivationBorderTopWidth
		/// <summary>
		/// The border width (in pixels) for the top of the Activation Border. If the ActivationBorder is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActivationBorderTopWidth</b> specifies the top width (in pixels) of the border applied when the cell is selected that will be applied to cells in a grid row.
		/// </para>
		/// </remarks>
		/// <seealso cref="ActivationBorder"/>
		/// <seealso cref="ActivationBorderBottomWidth"/> 
		/// <seealso cref="ActivationBorderLeftWidth"/> 
		/// <seealso cref="ActivationBorderRightWidth"/>
		/// <seealso cref="ActualActivationBorder"/>
		public int ActivationBorderTopWidth
		{
			// Stored in pixels and exposed in dips, the same as the bottom width.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.ActivationBorderTopWidth); }
			set { this.Implementation.ActivationBorderTopWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="ActivationBorderTopWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetActivationBorderTopWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from any unit, but the getter still reports dips.
			this.Implementation.ActivationBorderTopWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // ActivationBorderTopWidth

		#region ActualActivationBorder
		/// <summary>
		/// The actual Activation Border that will be used to draw the cell
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualActivationBorder</b> gets the resolved <see cref="ActivationBorder" /> that is applied to the data cells.
		///</para>
		/// </remarks>
		/// <seealso cref="ActivationBorder"/>
		/// <seealso cref="ActivationBorderBottomWidth"/> 
		/// <seealso cref="ActivationBorderLeftWidth"/> 
		/// <seealso cref="ActivationBorderRightWidth"/>
		/// <seealso cref="ActivationBorderTopWidth"/>
		public Infragistics.Core.Graphics.Brush ActualActivationBorder
		{
			// Read-only and resolved by the implementation. Changes reach subscribers through the
			// ActualActivationBorder entry in the forwarding list.
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualActivationBorder ); }
		}

		#endregion // ActualActivationBorder

		#region ActualBackground
		/// <summary>
		/// The actual Brush  for the background. This can be used for single color or block/gradient backgrounds.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualBackground</b> gets the resolved <see cref="Background" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="Background"/>
		public Infragistics.Core.Graphics.Brush ActualBackground
		{
			// Read-only and resolved by the implementation; changes are forwarded under the name
			// ActualBackground.
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualBackground ); }
		}

		#endregion // ActualBackground

		#region ActualBorder
		/// <summary>
		/// The actual border that will be applied to the cell
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualBorder</b> gets the resolved <see cref="Border" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="Border"/>
		/// <seealso cref="BorderBottomWidth"/> 
		/// <seealso cref="BorderLeftWidth"/> 
		/// <seealso cref="BorderRightWidth"/>
		/// <seealso cref="BorderTopWidth"/>
		public Infragistics.Core.Graphics.Brush ActualBorder
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualBorder ); }
		}

		#endregion // ActualBorder

		#region ActualHorizontalAlignment
		/// <summary>
		/// The current actual resolved alignment for the cell's content
		/// </summary>
		public global::Infragistics.Controls.Grids.CellContentHorizontalAlignment ActualHorizontalAlignment
		{
			get { return this.Implementation.ActualHorizontalAlignment; }
		}

		#endregion // ActualHorizontalAlignment

		#region ActualLastStickyRowBackground

		/// <summary>
		/// The actual last sticky row background for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualLastStickyRowBackground</b> gets the resolved <see cref="LastStickyRowBackground" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="LastStickyRowBackground"/>
		public Infragistics.Core.Graphics.Brush ActualLastStickyRowBackground
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualLastStickyRowBackground ); }
		}

		#endregion //ActualLastStickyRowBackground

		#region ActualLineBreakMode
		/// <summary>
		/// The actual resolved <see cref="LineBreakMode"/> value that is derived from style or the cells.
		/// </summary>
		public global::Infragistics.Controls.Grids.TextCellLineBreakMode ActualLineBreakMode
		{
			get { return this.Implementation.ActualLineBreakMode; }
		}

		#endregion //ActualLineBreakMode

		#region ActualPinnedRowBackground

		/// <summary>
		/// The actual pinned row background for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualPinnedRowBackground</b> gets the resolved <see cref="PinnedRowBackground" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="PinnedRowBackground"/>
		public Infragistics.Core.Graphics.Brush ActualPinnedRowBackground
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualPinnedRowBackground ); }
		}

		#endregion //ActualPinnedRowBackground

		#region ActualPinnedRowOpacity

		/// <summary>
		/// The actual pinned row opacity for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualPinnedRowOpacity</b> gets the resolved <see cref="PinnedRowOpacity" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="PinnedRowOpacity"/>
		public double ActualPinnedRowOpacity
		{
			// Read-only and resolved by the implementation. Unlike the brush properties, the value
			// is returned without conversion.
			get { return this.Implementation.ActualPinnedRowOpacity; }
		}

		#endregion //ActualPinnedRowOpacity

		#region ActualStickyRowBackground

		/// <summary>
		/// The actual sticky row background for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualStickyRowBackground</b> gets the resolved <see cref="StickyRowBackground" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="StickyRowBackground"/>
		public Infragistics.Core.Graphics.Brush ActualStickyRowBackground
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualStickyRowBackground ); }
		}

		#endregion //ActualStickyRowBackground

		#region ActualTextColor

		/// <summary>
		/// The actual text color for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ActualTextColor</b> gets the resolved <see cref="TextColor" /> that is applied to the data cells.
		/// </para>
		/// </remarks>
		/// <seealso cref="TextColor"/>
		public Infragistics.Core.Graphics.Brush ActualTextColor
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.ActualTextColor ); }
		}

		#endregion //ActualTextColor

		#region ActualVerticalAlignment
		/// <summary>
		/// The current actual resolved alignment for the cell's content
		/// </summary>
		public global::Infragistics.Controls.Grids.CellContentVerticalAlignment ActualVerticalAlignment
		{
			get { return this.Implementation.ActualVerticalAlignment; }
		}


		#endregion // ActualVerticalAlignment

		#region Background

		/// <summary>
		/// The Brush for the background. This can be used for single color or block/gradient backgrounds.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Background</b> specifies the background of a cell that will be applied to cells in a grid row. If no brush is specified then the built-in color mappings will be used.
		/// Built-in color mappings dictate that odd rows will have a white background, even rows will have a silver background.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> To specify the background for a data area or chart grid it is recommended that you use the <see cref="DataGridStyleDefinition.Background"/> property.
		/// </para>
		/// </remarks>
		public Infragistics.Core.Graphics.Brush Background
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.Background ); }
			set { this.Implementation.Background = Infragistics.Core.APIConverter.Convert( value ); }
		}

		#endregion // Background

		#region Border

		/// <summary>
		/// The border for this definition
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>Border</b> specifies the border that will be applied to cells in a grid row. Borders can be specified as varying widths on the top, right, bottom and left of a cell.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> When styling cells borders, you need to specify the width(s) and a brush. Then only items with a nonzero width and a brush will contain a border.
		/// </para>
		/// </remarks>
		/// <seealso cref="BorderBottomWidth"/> 
		/// <seealso cref="BorderLeftWidth"/> 
		/// <seealso cref="BorderRightWidth"/>
		/// <seealso cref="BorderTopWidth"/>
		public Infragistics.Core.Graphics.Brush Border
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.Border ); }
			set { this.Implementation.Border = Infragistics.Core.APIConverter.Convert( value ); }
		}

		#endregion // Border

		#region BorderBottomWidth

		/// <summary>
		/// The border width (in pixels) for the bottom of the Border. If the Border is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>BorderBottomWidth</b> specifies the bottom width (in pixels) of the border that will be applied to cells in a grid row. Borders can be specified as varying widths on the top, right, bottom and left of a cell.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> When styling cells borders, you need to specify the width(s) and a brush. Then only items with a nonzero width and a brush will contain a border.
		/// </para>
		/// </remarks>
		/// <seealso cref="Border"/>
		/// <seealso cref="BorderLeftWidth"/> 
		/// <seealso cref="BorderRightWidth"/>
		/// <seealso cref="BorderTopWidth"/>
		public int BorderBottomWidth
		{
			// Follows the same rule as the activation border widths: pixels inside, dips outside.
			// On a density 2 screen, 3 dips are stored as 6 pixels.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.BorderBottomWidth); }
			set { this.Implementation.BorderBottomWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="BorderBottomWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetBorderBottomWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from the given unit; BorderBottomWidth still reads back in dips. For
			// example, 4 Px on a density 2 screen reads back as 2.
			this.Implementation.BorderBottomWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // BorderBottomWidth

		#region BorderLeftWidth
		/// <summary>
		/// The border width (in pixels) for the left of the Border. If the Border is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>BorderLeftWidth</b> specifies the left width (in pixels) of the border that will be applied to cells in a grid row. Borders can be specified as varying widths on the top, right, bottom and left of a cell.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> When styling cells borders, you need to specify the width(s) and a brush. Then only items with a nonzero width and a brush will contain a border.
		/// </para>
		/// </remarks>
		/// <seealso cref="Border"/>
		/// <seealso cref="BorderBottomWidth"/> 
		/// <seealso cref="BorderRightWidth"/>
		/// <seealso cref="BorderTopWidth"/>
		public int BorderLeftWidth
		{
			// Stored in pixels and exposed in dips.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.BorderLeftWidth); }
			set { this.Implementation.BorderLeftWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="BorderLeftWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetBorderLeftWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from any unit, but the getter still reports dips.
			this.Implementation.BorderLeftWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // BorderLeftWidth

		#region BorderRightWidth
		/// <summary>
		/// The border width (in pixels) for the right of the Border. If the Border is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>BorderRightWidth</b> specifies the right width (in pixels) of the border that will be applied to cells in a grid row. Borders can be specified as varying widths on the top, right, bottom and left of a cell.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> When styling cells borders, you need to specify the width(s) and a brush. Then only items with a nonzero width and a brush will contain a border.
		/// </para>
		/// </remarks>
		/// <seealso cref="Border"/>
		/// <seealso cref="BorderBottomWidth"/> 
		/// <seealso cref="BorderLeftWidth"/> 
		/// <seealso cref="BorderTopWidth"/>
		public int BorderRightWidth
		{
			// Stored in pixels and exposed in dips.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.BorderRightWidth); }
			set { this.Implementation.BorderRightWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="BorderRightWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetBorderRightWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from any unit, but the getter still reports dips.
			this.Implementation.BorderRightWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // BorderRightWidth

		#region BorderTopWidth
		/// <summary>
		/// The border width (in pixels) for the Top of the Border. If the Border is null, then the border will not be displayed.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>BorderTopWidth</b> specifies the top width (in pixels) of the border that will be applied to cells in a grid row. Borders can be specified as varying widths on the top, right, bottom and left of a cell.
		/// </para>
		/// <para class="note">
		/// <b>Note:</b> When styling cells borders, you need to specify the width(s) and a brush. Then only items with a nonzero width and a brush will contain a border.
		/// </para>
		/// </remarks>
		/// <seealso cref="Border"/>
		/// <seealso cref="BorderBottomWidth"/> 
		/// <seealso cref="BorderLeftWidth"/> 
		/// <seealso cref="BorderRightWidth"/>
		public int BorderTopWidth
		{
			// Stored in pixels and exposed in dips.
			get { return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Dip, this.Implementation.BorderTopWidth); }
			set { this.Implementation.BorderTopWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Dip, value); }
		}

		/// <summary>
		///Sets the value of <see cref="BorderTopWidth"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetBorderTopWidth(global::Android.Util.ComplexUnitType unit, int value)
		{
			// Converts from any unit, but the getter still reports dips.
			this.Implementation.BorderTopWidth = global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value);
		}
		#endregion // BorderTopWidth

		#region ContentOpacity

		/// <summary>
		/// The content opacity for this cell definition.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>ContentOpacity</b> returns the opacity for cell content such as text based content or images. The values range from 0.0 to 1.0 with 0.0 being totally transparent and 1.0 being totally opaque.
		/// </para>
		/// <para class="body">
		/// The opacity of the individual cells and rows provides for higher level visual effect customizations of the grid. This can be used for faded row effects by <see cref="DataGridLevelDefinition.AlternateRowOpacity"/> which uses the alternate rows opacity.
		/// </para>
		/// </remarks>
		public double ContentOpacity
		{
			// This wrapper does no clamping or validation. The documented 0.0 to 1.0 range is not
			// enforced here, and the value goes to the implementation unchanged.
			get { return this.Implementation.ContentOpacity; }
			set { this.Implementation.ContentOpacity = value; }
		}

		#endregion // ContentOpacity

		#region FontFamily
		/// <summary>
		/// Gets/sets the font family for all the elements in the column. The default value is 'Verdana'.
		/// </summary>
		public string FontFamily
		{
			get
			{
				// "Verdana" is the fallback family handed to the converter. The defaults Verdana,
				// 13 and Normal recur in every font accessor, so changing one of them means
				// changing them all to keep the accessors consistent.
				return global::Infragistics.Controls.Grids.AndroidAPIConverter.GetFontFamily(this.Implementation.FontInfo, "Verdana");
			}
			set
			{
				// The converter returns a FontInfo that is assigned back rather than changed in
				// place. The 13 and Normal values are the size and style passed along with the new
				// family.
				this.Implementation.FontInfo =
					global::Infragistics.Controls.Grids.AndroidAPIConverter.SetFontFamily(this.Implementation.FontInfo, value, 13d, global::Android.Graphics.TypefaceStyle.Normal);
				
			}
		}
		#endregion //FontFamily

		#region FontSize

		/// <summary>
		/// Gets/sets the UI element font size for all the elements in the column. The default value is 13.
		/// </summary>
		public double FontSize
		{
			get
			{
				// The size is kept in pixels inside FontInfo and exposed in scaled pixels. The
				// fallback 13 goes through the same pixel-to-Sp conversion as a stored size. For
				// example, 26 pixels on a screen with a scaled density of 2 read back as 13.
				return global::Infragistics.Controls.Grids.AndroidAPIConverter.FromPixelUnits(global::Android.Util.ComplexUnitType.Sp, global::Infragistics.Controls.Grids.AndroidAPIConverter.GetFontSize(this.Implementation.FontInfo, 13d));
				
			}
			set
			{
				// The Sp value is converted to pixels before it is stored. With a scaled density
				// of 2, setting 13 stores 26.
				this.Implementation.FontInfo = global::Infragistics.Controls.Grids.AndroidAPIConverter.SetFontSize(this.Implementation.FontInfo,
					global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(global::Android.Util.ComplexUnitType.Sp, value), "Verdana", global::Android.Graphics.TypefaceStyle.Normal);
			}
		}

		/// <summary>
		///Sets the value of <see cref="FontSize"/> with the specified unit type.
		///</summary>
		///<param name="unit">Unit type of the value.</param>
		///<param name="value">Decimal value of the UI element.</param>
		public void SetFontSize(global::Android.Util.ComplexUnitType unit, double value)
		{
			
			// Accepts any unit, but FontSize always reads back in Sp. For example,
			// SetFontSize(ComplexUnitType.Px, 26) at a scaled density of 2 reads back as 13.
			this.Implementation.FontInfo = global::Infragistics.Controls.Grids.AndroidAPIConverter.SetFontSize(this.Implementation.FontInfo,
				global::Infragistics.Controls.Grids.AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", global::Android.Graphics.TypefaceStyle.Normal);
			
		}
		#endregion //FontSize

		#region FontStyle

		/// <summary>
		/// Gets/sets the font style for all the elements in the column. The default value is <see cref="Android.Graphics.TypefaceStyle.Normal"/>.
		/// </summary>
		public global::Android.Graphics.TypefaceStyle FontStyle
		{
			get
			{
				// Normal is the fallback style handed to the converter.
				return global::Infragistics.Controls.Grids.AndroidAPIConverter.GetFontStyle(this.Implementation.FontInfo, global::Android.Graphics.TypefaceStyle.Normal);
			}
			set
			{
				// Verdana and 13 are the family and size passed along with the new style; the
				// result replaces FontInfo as a whole.
				this.Implementation.FontInfo = global::Infragistics.Controls.Grids.AndroidAPIConverter.SetFontStyle(this.Implementation.FontInfo, value, "Verdana", 13d);
			}
		}
		#endregion //FontStyle

		#region HorizontalAlignment
		/// <summary>
		/// The row level default horizontal alignment for the cells
		/// </summary>
		public global::Infragistics.Controls.Grids.CellContentHorizontalAlignment HorizontalAlignment
		{
			get { return this.Implementation.HorizontalAlignment; }
			set
			{
				// Stored without conversion. The resolved value appears in
				// ActualHorizontalAlignment once the implementation reports it.
				this.Implementation.HorizontalAlignment = value;

			}
		}

		#endregion // HorizontalAlignment

		#region Implementation

		/// <summary>
		/// Internal, so only this assembly can reach the implementation directly; public callers go
		/// through the converting properties.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.DefinitionBase Implementation
		{
			get { return this._implementation; }
		}

		/// <summary>
		/// An explicit interface member, so the implementation object is reachable only through
		/// IWidgetExternalObject and not as a public member of this class.
		/// </summary>
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get { return this.Implementation; }
		}

		#endregion //Implementation

		#region LastStickyRowBackground

		/// <summary>
		/// The last sticky row background for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>LastStickyRowBackground</b> specifies the background that will be applied to cells that are displayed in the last sticky row of a grid. 
		/// The last sticky row is the last row from a set of sticky rows, to be more precise it is the last row that has <see cref="DataGridLayoutDefinition.StickiedRows"/> order <see cref="StickiedRowsCollection.StickyOrder"/> set to <see cref="StickyOrder.First"/> and <see cref="StickiedRowsCollection.StickyVerticalLocation"/> set to <see cref="StickyVerticalLocation.Top"/>; or <see cref="StickiedRowsCollection.StickyOrder"/> set to <see cref="StickyOrder.Last"/> and <see cref="StickiedRowsCollection.StickyVerticalLocation"/> set to <see cref="StickyVerticalLocation.Bottom"/>.
		/// If a brush is specified the last sticky row background the in the style element will override the built-in color mapping.
		/// By default if the background is not specified then the regular row background will be used.
		///</para>
		/// </remarks>
		public Infragistics.Core.Graphics.Brush LastStickyRowBackground
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.LastStickyRowBackground ); }
			set { this.Implementation.LastStickyRowBackground = Infragistics.Core.APIConverter.Convert( value ); }
		}

		#endregion //LastStickyRowBackground

		#region LineBreakMode
		/// <summary>
		/// Indicates how text is drawn for text cells and element style based value cells
		/// </summary>
		public global::Infragistics.Controls.Grids.TextCellLineBreakMode LineBreakMode
		{
			get { return this.Implementation.LineBreakMode; }
			set
			{
				this.Implementation.LineBreakMode = value;

			}
		}

		#endregion // LineBreakMode

		#region PinnedRowBackground

		/// <summary>
		/// The pinned row background for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>PinnedRowBackground</b> specifies the background that will be applied to cells that are displayed in the pinned rows of a grid. 
		/// Pinned rows are rows for which the <see cref="DataRecord.IsPinned"/> property was set to <b>true</b>.
		/// If a brush is specified the pinned row background in the style element will override the built-in color mapping and will be used instead.
		/// By default if the background is not specified then the regular row background will be used.
		///</para>
		/// </remarks>
		public Infragistics.Core.Graphics.Brush PinnedRowBackground
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.PinnedRowBackground ); }
			set { this.Implementation.PinnedRowBackground = Infragistics.Core.APIConverter.Convert( value ); }
		}

		#endregion //PinnedRowBackground

		#region PinnedRowOpacity

		/// <summary>
		/// The pinned row opacity for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>PinnedRowOpacity</b> specifies the opacity for cell content such as text based content or images. The values range from 0.0 to 1.0 with 0.0 being totally transparent and 1.0 being totally opaque.
		/// </para>
		/// <para class="body">
		/// The opacity of the individual cells and rows provides for higher level visual effect customizations of the grid. This can be used for faded row effects by <see cref="DataGridLevelDefinition.AlternateRowOpacity"/> which uses the alternate rows opacity.
		/// </para>
		/// </remarks>
		public double PinnedRowOpacity
		{
			get { return this.Implementation.PinnedRowOpacity; }
			// Passed through unchanged; the 0.0 to 1.0 range is not checked in this wrapper.
			set { this.Implementation.PinnedRowOpacity = value; }
		}

		#endregion //PinnedRowOpacity

		#region StickyRowBackground

		/// <summary>
		/// The sticky row background for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>StickyRowBackground</b> specifies the background that will be applied to cells that are displayed in the sticky rows of a grid. 
		/// Sticky rows are rows for which the <see cref="DataRecord.IsSticky"/> property was set to <b>true</b>.
		/// If a brush is specified the sticky row background the in the style element will override the built-in color mapping and will be used instead.
		/// By default if the background is not specified then the regular row background will be used.
		///</para>
		/// </remarks>
		public Infragistics.Core.Graphics.Brush StickyRowBackground
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.StickyRowBackground ); }
			set { this.Implementation.StickyRowBackground = Infragistics.Core.APIConverter.Convert( value ); }
		}

		#endregion //StickyRowBackground

		#region TextColor

		/// <summary>
		/// The text color for this cell.
		/// </summary>
		/// <remarks>
		/// <para class="body">
		/// <b>TextColor</b> specifies the text color that will be applied to all cells in a grid row. If a brush is specified in the cell definition the <see cref="TextColor"/> will override the built-in color mapping and will be used instead.
		/// By default if the Text Color is not specified then built-in color mappings will be used. Setting the <see cref="TextColor"/> to <b>Transparent</b>. Will remove the text color.
		///</para>
		/// </remarks>
		public Infragistics.Core.Graphics.Brush TextColor
		{
			get { return Infragistics.Core.APIConverter.Convert( this.Implementation.TextColor ); }
			set { this.Implementation.TextColor = Infragistics.Core.APIConverter.Convert( value ); }
		}

		#endregion //TextColor

		#region VerticalAlignment
		/// <summary>
		/// The Row level default vertical alignment for the cells
		/// </summary>
		public global::Infragistics.Controls.Grids.CellContentVerticalAlignment VerticalAlignment
		{
			get { return this.Implementation.VerticalAlignment; }
			set
			{
				// Stored without conversion. The resolved value appears in ActualVerticalAlignment
				// once the implementation reports it.
				this.Implementation.VerticalAlignment = value;
			}
		}

		#endregion // VerticalAlignment




		#endregion //API Implementation

		#region Methods

			#region Public Instance

				#region GetNamedValue(string)

				/// <summary>
				/// Returns the value of a named value in the current cell definition.
				/// </summary>
				/// <param name="valueName">The name of the value being retrieved.</param>
				/// <returns>An <see cref="Object"/> that represents the display value.</returns>
				/// <seealso cref="SetNamedValue(String, CellPropertyAnimationType, Object)"/>
				/// <seealso cref="RemoveNamedValue(String)"/>
				public object GetNamedValue(string valueName)
				{
					// The implementation stores named values; this wrapper keeps no copy and adds
					// no checks on valueName.
					return this.Implementation.GetNamedValue(valueName);
				}

				#endregion //GetNamedValue(string)

				#region HasNamedValue(string)
				/// <summary>
				/// Returns a <see cref="Boolean"/> indicating whether a named value has been established for the current cell definition.
				/// </summary>
				/// <param name="valueName">The name of the value being checked.</param>
				/// <returns>True if the value was set; otherwise false.</returns>
				/// <seealso cref="SetNamedValue(String, CellPropertyAnimationType, Object)"/>
				public bool HasNamedValue(string valueName)
				{
					return this.Implementation.HasNamedValue(valueName);
				}

				#endregion //HasNamedValue(string)

				#region HasNamedValues()
				/// <summary>
				/// Returns a <see cref="Boolean"/> indicating whether a any named values has been established for the current cell definition.
				/// </summary>
				/// <returns>True if the there are any named values; otherwise false.</returns>
				/// <seealso cref="SetNamedValue(String, CellPropertyAnimationType, Object)"/>
				public bool HasNamedValues()
				{
					return this.Implementation.HasNamedValues();
				}

				#endregion //HasNamedValues()

				#region OnImplementation_PropertyChanged

				/// <summary>
				/// Adapts the implementation's event signature to the name-only handler. The sender
				/// is not used, because each wrapper listens to a single implementation.
				/// </summary>
				private void OnImplementation_PropertyChangedImpl(object sender, PropertyChangedEventArgs e)
				{
					this.OnImplementation_PropertyChanged(e.PropertyName);
				}

				/// <summary>
				/// Internal and virtual, so derived wrappers can override it to forward further
				/// names; the base class ignores every name not listed below. A null or empty name
				/// is passed on as String.Empty, which INotifyPropertyChanged treats as all
				/// properties changed.
				/// </summary>
				internal virtual void OnImplementation_PropertyChanged(string propertyName)
				{
					// only accepting a few properties from the listener. 
					//
					if (String.IsNullOrEmpty(propertyName))
					{
						// notifying for all properties
						this.OnPropertyChanged(String.Empty);
					}
					else
					{
						// Only the names listed here reach PropertyChanged, and any other name
						// coming from the implementation is dropped. A new public property that
						// should notify bindings has to be added to this list. Each name is
						// forwarded unchanged, so it must match a property of this class.
						switch (propertyName)
						{
							case "ActivationBorder":
							case "ActivationBorderBottomWidth":
							case "ActivationBorderLeftWidth":
							case "ActivationBorderRightWidth":
							case "ActivationBorderTopWidth":
							case "ActualActivationBorder":
							case "ActualBackground":
							case "ActualBorder":
							case "ActualHorizontalAlignment":
							case "ActualLastStickyRowBackground":
							case "ActualLineBreakMode":
							case "ActualPinnedRowBackground":
							case "ActualPinnedRowOpacity":
							case "ActualStickyRowBackground":
							case "ActualTextColor":
							case "ActualVerticalAlignment":
							case "Background":
							case "Border":
							case "BorderBottomWidth":
							case "BorderLeftWidth":
							case "BorderRightWidth":
							case "BorderTopWidth":
							case "ContentOpacity":
							case "HorizontalAlignment":
							case "LastStickyRowBackground":
							case "LineBreakMode":
							case "PinnedRowBackground":
							case "PinnedRowOpacity":
							case "StickyRowBackground":
							case "TextColor":
							case "VerticalAlignment":
								this.OnPropertyChanged(propertyName);
								break;
							// The public API exposes font as three properties built from the
							// single FontInfo value. One FontInfo change is therefore reported as
							// a change to each of FontFamily, FontSize and FontStyle.
							case "FontInfo":
								this.OnPropertyChanged("FontFamily");
								this.OnPropertyChanged("FontSize");
								this.OnPropertyChanged("FontStyle");
								break;
						}

						
					}
				}

				#endregion // OnImplementation_PropertyChanged 

				#region OnPropertyChanged

				/// <summary>
				/// raise of <see cref="INotifyPropertyChanged.PropertyChanged"/>. Used to inform subscribers of property change on this object
				/// </summary>
				protected virtual void OnPropertyChanged(string propertyName)
				{
					// Copied to a local for the same reason as in the event raisers: the delegate
					// cannot turn null between the check and the call.
					PropertyChangedEventHandler handlers = this.PropertyChanged;
					if (null != handlers)
						handlers(this, new PropertyChangedEventArgs(propertyName));
				}

				#endregion //OnPropertyChanged


				#region RemoveNamedValue(string)

				/// <summary>
				/// Removes a named value from the current cell definition.
				/// </summary>
				/// <param name="valueName">The name of the value being removed.</param>
				/// <seealso cref="SetNamedValue(String, CellPropertyAnimationType, Object)"/>
				public void RemoveNamedValue(string valueName)
				{
					// Forwarded directly; what happens when the name is absent is left to the
					// implementation.
					this.Implementation.RemoveNamedValue(valueName);
				}

				#endregion //RemoveNamedValue(string)

				#region SetNamedValue(string, [CellPropertyAnimationType,] object)
				/// <summary>
				/// Establishes a named or customized property value a the current cell definition.
				/// </summary>
				/// <param name="valueName">The name of the value being established.</param>
				/// <param name="animationType">The type of transition animation that should be applied when the value is changed.</param>
				/// <param name="value">The value being established.</param>
				/// <seealso cref="GetNamedValue(String)"/>
				/// <seealso cref="HasNamedValue(String)"/>
				/// <seealso cref="RemoveNamedValue(String)"/>
				public void SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value)
				{
					// The name, animation type and value are passed through as given; nothing is
					// cached or validated here.
					this.Implementation.SetNamedValue(valueName, animationType, value);
				}

				



				#endregion //SetNamedValue(string, [CellPropertyAnimationType,] object)


			#endregion // Public Instance

		#endregion //Methods

		#region Events

		#region CellStyleKeyRequested

		/// <summary>
		/// Holds only the external handlers. The implementation sees a single handler,
		/// OnCellStyleKeyRequested, no matter how many are stored here.
		/// </summary>
		private CellStyleRequestedEventHandler _cellStyleKeyRequested;
		private void OnCellStyleKeyRequested(object sender, Infragistics.Controls.Grid.Implementation.CellStyleRequestedEventArgs args)
		{
			// Maps the implementation's event args to the public args object before raising the
			// event. The cast requires the mapping to yield a CellStyleRequestedEventArgs; any
			// other type throws InvalidCastException.
			this.OnCellStyleKeyRequested((CellStyleRequestedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raises the <see cref="CellStyleKeyRequested"/> event
		/// </summary>
		protected virtual void OnCellStyleKeyRequested(CellStyleRequestedEventArgs e)
		{
			// Copied to a local so that a handler removed between the null check and the call
			// cannot leave a null delegate to invoke.
			var resolver = _cellStyleKeyRequested;
			if (resolver != null)
				resolver(this, e);
		}

		/// <summary>
		/// Event fired when a cell requests the identifying key to the style to be applied.
		/// </summary>
		public event CellStyleRequestedEventHandler CellStyleKeyRequested
		{
			add
			{
				// Captured before the change so a first handler can be told apart from a later
				// one. Checking the list only after the += could not see that transition.
				var oldResolvers = _cellStyleKeyRequested;
				_cellStyleKeyRequested += value;
				// The inner event is hooked only when the handler list goes from empty to
				// non-empty. However many external handlers are added, the implementation holds
				// exactly one subscription to this wrapper. Adding null, or adding to a list that
				// already has handlers, leaves that subscription untouched.
				if (_cellStyleKeyRequested != null && oldResolvers == null)
					this.Implementation.CellStyleKeyRequested += this.OnCellStyleKeyRequested;
				// Called on every add, even when the inner subscription did not change, such as
				// when adding null or a second handler.
				this.Implementation.OnEventChanged("CellStyleKeyRequested");
			}
			remove
			{
				var oldResolvers = _cellStyleKeyRequested;
				_cellStyleKeyRequested -= value;
				// The inner event is unhooked only when the last handler leaves. Removing a
				// handler that was never added leaves the list unchanged and non-empty, so nothing
				// is unhooked.
				if (_cellStyleKeyRequested == null && oldResolvers != null)
					this.Implementation.CellStyleKeyRequested -= this.OnCellStyleKeyRequested;
				// Called on every remove, even when nothing was removed or the inner subscription
				// stays in place.
				this.Implementation.OnEventChanged("CellStyleKeyRequested");
			}
		}
		#endregion // CellStyleKeyRequested

		#region DataBinding

		/// <summary>
		/// Holds only the external handlers. The implementation is subscribed once, through
		/// OnDataBinding.
		/// </summary>
		private DataBindingEventHandler _dataBinding;
		private void OnDataBinding(object sender, Infragistics.Controls.Grid.Implementation.DataBindingEventArgs args)
		{
			// Same mapping and cast rule as for CellStyleKeyRequested; an args object of another
			// type throws InvalidCastException.
			this.OnDataBinding((DataBindingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raised after the grid sets the values in the for an item being bound. Can be used to add NamedValues to the FormattedValues objects.
		/// </summary>
		/// <param name="e">The parameters describing the event args that provide the columns, the item and the FormattedValues objects.</param>
		protected virtual void OnDataBinding(DataBindingEventArgs e)
		{
			var h = this._dataBinding;
			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Raised after the grid sets the values in the for an item being bound. Can be used to add NamedValues to the FormattedValues objects.
		/// </summary>
		public event DataBindingEventHandler DataBinding
		{
			add
			{
				var oldHandler = this._dataBinding;
				this._dataBinding += value;
				// Same single-subscription rule as CellStyleKeyRequested: the implementation is
				// hooked only on the first handler.
				if (this._dataBinding != null && oldHandler == null)
					this.Implementation.DataBinding += this.OnDataBinding;
				// Reported on every add, whether or not the inner subscription changed.
				this.Implementation.OnEventChanged("DataBinding");
			}
			remove
			{
				var oldHandler = this._dataBinding;
				this._dataBinding -= value;
				// The implementation is unhooked only when the last handler leaves; removing an
				// unknown handler changes nothing.
				if (this._dataBinding == null && oldHandler != null)
					this.Implementation.DataBinding -= this.OnDataBinding;
				this.Implementation.OnEventChanged("DataBinding");
			}
		}
		#endregion // DataBinding

		#region DataBound

		/// <summary>
		/// Holds only the external handlers. The implementation is subscribed once, through
		/// OnDataBound.
		/// </summary>
		private DataBindingEventHandler _dataBound;
		private void OnDataBound(object sender, Infragistics.Controls.Grid.Implementation.DataBindingEventArgs args)
		{
			// Same mapping and cast rule as the other event bridges.
			this.OnDataBound((DataBindingEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(args));
		}

		/// <summary>
		/// Raised after the grid sets the values in the FormattedValue object for an item being bound. Can be used to add NamedValues to the FormattedValues objects.
		/// </summary>
		/// <param name="e">The parameters describing the event args that provide the columns, the item and the FormattedValues objects.</param>
		protected virtual void OnDataBound(DataBindingEventArgs e)
		{
			var h = this._dataBound;
			if (h != null)
				h(this, e);
		}

		/// <summary>
		/// Raised after the grid sets the values in the FormattedValue object for an item being bound. Can be used to add NamedValues to the FormattedValues objects.
		/// </summary>
		public event DataBindingEventHandler DataBound
		{
			add
			{
				var oldHandler = this._dataBound;
				this._dataBound += value;
				// The implementation is hooked only on the transition from no handlers to one.
				if (this._dataBound != null && oldHandler == null)
					this.Implementation.DataBound += this.OnDataBound;
				this.Implementation.OnEventChanged("DataBound");
			}
			remove
			{
				var oldHandler = this._dataBound;
				this._dataBound -= value;
				// The implementation is unhooked only when the last handler leaves.
				if (this._dataBound == null && oldHandler != null)
					this.Implementation.DataBound -= this.OnDataBound;
				this.Implementation.OnEventChanged("DataBound");
			}
		}
		#endregion // DataBound





		#region PropertyChanged

		/// <summary>
		/// PropertyChanged event used to implement INotifyPropertyChanged
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		#endregion //PropertyChanged
		#endregion //Events
	}
}
