/*
 * Turns the group header row of a grouped grid into a SectionHeaderCellModel. On data binding, the
 * row's dictionary of group paths and values becomes one formatted entry per group plus
 * comma-joined header text. When SummaryDisplayMode is None and the grid has summary descriptions,
 * the row's summary results are also joined into summary text. Selection, activation, expansion
 * and indent state are pushed onto the model as well. Appearance values are resolved in layers:
 * the definition's own property first, then the matching grid property, then a default. A grid
 * change moves the PropertyChanged subscription and resolves all layers again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Controls.DataSource.Implementation;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    [Hide]
    [WidgetCreatableNonLeaf]
    internal class SectionHeader : DefinitionBase
    {
        

        #region Public Members

        /// <summary>
        /// Every section header shares this one style key, whatever the path or value.
        /// </summary>
        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "sectionHeader";
        }

        /// <summary>
        /// OnDataBindOverride fills group, summary and state fields only when the model is of this
        /// type.
        /// </summary>
        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new SectionHeaderCellModel();
        }

        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.DefaultSectionHeaderBackground;
        }

        /// <summary>
        /// resolvedValue is expected to be a dictionary keyed by group property path. Any other
        /// value leaves both lists and both texts empty, but the selection, activation, expansion
        /// and indent fields are still set on the model.
        /// </summary>
        internal override void OnDataBindOverride(CellModel cellModel, Grid grid,
                                                  object resolvedValue, object rowObject)
        {
            // The base binding runs before any section-specific work below.
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);

            List<GroupData> groups = new List<GroupData>();
            List<SummaryData> summaries = new List<SummaryData>();

            string headerText = string.Empty;
            string summaryText = string.Empty;
            // A value of any other type becomes null here, which skips all text building.
            Dictionary<string, object> values = resolvedValue as Dictionary<string, object>;

            if (values != null)
            {
                DataSourceSchemaPropertyCollection schema = grid.ActualDataSource.ActualSchema;

                //
                // Add the row group text
                //
                int i = 0;
                // Dictionary enumeration order sets the order of groups. i counts entries added so
                // far, so ", " goes only between entries. Example: {Country: "US", City: "NY"},
                // with null display names and no value formats, gives header text "Country: US,
                // City: NY" before any user formatting.
                foreach (KeyValuePair<string, object> kp in values)
                {
                    ColumnGroupDescription description = null;
                    // This is a linear search over all group descriptions for the one whose
                    // PropertyPath equals the key; the first match wins.
                    for (int index = 0; index < grid.GroupDescriptions.All.Count; index++)
                    {
                        if (grid.GroupDescriptions.All[index].PropertyPath == kp.Key)
                        {
                            description = grid.GroupDescriptions.All[index];
                            break;
                        }
                    }

                    // The schema is resolved on demand, so that ResolvedPropertySchema below holds
                    // the type FormatGroup uses to pick a formatter.
                    if (!description.HasResolvedSchema)
                    {
                        grid.ResolveSchemaForGroupDescription(description);
                    }

                    if (i > 0)
                        headerText += ", ";

                    groups.Add(this.FormatGroup(kp.Key, kp.Value, description, description.ResolvedPropertySchema));
                    // groups[i] is the entry just added, because i equals the count of entries
                    // added before it.
                    headerText += groups[i].FormattedText;
                    i++;
                }

                // Summary text is built only in this mode and only when at least one summary
                // description exists. Other modes leave Summaries empty and the summary text
                // blank.
                if (this.SummaryDisplayMode == GroupSummaryDisplayMode.None &&
                    grid.SummaryDescriptions.All.Count > 0)
                {
                    //
                    // Add the summary data
                    //
                    var specialRow = rowObject as DataSourceSpecialRow;

                    // Only a special row carries summary results. A normal row object or a null
                    // result array adds nothing.
                    if (specialRow != null && specialRow.SummaryResults != null)
                    {
                        for (int si = 0; si < specialRow.SummaryResults.Length; si++)
                        {
                            // Null slots are skipped. The separator depends on summaries.Count
                            // rather than si, so a skipped slot never leaves a leading or doubled
                            // comma.
                            if (specialRow.SummaryResults[si] != null)
                            {
                                // SummaryIndex maps the result back to its description by position
                                // in the grid's full summary description list.
                                int index = specialRow.SummaryResults[si].SummaryIndex;
                                ColumnSummaryDescription description = grid.SummaryDescriptions.All[index];

                                if (summaries.Count > 0)
                                {
                                    summaryText += ", ";
                                }

                                summaries.Add(FormatSummaryResult(description, specialRow.SummaryResults[si]));
                                // This appends the text of the entry just added, which is the last
                                // element of summaries.
                                summaryText += summaries[summaries.Count - 1].FormattedText;
                            }
                        }
                    }
                }

            }

            // A model of any other type receives none of the values below.
            SectionHeaderCellModel sectionHeaderCellModel = cellModel as SectionHeaderCellModel;

            if (sectionHeaderCellModel != null)
            {
                sectionHeaderCellModel.Groups = groups.ToArray();
                sectionHeaderCellModel.Summaries = summaries.ToArray();
                sectionHeaderCellModel.ResolvedText = headerText;
                sectionHeaderCellModel.ResolvedSummaryText = summaryText;
                sectionHeaderCellModel.SummaryDisplayMode = this.SummaryDisplayMode;

                // Selection and activation are stored on the model as 1 or 0 rather than as
                // booleans.
                if (grid.SelectionManager.IsSelected(sectionHeaderCellModel))
                {
                    sectionHeaderCellModel.SelectedStatus = 1;
                }
                else
                {
                    sectionHeaderCellModel.SelectedStatus = 0;
                }

                if (grid.ActivationManager.IsActivated(sectionHeaderCellModel))
                {
                    sectionHeaderCellModel.ActivationStatus = 1;
                }
                else
                {
                    sectionHeaderCellModel.ActivationStatus = 0;
                }

                sectionHeaderCellModel.IsCollapsable = this.IsCollapsable;
                // Expansion and indent are looked up from the row index in the cell's path.
                sectionHeaderCellModel.IsExpanded = grid.ActualDataSource.GetIsRowExpandedAtIndex(cellModel.Path.Row);
                sectionHeaderCellModel.Indent = grid.Adapter.GetRowIndent(cellModel.Path.Row);
            }
        }

        /// <summary>
        /// The base attach runs first. Then this definition's resolved selected background and its
        /// four padding values are copied onto the cell model. The cell model picks up these values
        /// at attach time.
        /// </summary>
        internal override void OnAttaching(CellModel cellModel, Grid grid, 
                                           object resolvedValue, object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);

            cellModel.SelectedBackground = this.ActualSelectedBackground;
            cellModel.PaddingLeft = this.PaddingLeft;
            cellModel.PaddingTop = this.PaddingTop;
            cellModel.PaddingRight = this.PaddingRight;
            cellModel.PaddingBottom = this.PaddingBottom;
        }

        /// <summary>
        /// The handler is moved so that only the current grid's property changes are tracked. Then
        /// each grid-dependent value is resolved again, because the second layer of every lookup
        /// may have changed.
        /// </summary>
        protected override void OnGridChanged(Grid oldValue, Grid newValue)
        {
            if (oldValue != null)
            {
                oldValue.PropertyChanged -= new PropertyChangedEventHandler(Grid_PropertyChanged);
            }
            if (newValue != null)
            {
                newValue.PropertyChanged += new PropertyChangedEventHandler(Grid_PropertyChanged);
            }

            this.UpdateSelectedBackgroundColor();
            this.UpdateBackgroundColor();
            this.UpdateTextColor();
            this.UpdateTextStyle();
            this.UpdateCollapsability();
        }

        /// <summary>
        /// Each grid property name maps to the one resolver it feeds. Names not listed here are
        /// ignored.
        /// </summary>
        private void Grid_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "SectionHeaderSelectedBackground":
                    this.UpdateSelectedBackgroundColor();
                    break;
                case "SectionHeaderBackground":
                    this.UpdateBackgroundColor();
                    break;
                case "SectionHeaderTextColor":
                    this.UpdateTextColor();
                    break;
                case "SectionHeaderTextStyle":
                    this.UpdateTextStyle();
                    break;
                case "IsGroupCollapsable":
                    this.UpdateCollapsability();
                    break;
            }
        }

        /// <summary>
        /// This runs from the constructor path, on a grid change, on the grid's
        /// SectionHeaderSelectedBackground change, and when SelectedBackground itself is updated,
        /// so ActualSelectedBackground follows whichever layer is set.
        /// </summary>
        internal void UpdateSelectedBackgroundColor()
        {
            // the selected background property itself takes first preference
            if (this.SelectedBackground == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.SectionHeaderSelectedBackground != null)
                {
                    this.ActualSelectedBackground = Grid.SectionHeaderSelectedBackground;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualSelectedBackground = this.GetDefaultSelectedBackgroundColor();
            }
            else
            {
                this.ActualSelectedBackground = this.SelectedBackground;
            }
        }

        /// <summary>
        /// The final fallback is GetDefaultBackgroundColor, which this class overrides to return
        /// the section header default.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            // the background property itself takes first preference
            if (this.Background == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.SectionHeaderBackground != null)
                {
                    this.ActualBackground = Grid.SectionHeaderBackground;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualBackground = this.GetDefaultBackgroundColor();
            }
            else
            {
                this.ActualBackground = this.Background;
            }
        }

        protected override void UpdateTextColor()
        {
            // the text color property itself takes first preference
            if (this.TextColor == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.SectionHeaderTextColor != null)
                {
                    this.ActualTextColor = Grid.SectionHeaderTextColor;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualTextColor = this.GetDefaultTextColor();
            }
            else
            {
                this.ActualTextColor = this.TextColor;
            }
        }

        /// <summary>
        /// The grid's SectionHeaderTextStyle is used directly as the font info when the definition
        /// has none of its own.
        /// </summary>
        protected override void UpdateTextStyle()
        {
            // the font info property itself takes first preference
            if (this.FontInfo == null)
            {
                // then we try to use the value that is specified on the grid
                if (this.Grid != null && this.Grid.SectionHeaderTextStyle != null)
                {
                    this.ActualFontInfo = Grid.SectionHeaderTextStyle;
                    return;
                }

                // finally we default to the normal implementation for this property
                this.ActualFontInfo = this.GetDefaultFontInfo();
            }
            else
            {
                this.ActualFontInfo = this.FontInfo;
            }
        }

        /// <summary>
        /// There is no own-property layer here. IsCollapsable is overwritten from the grid's
        /// IsGroupCollapsable whenever a grid is present, and is left unchanged when Grid is null.
        /// </summary>
        internal void UpdateCollapsability()
        {
            if (this.Grid != null)
            {
                this.IsCollapsable = this.Grid.IsGroupCollapsable;
            }
        }


        /// <summary>
        /// Raised from PropertyUpdatedOverride for every property update, with the property name,
        /// animation type, and old and new values.
        /// </summary>
        internal event SectionHeaderPropertyUpdatingHandler SectionHeaderPropertyUpdating;

        internal const string SelectedBackgroundPropertyName = "SelectedBackground";
        private Brush _selectedBackground;
        /// <summary>
        /// This is the definition's own layer for the selected brush; null means the grid or
        /// default value applies. A change is reported only when the new value differs from the old
        /// one.
        /// </summary>
        public Brush SelectedBackground
        {
            get
            {
                return this._selectedBackground;
            }
            set
            {
                Brush oldValue = this._selectedBackground;
                this._selectedBackground = value;
                if (this._selectedBackground != oldValue)
                {
                    this.OnPropertyChanged(SelectedBackgroundPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, this._selectedBackground);
                }
            }
        }

        internal const string ActualSelectedBackgroundPropertyName = "ActualSelectedBackground";
        private Brush _actualSelectedBackground;
        /// <summary>
        /// The effective selected brush that OnAttaching copies to cell models. Its setter is
        /// internal, so only code in this assembly assigns it, here through the resolver and the
        /// constructor.
        /// </summary>
        public Brush ActualSelectedBackground
        {
            get
            {
                return this._actualSelectedBackground;
            }
            internal set
            {
                Brush oldValue = this._actualSelectedBackground;
                this._actualSelectedBackground = value;
                if (this._actualSelectedBackground != oldValue)
                {
                    this.OnPropertyChanged(ActualSelectedBackgroundPropertyName, CellPropertyAnimationType.BrushValue, oldValue, this._actualSelectedBackground);
                }
            }
        }

        internal const string PaddingLeftPropertyName = "PaddingLeft";
        /// <summary>
        /// Padding defaults are 10 units horizontally and 5 vertically, converted to pixels per
        /// instance and truncated to int. WidgetDefaultNumber records the unconverted number.
        /// Example: with a conversion factor of 1.5, 5 becomes 7.5, which is stored as 7.
        /// </summary>
        private int _paddingLeft = (int)DeviceUtils.ToPixelUnits(10);
        [TreatAsDP]
        [WidgetDefaultNumber(10)]
        public int PaddingLeft
        {
            get
            {
                return this._paddingLeft;
            }
            set
            {
                int oldValue = this._paddingLeft;
                this._paddingLeft = value;
                if (this._paddingLeft != oldValue)
                {
                    this.OnPropertyChanged(PaddingLeftPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingLeft);
                }
            }
        }

        internal const string PaddingTopPropertyName = "PaddingTop";
        /// <summary>
        /// The vertical padding default is converted and truncated the same way as the horizontal
        /// one.
        /// </summary>
        private int _paddingTop = (int)DeviceUtils.ToPixelUnits(5);
        [TreatAsDP]
        [WidgetDefaultNumber(5)]
        public int PaddingTop
        {
            get
            {
                return this._paddingTop;
            }
            set
            {
                int oldValue = this._paddingTop;
                this._paddingTop = value;
                if (this._paddingTop != oldValue)
                {
                    this.OnPropertyChanged(PaddingTopPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingTop);
                }
            }
        }

        internal const string PaddingRightPropertyName = "PaddingRight";
        private int _paddingRiht = (int)DeviceUtils.ToPixelUnits(10);
        [TreatAsDP]
        [WidgetDefaultNumber(10)]
        public int PaddingRight
        {
            get
            {
                return this._paddingRiht;
            }
            set
            {
                int oldValue = this._paddingRiht;
                this._paddingRiht = value;
                if (this._paddingRiht != oldValue)
                {
                    this.OnPropertyChanged(PaddingRightPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingRiht);
                }
            }
        }

        internal const string PaddingBottomPropertyName = "PaddingBottom";
        private int _paddingBottom = (int)DeviceUtils.ToPixelUnits(5);
        [TreatAsDP]
        [WidgetDefaultNumber(5)]
        public int PaddingBottom
        {
            get
            {
                return this._paddingBottom;
            }
            set
            {
                int oldValue = this._paddingBottom;
                this._paddingBottom = value;
                if (this._paddingBottom != oldValue)
                {
                    this.OnPropertyChanged(PaddingBottomPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingBottom);
                }
            }
        }

        private bool _isCollapsable = false;
        internal const string IsCollapsablePropertyName = "IsCollapsable";
        /// <summary>
        /// This value is driven by the grid through UpdateCollapsability. A direct set lasts only
        /// until the next grid change or IsGroupCollapsable change.
        /// </summary>
        public bool IsCollapsable
        {
            get
            {
                return this._isCollapsable;
            }
            set
            {
                bool oldValue = this._isCollapsable;
                this._isCollapsable = value;
                if (this._isCollapsable != oldValue)
                {
                    this.OnPropertyChanged(IsCollapsablePropertyName, CellPropertyAnimationType.BoolValue, oldValue, this._isCollapsable);
                }
            }
        }

        internal const string SummaryDisplayModePropertyName = "SummaryDisplayMode";
        private GroupSummaryDisplayMode _summaryDisplayMode = GroupSummaryDisplayMode.None;
        /// <summary>
        /// The default is None, the only mode in which OnDataBindOverride builds summary text. The
        /// value is also copied to each bound model.
        /// </summary>
        public GroupSummaryDisplayMode SummaryDisplayMode
        {
            get
            {
                return this._summaryDisplayMode;
            }
            set
            {
                GroupSummaryDisplayMode oldValue = this._summaryDisplayMode;
                this._summaryDisplayMode = value;
                if (this._summaryDisplayMode != oldValue)
                {
                    this.OnPropertyChanged(SummaryDisplayModePropertyName, CellPropertyAnimationType.EnumValue, oldValue, this._summaryDisplayMode);
                }
            }
        }

        #endregion

        #region Constructor

        /// <summary>
        /// Seeds the effective selected brush from the default layer before any grid is assigned.
        /// </summary>
        public SectionHeader()
        {
            this.ActualSelectedBackground = this.GetDefaultSelectedBackgroundColor();
        }

        #endregion

        #region Protected Overrides

        /// <summary>
        /// A SelectedBackground change is resolved again at once so that the own layer takes first
        /// preference. The event is then raised for every property name, after base handling and
        /// any re-resolution.
        /// </summary>
        protected override void PropertyUpdatedOverride(string propertyName,
            CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(propertyName, propertyAnimationType, oldValue, newValue);

            if (propertyName == SelectedBackgroundPropertyName)
            {
                this.UpdateSelectedBackgroundColor();
            }

            if (this.SectionHeaderPropertyUpdating != null)
            {
                this.SectionHeaderPropertyUpdating(this, propertyName, propertyAnimationType, oldValue, newValue);
            }
        }
        #endregion


        /// <summary>
        /// Builds a GroupData whose FormattedText is a label followed by the value. Without a
        /// description, this is the raw group name and the value's ToString text. With one, the
        /// label follows DisplayName, the value uses ValueFormat for the numeric and date types,
        /// and UserFormatValue decides the final text.
        /// </summary>
        private GroupData FormatGroup(string groupName, object groupValue, ColumnGroupDescription description, DataSourceSchemaPropertyType propertyType)
        {
            string value = string.Empty;

            // A null value renders as empty text, so the result is, for example, "Region: ".
            if (groupValue != null)
            {
                value = groupValue.ToString();
            }

            // This text is kept as is only when no description is supplied.
            string fullValue = groupName + ": " + value;

            string groupDisplayName = string.Empty;

            if (description != null)
            {
                //if the display name is null display the group name,
                //if the display name is empty do not display nothing,
                //if the display name has string value display the string value.
                if (description.DisplayName == null)
                {
                    groupDisplayName = groupName + ": ";
                }
                else if (description.DisplayName != string.Empty)
                {
                    groupDisplayName = description.DisplayName + ": ";
                }

                if (groupValue != null)
                {

                    // Unboxing needs the boxed value to be exactly the schema type; any other type
                    // throws InvalidCastException. ValueFormat acts as a .NET format string.
                    // Example: a Double 1234.5 with "N1" becomes "1,234.5" under an en-US culture.
                    switch (propertyType)
                    {
                        case DataSourceSchemaPropertyType.UInt8:
                            value = ((byte)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.DateTimeOffset:
                            value = ((DateTimeOffset)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.DateTime:
                            value = ((DateTime)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.Double:
                            value = ((double)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.Int32:
                            value = ((int)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.Int64:
                            value = ((long)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.Int16:
                            value = ((short)groupValue).ToString(description.ValueFormat);
                            break;
                        case DataSourceSchemaPropertyType.Single:
                            value = ((float)groupValue).ToString(description.ValueFormat);
                            break;
                        // Strings, objects and any unlisted type keep their ToString text and
                        // ignore ValueFormat.
                        case DataSourceSchemaPropertyType.Empty:
                        case DataSourceSchemaPropertyType.String:
                        case DataSourceSchemaPropertyType.Object:
                        case DataSourceSchemaPropertyType.Null:
                        default:
                            value = groupValue.ToString();
                            break;
                    }
                }

                // For a null value, only the label remains, such as "City: ", or an empty string
                // when DisplayName is empty.
                fullValue = groupDisplayName + value;
                // UserFormatValue receives the raw value, the formatted value and the composed
                // text; whatever it returns becomes FormattedText.
                fullValue = description.UserFormatValue(groupValue, value, fullValue);
            }

            GroupData data = new GroupData
            {
                GroupName = groupName,
                GroupValue = groupValue,
                FormattedText = fullValue
            };

            return data;
        }

    }
}
