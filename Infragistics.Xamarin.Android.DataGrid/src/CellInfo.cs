using System;
using Infragistics.Portable;
using Infragistics.Controls.Grid.Implementation;
using Android.Graphics;
using Android.Views;
using Android.Widget;
#pragma warning disable 618
#pragma warning disable 169
#pragma warning disable 1591

namespace Infragistics.Controls.Grids {
    /// <summary>
    /// Provides base information about an individual UI element, like a cell, column header, row header, etc. in a particular grid.
    /// </summary>
    public abstract class CellInfo : Infragistics.Portable.Runtime.IWidgetExternalObject {
        internal readonly CellModel _implementation;

        /// <summary>
        /// Identifies the ActivationBorderBottomWidth property name.
        /// </summary>
        public const string ActivationBorderBottomWidthPropertyName = "ActivationBorderBottomWidth";

        /// <summary>
        /// Identifies the ActivationBorderLeftWidth property name.
        /// </summary>
        public const string ActivationBorderLeftWidthPropertyName = "ActivationBorderLeftWidth";

        /// <summary>
        /// Identifies the ActivationBorder property name.
        /// </summary>
        public const string ActivationBorderPropertyName = "ActivationBorder";

        /// <summary>
        /// Identifies the ActivationBorderRightWidth property name.
        /// </summary>
        public const string ActivationBorderRightWidthPropertyName = "ActivationBorderRightWidth";

        /// <summary>
        /// Identifies the ActivationBorderTopWidth property name.
        /// </summary>
        public const string ActivationBorderTopWidthPropertyName = "ActivationBorderTopWidth";

        /// <summary>
        /// Identifies the ActivationStatus property name.
        /// </summary>
        public const string ActivationStatusPropertyName = "ActivationStatus";

        /// <summary>
        /// Identifies the ActualBackground property name.
        /// </summary>
        public const string ActualBackgroundPropertyName = "ActualBackground";

        /// <summary>
        /// Identifies the ActualBorderBottomWidth property name.
        /// </summary>
        public const string ActualBorderBottomWidthPropertyName = "ActualBorderBottomWidth";

        /// <summary>
        /// Identifies the ActualBorderLeftWidth property name.
        /// </summary>
        public const string ActualBorderLeftWidthPropertyName = "ActualBorderLeftWidth";

        /// <summary>
        /// Identifies the ActualBorder property name.
        /// </summary>
        public const string ActualBorderPropertyName = "ActualBorder";

        /// <summary>
        /// Identifies the ActualBorderRightWidth property name.
        /// </summary>
        public const string ActualBorderRightWidthPropertyName = "ActualBorderRightWidth";

        /// <summary>
        /// Identifies the ActualBorderTopWidth property name.
        /// </summary>
        public const string ActualBorderTopWidthPropertyName = "ActualBorderTopWidth";

        /// <summary>
        /// Identifies the ActualContentOpacity property name.
        /// </summary>
        public const string ActualContentOpacityPropertyName = "ActualContentOpacity";

        /// <summary>
        /// Identifies the ActualOpacity property name.
        /// </summary>
        public const string ActualOpacityPropertyName = "ActualOpacity";

        /// <summary>
        /// Identifies the ActualPaddingBottom property name.
        /// </summary>
        public const string ActualPaddingBottomPropertyName = "ActualPaddingBottom";

        /// <summary>
        /// Identifies the ActualPaddingLeft property name.
        /// </summary>
        public const string ActualPaddingLeftPropertyName = "ActualPaddingLeft";

        /// <summary>
        /// Identifies the ActualPaddingRight property name.
        /// </summary>
        public const string ActualPaddingRightPropertyName = "ActualPaddingRight";

        /// <summary>
        /// Identifies the ActualPaddingTop property name.
        /// </summary>
        public const string ActualPaddingTopPropertyName = "ActualPaddingTop";

        /// <summary>
        /// Identifies the Background property name.
        /// </summary>
        public const string BackgroundPropertyName = "Background";

        /// <summary>
        /// Identifies the BorderBottomWidth property name.
        /// </summary>
        public const string BorderBottomWidthPropertyName = "BorderBottomWidth";

        /// <summary>
        /// Identifies the BorderLeftWidth property name.
        /// </summary>
        public const string BorderLeftWidthPropertyName = "BorderLeftWidth";

        /// <summary>
        /// Identifies the Border property name.
        /// </summary>
        public const string BorderPropertyName = "Border";

        /// <summary>
        /// Identifies the BorderRightWidth property name.
        /// </summary>
        public const string BorderRightWidthPropertyName = "BorderRightWidth";

        /// <summary>
        /// Identifies the BorderTopWidth property name.
        /// </summary>
        public const string BorderTopWidthPropertyName = "BorderTopWidth";

        /// <summary>
        /// Identifies the ContentOpacity property name.
        /// </summary>
        public const string ContentOpacityPropertyName = "ContentOpacity";

        /// <summary>
        /// Identifies the FontInfo property name.
        /// </summary>
        public const string FontInfoPropertyName = "FontInfo";

        /// <summary>
        /// Identifies the Height property name.
        /// </summary>
        public const string HeightPropertyName = "Height";

        /// <summary>
        /// Identifies the HorizontalAlignment property name.
        /// </summary>
        public const string HorizontalAlignmentPropertyName = "HorizontalAlignment";

        /// <summary>
        /// Identifies the IsCollapsable property name.
        /// </summary>
        public const string IsCollapsablePropertyName = "IsCollapsable";

        /// <summary>
        /// Identifies the IsExpanded property name.
        /// </summary>
        public const string IsExpandedPropertyName = "IsExpanded";

        /// <summary>
        /// Identifies the IsSelected property name.
        /// </summary>
        public const string IsSelectedPropertyName = "IsSelected";

        /// <summary>
        /// Identifies the Opacity property name.
        /// </summary>
        public const string OpacityPropertyName = "Opacity";

        /// <summary>
        /// Identifies the OriginalValue property name.
        /// </summary>
        public const string OriginalValuePropertyName = "OriginalValue";

        /// <summary>
        /// Identifies the PaddingBottom property name.
        /// </summary>
        public const string PaddingBottomPropertyName = "PaddingBottom";

        /// <summary>
        /// Identifies the PaddingLeft property name.
        /// </summary>
        public const string PaddingLeftPropertyName = "PaddingLeft";

        /// <summary>
        /// Identifies the PaddingRight property name.
        /// </summary>
        public const string PaddingRightPropertyName = "PaddingRight";

        /// <summary>
        /// Identifies the PaddingTop property name.
        /// </summary>
        public const string PaddingTopPropertyName = "PaddingTop";

        /// <summary>
        /// Identifies the Pinned property name.
        /// </summary>
        public const string PinnedPropertyName = "Pinned";

        /// <summary>
        /// Identifies the RenderValue property name.
        /// </summary>
        public const string RenderValuePropertyName = "RenderValue";

        /// <summary>
        /// Identifies the RowItem property name.
        /// </summary>
        public const string RowItemPropertyName = "RowItem";

        /// <summary>
        /// Identifies the SelectedBackground property name.
        /// </summary>
        public const string SelectedBackgroundPropertyName = "SelectedBackground";

        /// <summary>
        /// Identifies the SelectedStatus property name.
        /// </summary>
        public const string SelectedStatusPropertyName = "SelectedStatus";

        /// <summary>
        /// Identifies the SortDirection property name.
        /// </summary>
        public const string SortDirectionPropertyName = "SortDirection";

        /// <summary>
        /// Identifies the SortIndicatorColor property name.
        /// </summary>
        public const string SortIndicatorColorPropertyName = "SortIndicatorColor";

        /// <summary>
        /// Identifies the TextColor property name.
        /// </summary>
        public const string TextColorPropertyName = "TextColor";

        /// <summary>
        /// Identifies the VerticalAlignment property name.
        /// </summary>
        public const string VerticalAlignmentPropertyName = "VerticalAlignment";

        /// <summary>
        /// Identifies the VirtualizationPercentage property name.
        /// </summary>
        public const string VirtualizationPercentagePropertyName = "VirtualizationPercentage";

        /// <summary>
        /// Identifies the Width property name.
        /// </summary>
        public const string WidthPropertyName = "Width";

        /// <summary>
        /// Determines whether the alignment of a given cell has to be updated.
        /// </summary>
        public bool ShouldUpdateAlignment() {
            if (this.IsContentDirty) {
                if (this.IsDirty(CellInfo.HorizontalAlignmentPropertyName) || this.IsDirty(CellInfo.VerticalAlignmentPropertyName)) {
                    return true;
                }
                return false;
            } else {
                return false;
            }
        }
        /// <summary>
        /// Gets the current horizontal and vertical alignment in Android GravityFlags.
        /// </summary>
        /// <returns>The combined application of HorizontalAlignment and VerticalAlignment as a Android.Views.GravityFlags enum.</returns>
        public Android.Views.GravityFlags GetCurrentAlignment() {
            CellContentHorizontalAlignment hAlign = this.HorizontalAlignment;
            CellContentVerticalAlignment vAlign = this.VerticalAlignment;
            Android.Views.GravityFlags align = Android.Views.GravityFlags.NoGravity;
            if (hAlign == CellContentHorizontalAlignment.Left) { align = Android.Views.GravityFlags.Left; }
            if (hAlign == CellContentHorizontalAlignment.Center) { align = Android.Views.GravityFlags.CenterHorizontal; }
            if (hAlign == CellContentHorizontalAlignment.Stretch) { align = Android.Views.GravityFlags.FillHorizontal; }
            if (hAlign == CellContentHorizontalAlignment.Right) { align = Android.Views.GravityFlags.Right; }
            if (vAlign == CellContentVerticalAlignment.Top) { align |= Android.Views.GravityFlags.Top; }
            if (vAlign == CellContentVerticalAlignment.Center) { align |= Android.Views.GravityFlags.CenterVertical; }
            if (vAlign == CellContentVerticalAlignment.Stretch) { align |= Android.Views.GravityFlags.FillVertical; }
            if (vAlign == CellContentVerticalAlignment.Bottom) { align |= Android.Views.GravityFlags.Bottom; }
            return align;
        }
        /// <summary>
        /// Ensures that the opacity of the cell content is correctly applied to a given widget.
        /// </summary>
        /// <param name="view">The widget to receive the opacity settings.</param>
        /// <param name="forceUpdate">Enables forcing an update when it is not required by default.  This enables
        /// setting the desired properties without relying on the dirtiness tracking of the cell info state.</param>
        public void EnsureOpacityForView(Android.Views.View view, bool forceUpdate) {
            if (this.IsContentDirty || forceUpdate) {
                if (this.IsDirty(CellInfo.ContentOpacityPropertyName) || this.IsDirty(CellInfo.VirtualizationPercentagePropertyName) || forceUpdate) {
                    double percentage = Math.Min(1, Math.Max(0, this.VirtualizationPercentage));
                    double opacity = this.ContentOpacity * (1 - percentage);
                    view.Alpha = (float)opacity;
                }
            }
        }
        /// <summary>
        /// Ensures that the content alignment of the widget, for widgets that can do this using simple alignment in Android; typically TextView.
        /// </summary>
        /// <param name="view">The widget to receive the alignment settings.</param>
        /// <param name="forceUpdate">Enables forcing an update when it is not required by default.  This enables
        /// setting the desired properties without relying on the dirtiness tracking of the cell info state.</param>
        public void EnsureContentAlignmentForView(Android.Views.View view, bool forceUpdate) {
            if ((this.IsContentDirty && this.ShouldUpdateAlignment()) || forceUpdate) {
                Android.Widget.TextView textView = view as Android.Widget.TextView;
                if (textView != null) {
                    textView.Gravity = this.GetCurrentAlignment();
                }
            }
        }
        /// <summary>
        /// Ensures, for widgets that do not do simple alignment like TextView that these settings will be applied to their View.LayoutParams.Gravity property.
        /// </summary>
        /// <param name="view">The widget to received the alignment settings.</param>
        /// <param name="forceUpdate">Enables forcing an update when it is not required by default.  This enables
        /// setting the desired properties without relying on the dirtiness tracking of the cell info state.</param>
        public void EnsureLayoutAlignmentForView(Android.Views.View view, bool forceUpdate) {
            if ((this.IsContentDirty && this.ShouldUpdateAlignment()) || forceUpdate) {
                Android.Views.ViewGroup.LayoutParams parameters = view.LayoutParameters;
                if (parameters == null) { return; }
                Android.Widget.LinearLayout.LayoutParams linParms = parameters as Android.Widget.LinearLayout.LayoutParams;
                if (linParms == null) { return; }
                linParms.Gravity = this.GetCurrentAlignment();
            }
        }
        /// <summary>
        /// Ensures that the font settings are applied to a given textview.
        /// </summary>
        /// <param name="view">The widget to received the font settings.</param>
        /// <param name="forceUpdate">Enables forcing an update when it is not required by default.  This enables
        /// setting the desired properties without relying on the dirtiness tracking of the cell info state.</param>
        public void EnsureFontForTextView(Android.Views.View view, bool forceUpdate) {
            Android.Widget.TextView textView = view as Android.Widget.TextView;
            if ((this.IsContentDirty || forceUpdate) && textView != null && (this.IsDirty(CellInfo.FontInfoPropertyName) || forceUpdate)) {
                Infragistics.Portable.FontInfo fontInfo = this.Implementation.FontInfo;
                if (fontInfo == null) {
                    fontInfo = Infragistics.Portable.FontUtil.GetDefaultFont();
                }
                if (AndroidAPIConverter.GetTypeface(fontInfo) == null) {
                    textView.SetTypeface(null, AndroidAPIConverter.GetFontStyle(fontInfo, null));
                } else {
                    textView.SetTypeface(AndroidAPIConverter.GetTypeface(fontInfo), AndroidAPIConverter.GetFontStyle(fontInfo, null));
                }
                if (fontInfo.FontSize > 0) {
                    textView.SetTextSize(Android.Util.ComplexUnitType.Px, (float)fontInfo.FontSize);
                }
            }
        }
        /// <summary>
        /// Ensures that the settings common across all widget types are applied to the given widget.
        /// </summary>
        /// <param name="view">The widget to receive the settings.</param>
        /// <param name="preferContentAlignment">True to use alignment based on TextView alignment (when the widget is a TextView), false 
        /// to prefer alignment based on the containing layout.</param>
        /// <param name="forceUpdate">Enables forcing an update when it is not required by default.  This enables
        /// setting the desired properties without relying on the dirtiness tracking of the cell info state.</param>
        public void EnsureStandardPropertiesForView(Android.Views.View view, bool preferContentAlignment, bool forceUpdate) {
            if (this.IsContentDirty || forceUpdate) {
                this.EnsureOpacityForView(view, forceUpdate);
                if (view is Android.Widget.TextView) {
                    if (preferContentAlignment) {
                        this.EnsureContentAlignmentForView(view, forceUpdate);
                    } else {
                        this.EnsureLayoutAlignmentForView(view, forceUpdate);
                    }
                    this.EnsureFontForTextView(view, forceUpdate);
                } else {
                    this.EnsureLayoutAlignmentForView(view, forceUpdate);
                }
            }
        }
        internal CellInfo(Infragistics.Controls.Grid.Implementation.CellModel impl) {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }
        static CellInfo() {
            DataGridExternalObjectRegistration.Init();
        }
        /// <summary>
        /// Gets the action manager of the cell.
        /// </summary>
        public Infragistics.Core.Controls.Grid.ICellActionManager ActionManager {
            get {
                return Implementation.ActionManager;
            }
        }
        /// <summary>
        /// Gets the resolved border to be applied when the cell is in an activation state, if any, or not specified/transparent.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActivationBorder {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.ActivationBorder);
            }
        }
        /// <summary>
        /// Gets the blend percentage of the border from no activation formatting to activation formatting.
        /// </summary>
        public double ActivationStatus {
            get {
                return Implementation.ActivationStatus;
            }
        }
        /// <summary>
        /// Gets the final ActualBackground value. Depending on the Style this value can be fixed based on the background or it can allow for transition.
        /// It is useful for blending between the Background and the ConditionalStyle when range based formatting is used.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualBackground {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.ActualBackground);
            }
        }
        /// <summary>
        /// Gets the final ActualBorder.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualBorder {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.ActualBorder);
            }
        }
        /// <summary>
        /// Gets the final ActualContentOpacity. This can be different from the ContentOpacity when grid is virtualization. Do not ever set ActualContentOpacity.
        /// This is actually use internally for Virtualization but can be used for custom features as well where you do not want to change the Opacity property but instead blend it on top.
        /// </summary>
        public double ActualContentOpacity {
            get {
                return Implementation.ActualContentOpacity;
            }
        }
        /// <summary>
        /// Gets the final ActualOpacity. Depending on the Style this value can be fixed based on the Opacity or it can allow for transition. It is useful for blending between the OPacity and the ConditionalStyle when range based formatting is used.
        /// </summary>
        public double ActualOpacity {
            get {
                return Implementation.ActualOpacity;
            }
        }
        /// <summary>
        /// Gets the final ActualPaddingBottom after all adjustment have been applied like UltimateEffectiveDensity etc. Do not bind or set this value directly.
        /// If set it will not be honored and not be used in the rendering engine.
        /// </summary>
        public int ActualPaddingBottom {
            get {
                return Implementation.ActualPaddingBottom;
            }
            set {
                Implementation.ActualPaddingBottom = value;
            }
        }
        /// <summary>
        /// Gets the final ActualPaddingLeft after all adjustment have been applied like UltimateEffectiveDensity etc. Do not bind or set this value directly.
        /// If set it will not be honored and not be used in the rendering engine.
        /// </summary>
        public int ActualPaddingLeft {
            get {
                return Implementation.ActualPaddingLeft;
            }
            set {
                Implementation.ActualPaddingLeft = value;
            }
        }
        /// <summary>
        /// Gets the final ActualPaddingRight after all adjustment have been applied like UltimateEffectiveDensity etc. Do not bind or set this value directly.
        /// If set it will not be honored and not be used in the rendering engine.
        /// </summary>
        public int ActualPaddingRight {
            get {
                return Implementation.ActualPaddingRight;
            }
            set {
                Implementation.ActualPaddingRight = value;
            }
        }
        /// <summary>
        /// Gets the final ActualPaddingTop after all adjustment have been applied like UltimateEffectiveDensity etc. Do not bind or set this value directly.
        /// If set it will not be honored and not be used in the rendering engine.
        /// </summary>
        public int ActualPaddingTop {
            get {
                return Implementation.ActualPaddingTop;
            }
            set {
                Implementation.ActualPaddingTop = value;
            }
        }
        /// <summary>
        /// Gets or sets the resolved background to be applied if the cell is not in a selected state, if any, or not specified/transparent.
        /// </summary>
        public Infragistics.Core.Graphics.Brush Background {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.Background);
            }
            set {
                Implementation.Background = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the default opacity level for the content inside a cell only. The background of the cell can be unaffected.
        /// </summary>
        public double ContentOpacity {
            get {
                return Implementation.ContentOpacity;
            }
            set {
                Implementation.ContentOpacity = value;
            }
        }
        /// <summary>
        /// Gets the data row that this cell is currently visualizing.
        /// </summary>
        public int DataRow {
            get {
                return Implementation.DataRow;
            }
        }
        /// <summary>
        /// Gets or sets the resolved font family to be applied, if any, or not specified/default.
        /// </summary>
        public string FontFamily {
            get {
                return AndroidAPIConverter.GetFontFamily(this.Implementation.FontInfo, "Verdana");
            }
            set {
                Implementation.FontInfo = AndroidAPIConverter.SetFontFamily(this.Implementation.FontInfo, value, 13d, Android.Graphics.TypefaceStyle.Normal);
            }
        }
        /// <summary>
        /// Gets or sets the resolved font size in scaled pixel (SP) units.
        /// </summary>
        public double FontSize {
            get {
                return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Sp, AndroidAPIConverter.GetFontSize(this.Implementation.FontInfo, 13d));
            }
            set {
                Implementation.FontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.FontInfo, AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Sp, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
            }
        }
        /// <summary>
        /// Sets the font size given a desired unit type and value.
        /// </summary>
        /// <param name="unit">The type of unit to respect.</param>
        /// <param name="value">The size to apply.</param>
        public void SetFontSize(Android.Util.ComplexUnitType unit, double value) {
            Implementation.FontInfo = AndroidAPIConverter.SetFontSize(this.Implementation.FontInfo, AndroidAPIConverter.ToPixelUnits(unit, value), "Verdana", Android.Graphics.TypefaceStyle.Normal);
        }
        /// <summary>
        /// Gets or sets the resolved font style, if any, or not specified/normal.
        /// </summary>
        public Android.Graphics.TypefaceStyle FontStyle {
            get {
                return AndroidAPIConverter.GetFontStyle(this.Implementation.FontInfo, Android.Graphics.TypefaceStyle.Normal);
            }
            set {
                Implementation.FontInfo = AndroidAPIConverter.SetFontStyle(this.Implementation.FontInfo, value, "Verdana", 13d);
            }
        }
        /// <summary>
        /// Gets the currently visualized height of the cell.
        /// </summary>
        public int Height {
            get {
                return Implementation.Height;
            }
        }
        /// <summary>
        /// Gets or sets how the content is positioned horizontally inside the cell.
        /// </summary>
        public CellContentHorizontalAlignment HorizontalAlignment {
            get {
                return Implementation.HorizontalAlignment;
            }
            set {
                Implementation.HorizontalAlignment = value;
            }
        }
        /// <summary>
        /// Gets the underlying grid foundations implementation object.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.CellModel Implementation {
            get {
                return _implementation;
            }
        }
        /// <summary>
        /// Gets the value indicating the distance from the left border in terms of number columns to indent. Applies for flat and group by view.
        /// </summary>
        public int Indent {
            get {
                return Implementation.Indent;
            }
        }
        /// <summary>
        /// Gets whether the render border has to be re-created.
        /// </summary>
        public bool IsBorderDirty {
            get {
                return Implementation.IsBorderDirty;
            }
        }
        /// <summary>
        /// True if this cell can be collapsed (has a medium/solid border or is the expansion indicator.
        /// </summary>
        public bool IsCollapsable {
            get {
                return Implementation.IsCollapsable;
            }
        }
        /// <summary>
        /// Gets whether the render content, such as the format descriptor, border, background, text, or content alignment.
        /// </summary>
        public bool IsContentDirty {
            get {
                return Implementation.IsContentDirty;
            }
        }
        /// <summary>
        /// Gets whether the Data has to be re-formatted and or adjusted.
        /// </summary>
        public bool IsDataDirty {
            get {
                return Implementation.IsDataDirty;
            }
        }
        /// <summary>
        /// True if this cell should show as expanded (expander cell only). Only effected by ViewMode GroupByView right now.
        /// </summary>
        public bool IsExpanded {
            get {
                return Implementation.IsExpanded;
            }
        }
        /// <summary>
        /// Indicates whether this is a sticky header row.
        /// </summary>
        public bool IsLastStickyRow {
            get {
                return Implementation.IsLastStickyRow;
            }
        }
        /// <summary>
        /// Gets whether the z-index has been changed.
        /// </summary>
        public bool IsLayerDirty {
            get {
                return Implementation.IsLayerDirty;
            }
        }
        /// <summary>
        /// Gets whether the cell is missing required content. This happens during a scrolling operation when the cell is scrolling into view but the data is not present.
        /// </summary>
        public bool IsPlaceholdContentNeeded {
            get {
                return Implementation.IsPlaceholdContentNeeded;
            }
        }
        /// <summary>
        /// Gets whether a UIElement.SetPosition has to be performed on the cell a render object belongs to.
        /// </summary>
        public bool IsPositionDirty {
            get {
                return Implementation.IsPositionDirty;
            }
        }
        /// <summary>
        /// Indicates whether the current row is in the middle of scrolling into the sticky header area.
        /// If true, then the cell, row, and column should respect the pinned state.
        /// </summary>
        public bool IsRowPinned {
            get {
                return Implementation.IsRowPinned;
            }
        }
        /// <summary>
        /// Indicates whether the cells row can hone to the top sticky header area.
        /// </summary>
        public bool IsRowSticky {
            get {
                return Implementation.IsRowSticky;
            }
        }
        /// <summary>
        /// True if this cell is in a selected state. See SelectionStatus for determining the percentage of selection the cell is rendering with.
        /// </summary>
        public bool IsSelected {
            get {
                return Implementation.IsSelected;
            }
        }
        /// <summary>
        /// Gets whether the height or width is in changed lately.
        /// </summary>
        public bool IsSizeDirty {
            get {
                return Implementation.IsSizeDirty;
            }
        }
        /// <summary>
        /// Gets wether state properties such as Data, DataRow, DataColumn, Pinned positions are dirty.
        /// </summary>
        public bool IsStateDirty {
            get {
                return Implementation.IsStateDirty;
            }
        }
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject {
            get {
                return Implementation;
            }
        }
        /// <summary>
        /// Gets or sets the background of the last sticky row.
        /// </summary>
        public Infragistics.Core.Graphics.Brush LastStickyRowBackground {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.LastStickyRowBackground);
            }
            set {
                Implementation.LastStickyRowBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets how the text that flows over the line break in the view port should look (e.g. ellipsis, clip, fixed etc.). Applicable only to TextCell type, StretchCell type columns.
        /// </summary>
        public TextCellLineBreakMode LineBreakMode {
            get {
                return Implementation.LineBreakMode;
            }
            set {
                Implementation.LineBreakMode = value;
            }
        }
        /// <summary>
        /// Gets or sets the opacity level of the cell.
        /// </summary>
        public double Opacity {
            get {
                return Implementation.Opacity;
            }
            set {
                Implementation.Opacity = value;
            }
        }
        /// <summary>
        /// Gets or sets the raw original value.
        /// </summary>
        public object OriginalValue {
            get {
                return Implementation.OriginalValue;
            }
            set {
                Implementation.OriginalValue = value;
            }
        }
        /// <summary>
        /// Gets or sets the resolved bottom padding to be applied to the cell.
        /// </summary>
        public int PaddingBottom {
            get {
                return Implementation.PaddingBottom;
            }
            set {
                Implementation.PaddingBottom = value;
            }
        }
        /// <summary>
        /// Gets or sets the resolved left padding to be applied to the cell.
        /// </summary>
        public int PaddingLeft {
            get {
                return Implementation.PaddingLeft;
            }
            set {
                Implementation.PaddingLeft = value;
            }
        }
        /// <summary>
        /// Gets or sets the resolved right padding to be applied to the cell.
        /// </summary>
        public int PaddingRight {
            get {
                return Implementation.PaddingRight;
            }
            set {
                Implementation.PaddingRight = value;
            }
        }
        /// <summary>
        /// Gets or sets the resolved top padding to be applied to the cell.
        /// </summary>
        public int PaddingTop {
            get {
                return Implementation.PaddingTop;
            }
            set {
                Implementation.PaddingTop = value;
            }
        }
        /// <summary>
        /// Gets the pinned positions.
        /// </summary>
        public PinnedPositions Pinned {
            get {
                return Implementation.Pinned;
            }
        }
        /// <summary>
        /// Gets or sets the background of the row while it is pinned.
        /// </summary>
        public Infragistics.Core.Graphics.Brush PinnedRowBackground {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.PinnedRowBackground);
            }
            set {
                Implementation.PinnedRowBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the opacity while the row is in a pinned state.
        /// </summary>
        public double PinnedRowOpacity {
            get {
                return Implementation.PinnedRowOpacity;
            }
            set {
                Implementation.PinnedRowOpacity = value;
            }
        }
        /// <summary>
        /// Gets or sets the desired string rendering of the value. Typically just ToString a custom formatter class.
        /// </summary>
        public string RenderValue {
            get {
                return Implementation.RenderValue;
            }
            set {
                Implementation.RenderValue = value;
            }
        }
        /// <summary>
        /// Gets the underlying item visualized for this particular row.
        /// </summary>
        public object RowItem {
            get {
                return Implementation.RowItem;
            }
        }
        /// <summary>
        /// Gets or sets the resolved background for a selected cell.
        /// </summary>
        public Infragistics.Core.Graphics.Brush SelectedBackground {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.SelectedBackground);
            }
            set {
                Implementation.SelectedBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets the percentage of selection based on the SelectedStatusIndex and AnimationStepCount.  Note that this value 
        /// is only applicable during animation and is automatically 1 if animation is set to be disabled.
        /// 
        /// This value is only relevant when IsSelected or IsSelecting or IsDeselecting is true for animations which are blended for the 
        /// gradual selection effect by changing the opacity value from 0 to 1.
        /// </summary>
        public double SelectedStatus {
            get {
                return Implementation.SelectedStatus;
            }
        }
        /// <summary>
        /// Indicates whether the column applies a applies ascending, descending sorting.
        /// </summary>
        public ColumnSortDirection SortDirection {
            get {
                return Implementation.SortDirection;
            }
        }
        /// <summary>
        /// Indicates the sort indicator color when the user click column-headers for sorting. This color will be applied to each column headers when the user click the headers.
        /// </summary>
        public Infragistics.Core.Graphics.Brush SortIndicatorColor {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.SortIndicatorColor);
            }
            set {
                Implementation.SortIndicatorColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets the background used for a row in a state where it is scrolling into the sticky header area (either top or bottom) and is currently positioned over the cells of other rows.
        /// Whenever a row is about to be behind a sticky header section this brush will be used.
        /// </summary>
        public Infragistics.Core.Graphics.Brush StickyRowBackground {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.StickyRowBackground);
            }
            set {
                Implementation.StickyRowBackground = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets the key used for dispatching style based formatting in the consuming platform. For example 'TextCell' is the default key for the MetaText cell.
        /// </summary>
        public string StyleKey {
            get {
                return Implementation.StyleKey;
            }
        }
        /// <summary>
        /// Gets or sets the resolved text color to be applied, if any, or not specified/transparent.
        /// </summary>
        public Infragistics.Core.Graphics.Brush TextColor {
            get {
                return Infragistics.Core.APIConverter.Convert(Implementation.TextColor);
            }
            set {
                Implementation.TextColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }
        /// <summary>
        /// Gets or sets how the content is positioned vertically inside the cell.
        /// </summary>
        public CellContentVerticalAlignment VerticalAlignment {
            get {
                return Implementation.VerticalAlignment;
            }
            set {
                Implementation.VerticalAlignment = value;
            }
        }
        /// <summary>
        /// Gets or sets the percentage of virtualization where 0 is un-visualized and 1 or higher is fully visualized.
        /// </summary>
        public double VirtualizationPercentage {
            get {
                return Implementation.VirtualizationPercentage;
            }
            set {
                Implementation.VirtualizationPercentage = value;
            }
        }
        /// <summary>
        /// Gets the currently visualized width of the cell.
        /// </summary>
        public int Width {
            get {
                return Implementation.Width;
            }
        }

        public object GetNamedValue(string valueName) {
            return Implementation.GetNamedValue(valueName);
        }

        /// <summary>
        /// Checks for a named value
        /// </summary>
        /// <param name="valueName">Name what is to be looked for.</param>
        /// <returns>True if a value is stored under the given name.</returns>
        public bool HasNamedValue(string valueName) {
            return Implementation.HasNamedValue(valueName);
        }

        public bool IsCustomFieldDirty(string propertyName) {
            return Implementation.IsCustomFieldDirty(propertyName);
        }

        public bool IsDirty(string propertyName) {
            return Implementation.IsDirty(propertyName);
        }

        public bool IsDirtyById(int propertyId_) {
            return Implementation.IsDirtyById(propertyId_);
        }

        /// <summary>
        /// Removes a stored value.
        /// </summary>
        /// <param name="valueName">Key of the named value to remove.</param>
        public void RemoveNamedValue(string valueName) {
            Implementation.RemoveNamedValue(valueName);
        }

        /// <summary>
        /// Allows for storing named data elements tied to a UIElement so that developers can store any arbitrary metadata about cells.
        /// 
        /// Since it will often be required for grids to swap out or reuse UIElements, it is sometimes necessary to store extra data in them.
        /// At times like that, this dictionary can be used.
        /// 
        /// Note, in the case where the rendering engine does reuse UIElements it detaches the current metadata from the current value of the UIElement,
        /// storing it for the next time that UIElement gets used for the same rendering element.
        /// </summary>
        /// <param name="valueName">Key for the named value</param>
        /// <param name="value">value to store</param>
        public void SetNamedValue(string valueName, object value) {
            Implementation.SetNamedValue(valueName, value);
        }    }
}
#pragma warning restore 1591
#pragma warning restore 169
#pragma warning restore 618
