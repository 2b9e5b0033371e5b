/*
 * Holds the styling and layout settings a grid applies to the cells of one definition, and turns
 * them into cell models. Each public setter raises OnPropertyChanged, which notifies
 * PropertyChanged listeners and lets PropertyUpdatedOverride resolve the matching Actual value
 * from the user value or a virtual default. It then raises DefinitionPropertyUpdated. Every name
 * that passes through is recorded once, in first-seen order, so ReplayUserProperties can re-raise
 * resolved values later. GetStyleKey, CreateModel, OnAttaching and OnDataBind build a CellModel
 * and copy the Actual values and any named values onto it, and events let handlers replace the
 * style key and bound values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Infragistics.Portable.Graphics.Media;
using System.ComponentModel;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core.Controls.Grid;
using Infragistics.Portable.Runtime;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Abstract base for cell definitions. Subclasses supply CreateModelOverride and
    /// GetStyleKeyOverride. They can also refine how values resolve by overriding the Update*,
    /// Determine* and GetDefault* virtuals, which the constructor and PropertyUpdatedOverride call.
    /// </summary>
    [Widget]
    [XamWrapper]
    [WidgetDependencyProperty]
    [TSEmitModuleDefinitions]
    abstract class DefinitionBase : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {

        /// <summary>
        /// Held weakly, so this definition does not keep the wrapper object alive. Once the wrapper
        /// is collected, XfExternalObject reads back as null.
        /// </summary>
        private WeakReference _xfExternalObject;
        /// <summary>
        /// Strong reference to the wrapper. When it is non-null,
        /// IWidgetInternalObject.ExternalObject returns it instead of asking ExternalObjectFactory.
        /// </summary>
        internal object ExternalObject;
        
        #region Constructors

        /// <summary>
        /// Seeds the resolved values from the virtual defaults. Each assignment goes through an
        /// internal setter, so it raises OnPropertyChanged, and MarkUserValue records the Actual
        /// names as the first entries of the user-value list. Overrides of the GetDefault methods
        /// run here, before a derived constructor body. ActualBorder, ActualHorizontalAlignment and
        /// ActualLineBreakMode are not seeded; they keep their field values until the matching user
        /// property changes.
        /// </summary>
        public DefinitionBase()
        {
            ActualBackground = GetDefaultBackgroundColor();
            ActualStickyRowBackground = GetDefaultStickyRowBackgroundColor();
            ActualPinnedRowBackground = GetDefaultPinnedRowBackgroundColor();
            ActualLastStickyRowBackground = GetDefaultLastStickyRowBackgroundColor();
            // Starts at 0.3 from GetDefaultPinnedRowOpacity, while PinnedRowOpacity itself stays
            // NaN, meaning no user value.
            ActualPinnedRowOpacity = GetDefaultPinnedRowOpacity();
            ActualTextColor = GetDefaultTextColor();
            // ActualFontInfo gets the repository font here while FontInfo stays null. A later
            // change to FontInfo copies it across as is, with no fallback to this default.
            ActualFontInfo = GetDefaultFontInfo();
            ActualActivationBorder = GetDefaultActivationBorder();
        }

        #endregion

        #region Properties

        #region Properties - Background

        /// <summary>
        /// The name constants serve as the property name in notifications, as switch labels in
        /// PropertyUpdatedOverride and ReplayUserProperty, and as keys in the user-value
        /// collections.
        /// </summary>
        internal const string BackgroundPropertyName = "Background";
        
        private Brush _background { get; set; }
        /// <summary>
        /// User-chosen background. Null means use the default: UpdateBackgroundColor then resolves
        /// ActualBackground to GetDefaultBackgroundColor. User setters report IgnoredValue as the
        /// animation type, while their Actual counterparts report a concrete type.
        /// </summary>
        public Brush Background
        {
            get
            {
                return _background;
            }

            set
            {
                Brush oldValue = _background;
                _background = value;

                // Notifies only when the new brush differs under the != operator, so assigning the
                // current instance again raises nothing and leaves ActualBackground untouched.
                if (_background != oldValue)
                    OnPropertyChanged(BackgroundPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _background);
            }
        }

        #endregion // Background

        #region Border

        internal const string BorderPropertyName = "Border";

        /// <summary>
        /// ActualBorder follows this brush only when at least one of the four border widths is
        /// nonzero; UpdateBorder makes that decision each time the brush or a width changes.
        /// </summary>
        private Brush _border;
        /// <summary>
        /// Identifies the <see cref="Border"/> property.
        /// </summary>
        public Brush Border
        {
            get { return _border; }
            set
            {
                Brush oldValue = _border;
                _border = value;

                if (_border != oldValue)
                    OnPropertyChanged(BorderPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _border);
            }
        }
        #endregion
        #region ActivationBorder

        internal const string ActivationBorderPropertyName = "ActivationBorder";

        /// <summary>
        /// Copied directly to ActualActivationBorder by UpdateActivationBorder, even when null.
        /// Only the constructor supplies the GetDefaultActivationBorder value.
        /// </summary>
        private Brush _activationBorder;
        /// <summary>
        /// Identifies the <see cref="ActivationBorder"/> property.
        /// </summary>
        public Brush ActivationBorder
        {
            get { return _activationBorder; }
            set
            {
                Brush oldValue = _activationBorder;
                _activationBorder = value;

                if (_activationBorder != oldValue)
                    OnPropertyChanged(ActivationBorderPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _activationBorder);
            }
        }

        #endregion

        #region ActualBorder

        internal const string ActualBorderPropertyName = "ActualBorder";

        /// <summary>
        /// Stays null until UpdateBorder copies a non-null Border into it. Within this class it is
        /// assigned only from UpdateBorder, and only with a non-null brush.
        /// </summary>
        private Brush _actualBorder;
        /// <summary>
        /// Identifies the <see cref="ActualBorder"/> property.
        /// </summary>
        public Brush ActualBorder
        {
            get { return _actualBorder; }
            internal set
            {
                var oldValue = _actualBorder;
                _actualBorder = value;

                if (_actualBorder != oldValue)
                    OnPropertyChanged(ActualBorderPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualBorder);
            }
        }
        #endregion

        #region BorderLeftWidth

        internal const string BorderLeftWidthPropertyName = "BorderLeftWidth";

        /// <summary>
        /// The four border widths start at ToPixelUnits(0), truncated to int. Changing any of them
        /// re-runs UpdateBorder, and OnAttaching copies them to the cell only while _borderRequired
        /// is true.
        /// </summary>
        private int _borderLeftWidth = (int)DeviceUtils.ToPixelUnits(0);
        
        /// <summary>
        /// Gets or sets the border width on the left side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(0)]
        public int BorderLeftWidth
        {
            get { return _borderLeftWidth; }
            set
            {
                var oldValue = _borderLeftWidth;
                _borderLeftWidth = value;

                // Integer comparison: setting the same width again raises nothing and does not
                // re-run UpdateBorder.
                if (_borderLeftWidth != oldValue)
                    OnPropertyChanged(BorderLeftWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _borderLeftWidth);
            }
        }

        #endregion // BorderLeftWidth

        #region BorderTopWidth

        internal const string BorderTopWidthPropertyName = "BorderTopWidth";

        private int _borderTopWidth = (int)DeviceUtils.ToPixelUnits(0);
        
        /// <summary>
        /// Gets or sets the border width on the top side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(0)]
        public int BorderTopWidth
        {
            get { return _borderTopWidth; }
            set
            {
                var oldValue = _borderTopWidth;
                _borderTopWidth = value;

                if (_borderTopWidth != oldValue)
                    OnPropertyChanged(BorderTopWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _borderTopWidth);
            }
        }

        #endregion // BorderTopWidth

        #region BorderRightWidth

        internal const string BorderRightWidthPropertyName = "BorderRightWidth";

        private int _borderRightWidth = (int)DeviceUtils.ToPixelUnits(0);
        
        /// <summary>
        /// Gets or sets the border width on the right side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(0)]
        public int BorderRightWidth
        {
            get { return _borderRightWidth; }
            set
            {
                var oldValue = _borderRightWidth;
                _borderRightWidth = value;

                if (_borderRightWidth != oldValue)
                    OnPropertyChanged(BorderRightWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _borderRightWidth);
            }
        }

        #endregion // BorderRightWidth

        #region BorderBottomWidth

        internal const string BorderBottomWidthPropertyName = "BorderBottomWidth";

        private int _borderBottomWidth = (int)DeviceUtils.ToPixelUnits(0);
        
        /// <summary>
        /// Gets or sets the border width on the bottom side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(0)]
        public int BorderBottomWidth
        {
            get { return _borderBottomWidth; }
            set
            {
                var oldValue = _borderBottomWidth;
                _borderBottomWidth = value;

                if (_borderBottomWidth != oldValue)
                    OnPropertyChanged(BorderBottomWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _borderBottomWidth);
            }
        }

        #endregion // BorderBottomWidth

        #region ActivationBorderLeftWidth

        internal const string ActivationBorderLeftWidthPropertyName = "ActivationBorderLeftWidth";

        /// <summary>
        /// The activation border widths start at ToPixelUnits(1), truncated to int by the cast. No
        /// update method resolves them; OnAttaching reads them as they are for every cell.
        /// </summary>
        private int _activationBorderLeftWidth = (int)DeviceUtils.ToPixelUnits(1);
        
        /// <summary>
        /// Gets or sets the ActivationBorder width on the left side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(1)]
        public int ActivationBorderLeftWidth
        {
            get { return _activationBorderLeftWidth; }
            set
            {
                var oldValue = _activationBorderLeftWidth;
                _activationBorderLeftWidth = value;

                // Raises a notification under its own name. PropertyUpdatedOverride has no case
                // for activation widths, so the change is only recorded as a user value.
                if (_activationBorderLeftWidth != oldValue)
                    OnPropertyChanged(ActivationBorderLeftWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _activationBorderLeftWidth);
            }
        }

        #endregion // ActivationBorderLeftWidth

        #region ActivationBorderTopWidth

        internal const string ActivationBorderTopWidthPropertyName = "ActivationBorderTopWidth";

        private int _activationBorderTopWidth = (int)DeviceUtils.ToPixelUnits(1);
        
        /// <summary>
        /// Gets or sets the ActivationBorder width on the top side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(1)]
        public int ActivationBorderTopWidth
        {
            get { return _activationBorderTopWidth; }
            set
            {
                var oldValue = _activationBorderTopWidth;
                _activationBorderTopWidth = value;

                if (_activationBorderTopWidth != oldValue)
                    OnPropertyChanged(ActivationBorderTopWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _activationBorderTopWidth);
            }
        }

        #endregion // ActivationBorderTopWidth

        #region ActivationBorderRightWidth

        internal const string ActivationBorderRightWidthPropertyName = "ActivationBorderRightWidth";

        private int _activationBorderRightWidth = (int)DeviceUtils.ToPixelUnits(1);
        
        /// <summary>
        /// Gets or sets the ActivationBorder width on the right side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(1)]
        public int ActivationBorderRightWidth
        {
            get { return _activationBorderRightWidth; }
            set
            {
                var oldValue = _activationBorderRightWidth;
                _activationBorderRightWidth = value;

                if (_activationBorderRightWidth != oldValue)
                    OnPropertyChanged(ActivationBorderRightWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _activationBorderRightWidth);
            }
        }

        #endregion // ActivationBorderRightWidth

        #region ActivationBorderBottomWidth

        internal const string ActivationBorderBottomWidthPropertyName = "ActivationBorderBottomWidth";

        private int _activationBorderBottomWidth = (int)DeviceUtils.ToPixelUnits(1);
        
        /// <summary>
        /// Gets or sets the ActivationBorder width on the bottom side.
        /// </summary>
        [TreatAsDP]
        [WidgetDefaultNumber(1)]
        public int ActivationBorderBottomWidth
        {
            get { return _activationBorderBottomWidth; }
            set
            {
                var oldValue = _activationBorderBottomWidth;
                _activationBorderBottomWidth = value;

                if (_activationBorderBottomWidth != oldValue)
                    OnPropertyChanged(ActivationBorderBottomWidthPropertyName, CellPropertyAnimationType.IntValue, oldValue, _activationBorderBottomWidth);
            }
        }

        #endregion // ActivationBorderBottomWidth

        #region Grid

        /// <summary>
        /// Backing field for the owning grid; OnGridChanged is given both the previous and the new
        /// value.
        /// </summary>
        private Grid _grid;

        [DontObfuscate]
        internal Grid Grid
        {
            get { return _grid; }

            // No equality check and no PropertyChanged: every assignment, including the same grid
            // again or null, calls OnGridChanged.
            set
            {
                Grid oldValue = _grid;
                _grid = value;
                OnGridChanged(oldValue, value);
            }
        }

        /// <summary>
        /// Empty in this class; subclasses override it to react to the grid being set or replaced.
        /// </summary>
        protected virtual void OnGridChanged(Grid oldGrid, Grid newGrid)
        {
        }

        #endregion // Grid

        #region ActualBackground

        internal const string ActualBackgroundPropertyName = "ActualBackground";

        /// <summary>
        /// Backing store for the resolved background. It holds either the user Background or the
        /// default from GetDefaultBackgroundColor.
        /// </summary>
        private Brush _actualBackground { get; set; }
        /// <summary>
        /// Resolved background that OnAttaching copies onto each cell. It is set internally by the
        /// constructor and UpdateBackgroundColor, and reports BrushValue as its animation type.
        /// </summary>
        public Brush ActualBackground
        {
            get
            {
                return _actualBackground;
            }
            internal set
            {
                var oldValue = _actualBackground;
                _actualBackground = value;

                if (_actualBackground != oldValue)
                    OnPropertyChanged(ActualBackgroundPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualBackground);
            }
        }

        #endregion // ActualBackground

        #region ActualActivationBorder

        internal const string ActualActivationBorderPropertyName = "ActualActivationBorder";

        /// <summary>
        /// Backing store for the resolved activation border brush, set by the constructor and
        /// UpdateActivationBorder.
        /// </summary>
        private Brush _actualActivationBorder { get; set; }
        public Brush ActualActivationBorder
        {
            get
            {
                return _actualActivationBorder;
            }
            internal set
            {
                var oldValue = _actualActivationBorder;
                _actualActivationBorder = value;

                if (_actualActivationBorder != oldValue)
                    OnPropertyChanged(ActualActivationBorderPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualActivationBorder);
            }
        }

        #endregion // ActualActivationBorder
        #region StickyRowBackground

        internal const string StickyRowBackgroundPropertyName = "StickyRowBackground";
        
        /// <summary>
        /// User value for the sticky-row background. Null means the default, which
        /// GetDefaultStickyRowBackgroundColor returns as null in this class.
        /// </summary>
        Brush _stickyRowBackground;
        public Brush StickyRowBackground
        {
            get
            {
                return _stickyRowBackground;
            }

            set
            {
                Brush oldValue = _stickyRowBackground;
                _stickyRowBackground = value;

                if (_stickyRowBackground != oldValue)
                    OnPropertyChanged(StickyRowBackgroundPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _stickyRowBackground);
            }
        }

        #endregion // StickyRowBackground

        #region ActualStickyRowBackground

        internal const string ActualStickyRowBackgroundPropertyName = "ActualStickyRowBackground";

        /// <summary>
        /// Resolved sticky-row background. It is null unless a user value or a subclass default
        /// supplies a brush, and OnAttaching copies it onto the cell either way.
        /// </summary>
        Brush _actualStickyRowBackground;
        
        public Brush ActualStickyRowBackground
        {
            get
            {
                return _actualStickyRowBackground;
            }
            internal set
            {
                var oldValue = _actualStickyRowBackground;
                _actualStickyRowBackground = value;

                if (_actualStickyRowBackground != oldValue)
                    OnPropertyChanged(ActualStickyRowBackgroundPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualStickyRowBackground);
            }
        }

        #endregion // ActualStickyRowBackground

        #region PinnedRowBackground

        internal const string PinnedRowBackgroundPropertyName = "PinnedRowBackground";

        /// <summary>
        /// User value for the pinned-row background. Null falls back to
        /// GetDefaultPinnedRowBackgroundColor, which is null in this class.
        /// </summary>
        Brush _pinnedRowBackground;
        public Brush PinnedRowBackground
        {
            get
            {
                return _pinnedRowBackground;
            }

            set
            {
                Brush oldValue = _pinnedRowBackground;
                _pinnedRowBackground = value;

                if (_pinnedRowBackground != oldValue)
                    OnPropertyChanged(PinnedRowBackgroundPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _pinnedRowBackground);
            }
        }

        #endregion // PinnedRowBackground

        #region ActualPinnedRowBackground

        internal const string ActualPinnedRowBackgroundPropertyName = "ActualPinnedRowBackground";

        /// <summary>
        /// Resolved pinned-row background, set by the constructor and UpdatePinnedRowBackground.
        /// </summary>
        Brush _actualPinnedRowBackground;
        public Brush ActualPinnedRowBackground
        {
            get
            {
                return _actualPinnedRowBackground;
            }
            internal set
            {
                var oldValue = _actualPinnedRowBackground;
                _actualPinnedRowBackground = value;

                if (_actualPinnedRowBackground != oldValue)
                    OnPropertyChanged(ActualPinnedRowBackgroundPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualPinnedRowBackground);
            }
        }

        #endregion // ActualPinnedRowBackground

        #region LastStickyRowBackground

        internal const string LastStickyRowBackgroundPropertyName = "LastStickyRowBackground";

        /// <summary>
        /// User value for the last sticky row's background, resolved by
        /// UpdateLastStickyRowBackground with the same null-means-default rule.
        /// </summary>
        Brush _lastStickyRowBackground;
        public Brush LastStickyRowBackground
        {
            get
            {
                return _lastStickyRowBackground;
            }

            set
            {
                Brush oldValue = _lastStickyRowBackground;
                _lastStickyRowBackground = value;

                if (_lastStickyRowBackground != oldValue)
                {
                    OnPropertyChanged(LastStickyRowBackgroundPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _lastStickyRowBackground);
                }
            }
        }

        #endregion // LastStickyRowBackground

        #region ActualLastStickyRowBackground

        internal const string ActualLastStickyRowBackgroundPropertyName = "ActualLastStickyRowBackground";

        /// <summary>
        /// Resolved last-sticky-row background. In this class it starts null because the default
        /// method returns null.
        /// </summary>
        Brush _actualLastStickyRowBackground;
        public Brush ActualLastStickyRowBackground
        {
            get
            {
                return _actualLastStickyRowBackground;
            }
            internal set
            {
                var oldValue = _actualLastStickyRowBackground;
                _actualLastStickyRowBackground = value;

                if (_actualLastStickyRowBackground != oldValue)
                {
                    OnPropertyChanged(ActualLastStickyRowBackgroundPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualLastStickyRowBackground);
                }
            }
        }

        #endregion // ActualLastStickyRowBackground

        #region ContentOpacity

        internal const string ContentOpacityPropertyName = "ContentOpacity";

        /// <summary>
        /// Has no Actual counterpart. PropertyUpdatedOverride has no case for it, so OnAttaching
        /// copies this user value straight onto the cell. The setter does not clamp it to the 0 to
        /// 1 range.
        /// </summary>
        private double _contentOpacity = 1;

        /// <summary>
        /// Gets or sets the opacity of the cell contents (0 to 1).
        /// </summary>
        [WidgetDefaultNumber(1)]
        public double ContentOpacity
        {
            get
            {
                return _contentOpacity;
            }
            set
            {
                var oldValue = _contentOpacity;
                _contentOpacity = value;
                // Double comparison. Because NaN never equals itself, assigning NaN over NaN still
                // raises a notification.
                if (_contentOpacity != oldValue)
                {
                    OnPropertyChanged(ContentOpacityPropertyName, CellPropertyAnimationType.DoubleValue, oldValue, _contentOpacity);
                }
            }
        }

        #endregion // ContentOpacity

        #region HorizontalAlignment
        internal const string HorizontalAlignmentPropertyName = "HorizontalAlignment";

        /// <summary>
        /// Auto is the default. When set to Auto, PropertyUpdatedOverride asks
        /// DetermineHorizontalAlignment for a concrete value, which is Left in this class.
        /// </summary>
        CellContentHorizontalAlignment _horizontalAlignment = CellContentHorizontalAlignment.Auto;
        
        /// <summary>
        /// Gets or sets the horizontal alignment of the cell content.
        /// </summary>
        [WidgetDefaultString("auto")]
        public CellContentHorizontalAlignment HorizontalAlignment
        {
            get
            {
                return _horizontalAlignment;
            }

            set
            {
                var old = _horizontalAlignment;
                _horizontalAlignment = value;

                // Enum comparison: only a real change reaches PropertyUpdatedOverride and updates
                // ActualHorizontalAlignment.
                if (_horizontalAlignment != old)
                {
                    OnPropertyChanged(HorizontalAlignmentPropertyName, CellPropertyAnimationType.IgnoredValue, old, _horizontalAlignment);
                }
            }
        }
        #endregion // HorizontalAlignment

        #region VerticalAlignment

        internal const string VerticalAlignmentPropertyName = "VerticalAlignment";

        /// <summary>
        /// Auto is resolved through DetermineVerticalAlignment, which gives Center in this class.
        /// </summary>
        CellContentVerticalAlignment _verticalAlignment = CellContentVerticalAlignment.Auto;
        
        /// <summary>
        /// Gets or sets the vertical alignment of the cell content.
        /// </summary>
        [WidgetDefaultString("auto")]
        public CellContentVerticalAlignment VerticalAlignment
        {
            get
            {
                return _verticalAlignment;
            }

            set
            {
                var old = _verticalAlignment;
                _verticalAlignment = value;

                if (_verticalAlignment != old)
                {
                    OnPropertyChanged(VerticalAlignmentPropertyName, CellPropertyAnimationType.IgnoredValue, old, _verticalAlignment);
                }
            }
        }

        #endregion // VerticalAlignment

        #region ActualHorizontalAlignment

        internal const string ActualHorizontalAlignmentPropertyName = "ActualHorizontalAlignment";

        /// <summary>
        /// Not seeded by the constructor, so it holds the enum's zero value until
        /// HorizontalAlignment is first changed.
        /// </summary>
        CellContentHorizontalAlignment _actualHorizontalAlignment;

        /// <summary>
        /// Alignment actually applied to cells: OnAttaching copies it into
        /// cellModel.HorizontalAlignment.
        /// </summary>
        public CellContentHorizontalAlignment ActualHorizontalAlignment
        {
            get
            {
                return _actualHorizontalAlignment;
            }
            internal set
            {
                var old = _actualHorizontalAlignment;
                _actualHorizontalAlignment = value;

                if (_actualHorizontalAlignment != old)
                {
                    OnPropertyChanged(ActualHorizontalAlignmentPropertyName, CellPropertyAnimationType.EnumValue, old, _actualHorizontalAlignment);
                }
            }
        }
        #endregion // ActualHorizontalAlignment

        #region ActualVerticalAlignment

        internal const string ActualVerticalAlignmentPropertyName = "ActualVerticalAlignment";

        /// <summary>
        /// Starts at Center, which is what DetermineVerticalAlignment returns for Auto. A new
        /// definition therefore already matches the Auto default.
        /// </summary>
        CellContentVerticalAlignment _actualVerticalAlignment = CellContentVerticalAlignment.Center;

        public CellContentVerticalAlignment ActualVerticalAlignment
        {
            get
            {
                return _actualVerticalAlignment;
            }
            internal set
            {
                var old = _actualVerticalAlignment;
                _actualVerticalAlignment = value;

                if (_actualVerticalAlignment != old)
                {
                    OnPropertyChanged(ActualVerticalAlignmentPropertyName, CellPropertyAnimationType.EnumValue, old, _actualVerticalAlignment);
                }
            }
        }
        #endregion // ActualVerticalAlignment

        #region LineBreakMode

        internal const string LineBreakModePropertyName = "LineBreakMode";

        /// <summary>
        /// The user default is Ellipsis, but ActualLineBreakMode keeps the enum's zero value until
        /// this property is first assigned a different value.
        /// </summary>
        TextCellLineBreakMode _lineBreakMode = TextCellLineBreakMode.Ellipsis;
        /// <summary>
        /// Controls the behavior when text doesn't fit within the column width.
        /// </summary>
        [WidgetDefaultString("ellipsis")]
        public TextCellLineBreakMode LineBreakMode
        {
            get
            {
                return _lineBreakMode;
            }

            set
            {
                var old = _lineBreakMode;
                _lineBreakMode = value;

                // Only a real change reaches PropertyUpdatedOverride, which then copies the mode
                // to ActualLineBreakMode unchanged.
                if (_lineBreakMode != old)
                {
                    OnPropertyChanged(LineBreakModePropertyName, CellPropertyAnimationType.IgnoredValue, old, _lineBreakMode);
                }
            }
        }

        #endregion // LineBreakMode

        #region ActualLineBreakMode

        internal const string ActualLineBreakModePropertyName = "ActualLineBreakMode";

        /// <summary>
        /// Resolved line break mode copied onto each cell by OnAttaching. There is no Auto logic;
        /// it mirrors LineBreakMode once that has changed.
        /// </summary>
        TextCellLineBreakMode _actualLineBreakMode;

        public TextCellLineBreakMode ActualLineBreakMode
        {
            get
            {
                return _actualLineBreakMode;
            }
            internal set
            {
                var old = _actualLineBreakMode;
                _actualLineBreakMode = value;

                if (_actualLineBreakMode != old)
                {
                    OnPropertyChanged(ActualLineBreakModePropertyName, CellPropertyAnimationType.EnumValue, old, _actualLineBreakMode);
                }
            }
        }

        #endregion

        #region TextColor

        internal const string TextColorPropertyName = "TextColor";

        /// <summary>
        /// User text brush. Null means the default: UpdateTextColor falls back to
        /// GetDefaultTextColor.
        /// </summary>
        Brush _textColor;

        public Brush TextColor
        {
            get
            {
                return _textColor;
            }

            set
            {
                Brush oldValue = _textColor;
                _textColor = value;

                if (_textColor != oldValue)
                    OnPropertyChanged(TextColorPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _textColor);
            }
        }

        #endregion // TextColor

        #region ActualTextColor

        internal const string ActualTextColorPropertyName = "ActualTextColor";
        /// <summary>
        /// Resolved text brush, seeded from GetDefaultTextColor and replaced whenever TextColor
        /// changes.
        /// </summary>
        Brush _actualTextColor;
        public Brush ActualTextColor
        {
            get
            {
                return _actualTextColor;
            }
            internal set
            {
                var oldValue = _actualTextColor;
                _actualTextColor = value;

                if (_actualTextColor != oldValue)
                    OnPropertyChanged(ActualTextColorPropertyName, CellPropertyAnimationType.BrushValue, oldValue, _actualTextColor);
            }
        }
        #endregion // ActualTextColor

        #region PinnedRowOpacity

        internal const string PinnedRowOpacityPropertyName = "PinnedRowOpacity";

        /// <summary>
        /// NaN marks that no user value is set. UpdatePinnedRowOpacity then uses
        /// GetDefaultPinnedRowOpacity, for example 0.3 in this class.
        /// </summary>
        double _pinnedRowOpacity = double.NaN;
        
        [WidgetDefaultNumber(double.NaN)]
        public double PinnedRowOpacity
        {
            get
            {
                return _pinnedRowOpacity;
            }

            set
            {
                double oldValue = _pinnedRowOpacity;
                _pinnedRowOpacity = value;

                // NaN compares unequal to itself, so setting NaN when the value is already NaN
                // still notifies and re-resolves the actual opacity to the default.
                if (_pinnedRowOpacity != oldValue)
                    OnPropertyChanged(PinnedRowOpacityPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _pinnedRowOpacity);
            }
        }

        #endregion // PinnedRowOpacity

        #region ActualPinnedRowOpacity

        internal const string ActualPinnedRowOpacityPropertyName = "ActualPinnedRowOpacity";

        /// <summary>
        /// Resolved opacity for pinned rows, copied onto each cell by OnAttaching.
        /// </summary>
        double _actualPinnedRowOpacity;
        public double ActualPinnedRowOpacity
        {
            get
            {
                return _actualPinnedRowOpacity;
            }
            internal set
            {
                double oldValue = _actualPinnedRowOpacity;
                _actualPinnedRowOpacity = value;

                if (_actualPinnedRowOpacity != oldValue)
                    OnPropertyChanged(ActualPinnedRowOpacityPropertyName, CellPropertyAnimationType.DoubleValue, oldValue, _actualPinnedRowOpacity);
            }
        }

        #endregion // ActualPinnedRowOpacity

        #region FontInfo

        internal const string FontInfoPropertyName = "FontInfo";

        /// <summary>
        /// User font. Unlike the brush properties, a null here is not replaced with a default when
        /// resolved.
        /// </summary>
        FontInfo _fontInfo;
        [TSClientName("textStyle")]
        [WpfSuppressWidgetMember]
        [WidgetFontProperty("", "text", "Verdana", 13, false, false)]
        public FontInfo FontInfo
        {
            get
            {
                return _fontInfo;
            }

            set
            {
                FontInfo oldValue = _fontInfo;
                _fontInfo = value;

                if (_fontInfo != oldValue)
                    OnPropertyChanged(FontInfoPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, _fontInfo);
            }
        }

        #endregion // FontInfo

        #region ActualFontInfo

        internal const string ActualFontInfoPropertyName = "ActualFontInfo";

        /// <summary>
        /// Backing field for ActualFontInfo, seeded from GetDefaultFontInfo and then overwritten by
        /// UpdateTextStyle.
        /// </summary>
        FontInfo _actualActualFontInfo;

        [SuppressWidgetMember]
        public FontInfo ActualFontInfo
        {
            get
            {
                return _actualActualFontInfo;
            }
            internal set
            {
                // Reports FontValue as its animation type; listeners of DefinitionPropertyUpdated
                // receive both the old and the new FontInfo.
                FontInfo oldValue = _actualActualFontInfo;
                _actualActualFontInfo = value;

                if (_actualActualFontInfo != oldValue)
                    OnPropertyChanged(ActualFontInfoPropertyName, CellPropertyAnimationType.FontValue, oldValue, _actualActualFontInfo);
            }
        }

        #endregion // ActualFontInfo

        #endregion // Properties
               
        #region Methods

        #region Methods - Cell Creation

        #region CreateModel

        /// <summary>
        /// Lets the subclass build the model, then stores the given style key on it as passed in,
        /// including null. The path goes only to CreateModelOverride.
        /// </summary>
        protected internal CellModel CreateModel(CellPath path, string resolvedStyleKey)
        {
            CellModel retVal = this.CreateModelOverride(path);
            retVal.StyleKey = resolvedStyleKey;
            return retVal;
        }

        #endregion // CreateModel

        #region CreateModelOverride

        /// <summary>
        /// Creates a cell model.  
        /// </summary>
        /// <param name="path">The path to the cell</param>
        /// <returns>The cell model</returns>
        protected abstract CellModel CreateModelOverride(CellPath path);

        #endregion // CreateModelOverride

        #region GetStyleKey

        /// <summary>
        /// Gets the style key used to render the cell.
        /// </summary>
        /// <param name="path">The path to the value</param>
        /// <param name="grid">The grid</param>
        /// <param name="resolvedValue">The resolved value</param>
        /// <returns>The style key</returns>
        protected internal string GetStyleKey(CellPath path, Grid grid, object resolvedValue, int fullRow)
        {
            // The subclass proposes a key first. If any handler is attached, a single args object
            // carrying the resolved value, the row number and that key is passed through all
            // handlers. Whatever StyleKey they leave, possibly null, is returned. Handlers do not
            // receive the path or the grid.
            var style = this.GetStyleKeyOverride(path, grid, resolvedValue);

            if (this.CellStyleKeyRequested != null)
            {
                var args = new CellStyleRequestedEventArgs();
                args.ResolvedValue = resolvedValue;
                args.RowNumber = fullRow;
                args.StyleKey = style;
                this.CellStyleKeyRequested(this, args);
                return args.StyleKey;
            }

            return style;
        }

        /// <summary>
        /// Allows the definition to override the resolved style.
        /// </summary>
        /// <param name="path">The path to the value</param>
        /// <param name="grid">The grid</param>
        /// <param name="resolvedValue">The resolved value</param>
        /// <returns>The style to use for this cell</returns>
        protected abstract string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue);

        #endregion // GetStyleKey

        /// <summary>
        /// Empty in this class; subclasses override it to respond when an event's handlers change.
        /// </summary>
        internal virtual void OnEventChanged(string eventName)
        {

        }

        #endregion // Methods - Cell Creation

        #region Methods - OnAttaching

        /// <summary>
        /// Occurs automatically when cell is attached.
        /// </summary>
        /// <param name="cellModel">The model attaching</param>
        /// <param name="grid">The grid</param>
        /// <param name="resolvedValue">The resolved value</param>
        /// <param name="rowObject">The row object</param>
        internal virtual void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            //Adding support for placeholders
            cellModel.IsPlaceholdContentNeeded = grid.Model.IsPlaceholderContentNeeded;

            {
                // Copies the resolved alignments, not the user ones, so Auto never reaches the
                // cell model.
                cellModel.HorizontalAlignment = ActualHorizontalAlignment;
                cellModel.VerticalAlignment = ActualVerticalAlignment;
                // Offsets, virtualization percentage and opacity are set to neutral values (zero
                // offsets, zero percentage, full opacity), so anything the model held before is
                // overwritten.
                cellModel.LeftOffset = 0f;
                cellModel.TopOffset = 0f;
                cellModel.LeftPercentOffset = 0f;
                cellModel.TopPercentOffset = 0f;
                cellModel.ContentOpacity = 1;
                cellModel.VirtualizationPercentage = 0f;
                cellModel.Opacity = 1;
                // This second assignment replaces the 1 set above. ContentOpacity has no Actual
                // counterpart, so the user value is applied directly.
                cellModel.ContentOpacity = this.ContentOpacity;
                cellModel.TextColor = this.ActualTextColor;
                cellModel.Background = this.ActualBackground;
                cellModel.ActivationBorder = this.ActualActivationBorder;
                // The activation widths are copied for every cell, even when the resolved
                // activation brush is null.
                cellModel.ActivationBorderLeftWidth = this.ActivationBorderLeftWidth;
                cellModel.ActivationBorderTopWidth = this.ActivationBorderTopWidth;
                cellModel.ActivationBorderRightWidth = this.ActivationBorderRightWidth;
                cellModel.ActivationBorderBottomWidth = this.ActivationBorderBottomWidth;	

                // Only UpdateBorder sets _borderRequired, once a nonzero width and a border brush
                // have been seen. Until then no border data reaches the cell.
                if (_borderRequired)
                {
                    // The model receives the resolved brush together with the four current widths.
                    cellModel.Border = this.ActualBorder;
                    cellModel.BorderLeftWidth = this.BorderLeftWidth;
                    cellModel.BorderRightWidth = this.BorderRightWidth;
                    cellModel.BorderTopWidth = this.BorderTopWidth;
                    cellModel.BorderBottomWidth = this.BorderBottomWidth;
                }
                else
                {
                    //model maintain a border for optimization purposes, but does not set them unless ActualBorder is set.
                    //to be safe, we should reset the borders to 0 and remove the border if necessary
                    if (cellModel.Border != null)
                    {
                        cellModel.Border = null;
                        cellModel.BorderLeftWidth = 0;
                        cellModel.BorderTopWidth = 0;
                        cellModel.BorderRightWidth = 0;
                        cellModel.BorderBottomWidth = 0;
                    }
                }

                // The font and line break mode come from the resolved values, so a subclass
                // default or a user FontInfo, including null, is what the cell sees.
                cellModel.FontInfo = this.ActualFontInfo;
                cellModel.LineBreakMode = this.ActualLineBreakMode;

                // These three brushes may be null by default in this class; they are copied either
                // way, overwriting any brush the model already carried.
                cellModel.StickyRowBackground = this.ActualStickyRowBackground;
                cellModel.PinnedRowBackground = this.ActualPinnedRowBackground;
                cellModel.LastStickyRowBackground = this.ActualLastStickyRowBackground;
                cellModel.PinnedRowOpacity = this.ActualPinnedRowOpacity;
            }
            // Create the default cell action manager if not already set
            if (cellModel.ActionManager == null)
                cellModel.ActionManager = new Core.Controls.Grid.DefaultCellActionManager(grid, cellModel);            
        }

        #endregion // Methods - OnAttaching

        #region Methods - OnDataBind

        /// <summary>
        /// Occurs automatically when data is bound to the cell model.
        /// </summary>
        /// <param name="cellModel">The cell model</param>
        /// <param name="grid">The grid</param>
        /// <param name="resolvedValue">The resolved value</param>
        /// <param name="rowObject">The row object</param>
        internal void OnDataBind(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            // Handlers of DataBinding may replace ResolvedValue and RowObject on the shared args.
            // The replacements are what OnDataBindOverride and DataBound receive.
            if (this.DataBinding != null)
            {
                var args = this.CreateDataBindingArgs(cellModel, grid, resolvedValue, rowObject);
                this.DataBinding(this, args);

                // Read back after all handlers have run, so with several handlers the last write
                // to each field wins.
                resolvedValue = args.ResolvedValue;
                rowObject = args.RowObject;
            }

            // Runs on every call, whether or not any handler is attached.
            this.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);

            // DataBound receives a fresh args object built from the values after DataBinding.
            // Changes its handlers make to that object are not read back.
            if (this.DataBound != null)
                this.DataBound(this, this.CreateDataBindingArgs(cellModel, grid, resolvedValue, rowObject));
        }

        /// <summary>
        /// The grid argument is not placed in the args; handlers get the model as CellInfo plus the
        /// resolved value and row object.
        /// </summary>
        private DataBindingEventArgs CreateDataBindingArgs(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            return new DataBindingEventArgs() { CellInfo = cellModel, ResolvedValue = resolvedValue, RowObject = rowObject };
        }

        [WidgetHighFrequencyEvent]
        public event DataBindingEventHandler DataBinding;
        [WidgetHighFrequencyEvent]
        public event DataBindingEventHandler DataBound;
        #endregion

        #region Methods - OnDataBindOverride

        internal virtual void OnDataBindOverride(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            // The row item is stored for every cell, header cells included, before the header
            // check.
            cellModel.RowItem = rowObject;
            // Header cells skip named values; only data cells receive them.
            if (cellModel.Path.IsHeaderCell == false)
            {
                if (HasNamedValues())
                {
                    // KeyList, ValueList and RemovedList are parallel lists, so index i refers to
                    // the same entry in all three. Count comes from the key list.
                    var dict = this.InternalNamedValues;
                    var keys = dict.KeyList;
                    var count = keys.Count;
                    var values = dict.ValueList;
                    var removed = dict.RemovedList;

                    for (int i = 0; i < count; i++)
                    {
                        // Entries flagged in RemovedList are skipped, so only live name-value
                        // pairs are copied onto the cell.
                        if (!removed[i])
                        {
                            cellModel.SetNamedValue(keys[i], values[i]);
                        }
                    }
                }
            }
        }

        #endregion // OnDataBindOverride

        #region Named-Value Replay

        /// <summary>
        /// Walks the names in the order they were first recorded. Each name is tried as a known
        /// property first and, failing that, as a named value. Count is re-read on each pass, so
        /// names appended during replay, such as Actual names marked by the re-raised
        /// notifications, are visited as well. Both methods pass those over unless a named value
        /// with that name exists.
        /// </summary>
        protected internal void ReplayUserProperties()
        {
            for (int i = 0; i < this._hasUserValueProperties.Count; i++)
            {
                if (ReplayUserProperty(this._hasUserValueProperties[i]) == false)
                    ReplayUserNamedValue(this._hasUserValueProperties[i]);
            }
        }

        /// <summary>
        /// Uses the animation type recorded when the name was first marked, or None if the name was
        /// never recorded. The current value is passed as both old and new.
        /// </summary>
        protected virtual bool ReplayUserNamedValue(string valueName)
        {
            if (this.HasNamedValue(valueName))
            {
                var animationType = CellPropertyAnimationType.None;
                if (_userAnimationTypes.ContainsKey(valueName))
                    animationType = _userAnimationTypes[valueName];

                var userValue = this.GetNamedValue(valueName);
                // Goes straight to PropertyUpdatedOverride, so neither PropertyChanged nor
                // DefinitionPropertyUpdated is raised for a replayed named value. MarkUserValue
                // finds the name already recorded and does nothing.
                this.PropertyUpdatedOverride(valueName, animationType, userValue, userValue);

                return true;
            }

            return false;
        }

        protected virtual bool ReplayUserProperty(string propertyName)
        {
            // Resolved names are not replayed as properties. Returning false hands them to the
            // named-value check, which succeeds only if a named value with that name exists.
            if (propertyName.StartsWith("Actual"))
                return false;

            // Each case re-raises the resolved counterpart with identical old and new values, so
            // listeners reapply what is current without recomputation. For example, a user-set
            // Background re-raises ActualBackground carrying the current ActualBackground. The
            // width cases re-raise the width itself, which re-runs UpdateBorder.
            switch (propertyName)
            {
                case DefinitionBase.BackgroundPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualBackgroundPropertyName, CellPropertyAnimationType.BrushValue, this.ActualBackground, this.ActualBackground);
                    break;
                case DefinitionBase.ContentOpacityPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ContentOpacityPropertyName, CellPropertyAnimationType.DoubleValue, this.ContentOpacity, this.ContentOpacity);
                    break;
                case DefinitionBase.FontInfoPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualFontInfoPropertyName, CellPropertyAnimationType.FontValue, this.ActualFontInfo, this.ActualFontInfo);
                    break;
                case DefinitionBase.HorizontalAlignmentPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualHorizontalAlignmentPropertyName, CellPropertyAnimationType.EnumValue, this.ActualHorizontalAlignment, this.ActualHorizontalAlignment);
                    break;
                case DefinitionBase.TextColorPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualTextColorPropertyName, CellPropertyAnimationType.BrushValue, this.ActualTextColor, this.ActualTextColor);
                    break;
                case DefinitionBase.VerticalAlignmentPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualVerticalAlignmentPropertyName, CellPropertyAnimationType.EnumValue, this.ActualVerticalAlignment, this.ActualVerticalAlignment);
                    break;
                case DefinitionBase.BorderPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualBorderPropertyName, CellPropertyAnimationType.BrushValue, this.ActualBorder, this.ActualBorder);
                    break;
                case DefinitionBase.ActivationBorderPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActualActivationBorderPropertyName, CellPropertyAnimationType.BrushValue, this.ActualActivationBorder, this.ActualActivationBorder);
                    break;
                case DefinitionBase.BorderLeftWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.BorderLeftWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.BorderLeftWidth, this.BorderLeftWidth);
                    break;
                case DefinitionBase.BorderTopWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.BorderTopWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.BorderTopWidth, this.BorderTopWidth);
                    break;
                case DefinitionBase.BorderRightWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.BorderRightWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.BorderRightWidth, this.BorderRightWidth);
                    break;
                case DefinitionBase.BorderBottomWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.BorderBottomWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.BorderBottomWidth, this.BorderBottomWidth);
                    break;
                case DefinitionBase.ActivationBorderLeftWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActivationBorderLeftWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.ActivationBorderLeftWidth, this.ActivationBorderLeftWidth);
                    break;
                case DefinitionBase.ActivationBorderTopWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActivationBorderTopWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.ActivationBorderTopWidth, this.ActivationBorderTopWidth);
                    break;
                case DefinitionBase.ActivationBorderRightWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActivationBorderRightWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.ActivationBorderRightWidth, this.ActivationBorderRightWidth);
                    break;
                case DefinitionBase.ActivationBorderBottomWidthPropertyName:
                    this.OnPropertyChanged(DefinitionBase.ActivationBorderBottomWidthPropertyName, CellPropertyAnimationType.DoubleValue, this.ActivationBorderBottomWidth, this.ActivationBorderBottomWidth);
                    break;
                // LineBreakMode, PinnedRowOpacity, the sticky and pinned backgrounds and any
                // named-value names land here. Returning false makes the caller try the
                // named-value path, which succeeds only if a named value of that exact name is
                // stored.
                default:
                    return false;
            }

            return true;
        }
        #endregion // Named-Value Replay

        #region Methods - Event Handlers

        #region PropertyChanged Event

        /// <summary>
        /// Raised first on every change routed through OnPropertyChanged, carrying only the
        /// property name.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Runs three steps in order: PropertyChanged, then PropertyUpdatedOverride, then
        /// DefinitionPropertyUpdated. Because the middle step can set an Actual property, calls
        /// nest. For Background = b, the sequence is PropertyChanged Background, then the full
        /// ActualBackground round including its DefinitionPropertyUpdated, and only then
        /// DefinitionPropertyUpdated for Background.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, CellPropertyAnimationType propertyType, object oldValue, object newValue)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

            // Placed before DefinitionPropertyUpdated so that, when that event fires, the resolved
            // Actual values already reflect the change.
            this.PropertyUpdatedOverride(propertyName, propertyType, oldValue, newValue);

            if (this.DefinitionPropertyUpdated != null)
            {
                // The args carry the name, animation type and both values. Replays pass the same
                // object as old and new.
                this.DefinitionPropertyUpdated(this, new DefinitionPropertyUpdatedEventArgs() { PropertyName = propertyName, AnimationType = propertyType, NewValue = newValue, OldValue = oldValue });
            }
        }

        #endregion // PropertyChanged Event

        #region UpdateAcutalValues

        /// <summary>
        /// A non-null user brush wins; otherwise the virtual default is used. The assignment goes
        /// through the internal setter and notifies only if the resolved brush changed.
        /// </summary>
        protected virtual void UpdateBackgroundColor()
        {
            if (this.Background != null)
                this.ActualBackground = this.Background;
            else
                this.ActualBackground = this.GetDefaultBackgroundColor();
        }

        /// <summary>
        /// Same rule as the background: a null TextColor falls back to GetDefaultTextColor.
        /// </summary>
        protected virtual void UpdateTextColor()
        {
            if (this.TextColor != null)
                this.ActualTextColor = this.TextColor;
            else
                this.ActualTextColor = this.GetDefaultTextColor();
        }

        /// <summary>
        /// Copies FontInfo with no null check, so setting FontInfo to null makes ActualFontInfo
        /// null unless a subclass overrides this method.
        /// </summary>
        protected virtual void UpdateTextStyle()
        {
            this.ActualFontInfo = this.FontInfo;
        }

        /// <summary>
        /// NaN means not set. For example, PinnedRowOpacity 0.5 gives an actual opacity of 0.5,
        /// while NaN gives GetDefaultPinnedRowOpacity, 0.3 in this class.
        /// </summary>
        protected virtual void UpdatePinnedRowOpacity()
        {
            if (double.IsNaN(this.PinnedRowOpacity) == false)
                this.ActualPinnedRowOpacity = this.PinnedRowOpacity;
            else
                this.ActualPinnedRowOpacity = this.GetDefaultPinnedRowOpacity();
        }

        /// <summary>
        /// A null user brush falls back to GetDefaultPinnedRowBackgroundColor, which is null in
        /// this class, so ActualPinnedRowBackground becomes null.
        /// </summary>
        protected virtual void UpdatePinnedRowBackground()
        {
            if (this.PinnedRowBackground != null)
                this.ActualPinnedRowBackground = this.PinnedRowBackground;
            else
                this.ActualPinnedRowBackground = this.GetDefaultPinnedRowBackgroundColor();
        }

        /// <summary>
        /// Resolves the sticky-row background with the same null-means-default rule; the default is
        /// null in this class.
        /// </summary>
        protected virtual void UpdateStickyRowBackground()
        {
            if (this.StickyRowBackground != null)
                this.ActualStickyRowBackground = this.StickyRowBackground;
            else
                this.ActualStickyRowBackground = this.GetDefaultStickyRowBackgroundColor();
        }

        /// <summary>
        /// Resolves the last-sticky-row background the same way; it stays null unless a user brush
        /// or a subclass default is supplied.
        /// </summary>
        protected virtual void UpdateLastStickyRowBackground()
        {
            if (this.LastStickyRowBackground != null)
                this.ActualLastStickyRowBackground = this.LastStickyRowBackground;
            else
                this.ActualLastStickyRowBackground = this.GetDefaultLastStickyRowBackgroundColor();
        }

        #region PropertyUpdatedOverride

        /// <summary>
        /// Responds to the changing of a property value.
        /// </summary>
        /// <param name="propertyName">The name of the property being changed</param>
        /// <param name="oldValue">The previous value</param>
        /// <param name="newValue">The new value</param>
        protected virtual void PropertyUpdatedOverride(string propertyName, CellPropertyAnimationType propertyType, object oldValue, object newValue)
        {
            // Runs before the switch for every name, including Actual names and named values, so
            // everything that passes through here becomes replayable.
            this.MarkUserValue(propertyName, propertyType);

            // Names without a case, such as ContentOpacity, the activation widths, Actual names
            // and named values, are only recorded.
            switch (propertyName)
            {
                case DefinitionBase.TextColorPropertyName:
                    this.UpdateTextColor();
                    break;

                case DefinitionBase.BackgroundPropertyName:
                    this.UpdateBackgroundColor();
                    break;

                case DefinitionBase.StickyRowBackgroundPropertyName:
                    this.UpdateStickyRowBackground();
                    break;

                case DefinitionBase.PinnedRowBackgroundPropertyName:
                    this.UpdatePinnedRowBackground();
                    break;

                case DefinitionBase.LastStickyRowBackgroundPropertyName:
                    this.UpdateLastStickyRowBackground();
                    break;

                case DefinitionBase.PinnedRowOpacityPropertyName:
                    this.UpdatePinnedRowOpacity();
                    break;

                case DefinitionBase.VerticalAlignmentPropertyName:
                    // Auto is resolved through the virtual DetermineVerticalAlignment; any
                    // concrete value is copied as is.
                    if (this.VerticalAlignment == CellContentVerticalAlignment.Auto)
                        this.ActualVerticalAlignment = this.DetermineVerticalAlignment();
                    else
                        this.ActualVerticalAlignment = this.VerticalAlignment;
                    break;

                case DefinitionBase.HorizontalAlignmentPropertyName:
                    // Auto is resolved through DetermineHorizontalAlignment, Left in this class;
                    // any other value is used directly.
                    if (this.HorizontalAlignment == CellContentHorizontalAlignment.Auto)
                        this.ActualHorizontalAlignment = this.DetermineHorizontalAlignment();
                    else
                        this.ActualHorizontalAlignment = this.HorizontalAlignment;
                    break;

                // No resolution step: the user mode is copied to the actual mode.
                case LineBreakModePropertyName:
                    this.ActualLineBreakMode = this.LineBreakMode;
                    break;

                case DefinitionBase.FontInfoPropertyName:
                    this.UpdateTextStyle();
                    break;

                // The border brush and all four widths share one re-evaluation, because whether a
                // border is shown depends on both.
                case DefinitionBase.BorderPropertyName:
                case DefinitionBase.BorderLeftWidthPropertyName:
                case DefinitionBase.BorderTopWidthPropertyName:
                case DefinitionBase.BorderRightWidthPropertyName:
                case DefinitionBase.BorderBottomWidthPropertyName:
                    this.UpdateBorder();
                    break;
                // Only the brush needs resolving; activation widths are read directly in
                // OnAttaching.
                case DefinitionBase.ActivationBorderPropertyName:
                    this.UpdateActivationBorder();
                    break;
            }
        }
        /// <summary>
        /// Starts false. In this class it is only ever set to true, by UpdateBorder, and
        /// OnAttaching uses it to decide whether cells receive border data.
        /// </summary>
        bool _borderRequired;

        /// <summary>
        /// Acts only when some width is nonzero. Example: Border is set to a brush while all widths
        /// are 0, and nothing changes. Later BorderLeftWidth is set to 1; now Border is non-null,
        /// so ActualBorder takes the brush and _borderRequired becomes true. If all widths return
        /// to 0, this method changes nothing.
        /// </summary>
        protected virtual void UpdateBorder()
        {
            if (BorderLeftWidth != 0
                || BorderTopWidth != 0
                || BorderRightWidth != 0
                || BorderBottomWidth != 0)
            {
                // With no user brush, the flag is still set when an earlier call already gave
                // ActualBorder a brush. That existing brush stays in use.
                if (Border != null)
                {
                    _borderRequired = true;
                    ActualBorder = Border;
                }
                else if (ActualBorder != null)
                    _borderRequired = true;
            }
        }

        /// <summary>
        /// Copies the user brush as is, including null; no default is substituted here.
        /// </summary>
        private void UpdateActivationBorder()
        {

            ActualActivationBorder = ActivationBorder;
        }


        #endregion // PropertyUpdatedOverride

        #endregion // UpdateAcutalValues

        #region ReplayProperties Methods

        /// <summary>
        /// Membership check used by MarkUserValue so each name is recorded once.
        /// </summary>
        private HashSet<string> _hasUserValue = new HashSet<string>();
        /// <summary>
        /// Same names as _hasUserValue, kept in first-seen order; ReplayUserProperties iterates
        /// this list.
        /// </summary>
        private List<string> _hasUserValueProperties = new List<string>();
        /// <summary>
        /// Animation type seen the first time each name was recorded. Later notifications for that
        /// name with a different type do not update it.
        /// </summary>
        private Dictionary<string, CellPropertyAnimationType> _userAnimationTypes = new Dictionary<string, CellPropertyAnimationType>();

        /// <summary>
        /// Returns the live set, not a copy. Adding a name here alone makes MarkUserValue skip it,
        /// so it never reaches the ordered list.
        /// </summary>
        protected HashSet<string> HasUserValue
        {
            get { return this._hasUserValue; }
        }
        protected List<string> HasUserValueProperties
        {
            get { return this._hasUserValueProperties; }
        }

        /// <summary>
        /// The set check guards all three collections, which keeps them in step and stops
        /// Dictionary.Add from throwing on a repeated name.
        /// </summary>
        private void MarkUserValue(string propertyName, CellPropertyAnimationType animationType)
        {
            if (_hasUserValue.Contains(propertyName))
                return;

            _hasUserValue.Add(propertyName);
            _hasUserValueProperties.Add(propertyName);
            _userAnimationTypes.Add(propertyName, animationType);
        }

        #endregion // ReplayProperites Methods

        #region HorizontalAlignment Determination

        /// <summary>
        /// Returns Left for Auto. PropertyUpdatedOverride only calls this when the value is Auto,
        /// so the first branch matters for overrides or other callers.
        /// </summary>
        protected virtual CellContentHorizontalAlignment DetermineHorizontalAlignment()
        {
            if (this.HorizontalAlignment != CellContentHorizontalAlignment.Auto)
                return this.HorizontalAlignment;

            return CellContentHorizontalAlignment.Left;
        }

        #endregion // HorizontalAlignment Determination

        #region VerticalAlignment Determination

        /// <summary>
        /// Returns Center for Auto, matching the initial value of _actualVerticalAlignment.
        /// </summary>
        protected virtual CellContentVerticalAlignment DetermineVerticalAlignment()
        {
            if (this.VerticalAlignment != CellContentVerticalAlignment.Auto)
                return this.VerticalAlignment;

            return CellContentVerticalAlignment.Center;
        }

        #endregion // VerticalAlignment Determination

        #region DefaultStyleProperties

        /// <summary>
        /// The GetDefault methods are virtual and are called from the constructor, so a subclass
        /// override decides a new definition's starting Actual values.
        /// </summary>
        protected virtual Brush GetDefaultTextColor()
        {
            return GridStyleRepository.TextCellTextColor;
        }
        protected virtual Brush GetDefaultActivationBorder()
        {
            return GridStyleRepository.ActivationBorderColor;
        }


        protected virtual FontInfo GetDefaultFontInfo()
        {
            return GridStyleRepository.TextCellFontInfo;
        }

        protected virtual Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.DefaultBackgroundColor;
        }

        /// <summary>
        /// The sticky, pinned and last-sticky defaults are null in this class, so those resolved
        /// brushes stay null unless a user value or an override supplies one.
        /// </summary>
        protected virtual Brush GetDefaultStickyRowBackgroundColor()
        {
            return null;
        }

        protected virtual Brush GetDefaultPinnedRowBackgroundColor()
        {
            return null;
        }

        protected virtual Brush GetDefaultLastStickyRowBackgroundColor()
        {
            return null;
        }

        protected virtual Brush GetDefaultSelectedBackgroundColor()
        {
            return GridStyleRepository.DefaultSelectedBackground;
        }

        #endregion // DefaultStyleProperties

        /// <summary>
        /// Default used whenever PinnedRowOpacity is NaN, both at construction and in
        /// UpdatePinnedRowOpacity.
        /// </summary>
        protected virtual double GetDefaultPinnedRowOpacity()
        {
            return 0.3;
        }

        #region PropertyUpdated Event

        /// <summary>
        /// Raised after PropertyUpdatedOverride, so handlers see resolved Actual values that are
        /// already up to date.
        /// </summary>
        [WidgetHighFrequencyEvent]
        internal event DefinitionPropertyUpdatedEventHandler DefinitionPropertyUpdated;

        #endregion

        #endregion // Methods - Event Handlers

        #region Methods - NamedValues

        /// <summary>
        /// Created on the first SetNamedValue. Until then every query method treats the collection
        /// as empty.
        /// </summary>
        private FastIterationDictionary<string, object> _namedValues;

        /// <summary>
        /// Sets a name-value pair.
        /// </summary>
        /// <param name="valueName">The name</param>
        /// <param name="value">The value</param>
        public void SetNamedValue(string valueName, CellPropertyAnimationType animationType, object value)
        {
            // The dictionary is created only on the first set; readers handle it still being null.
            if (this._namedValues == null)
                _namedValues = new FastIterationDictionary<string, object>();

            object oldValue = null;

            if (_namedValues.ContainsKey(valueName))
                oldValue = _namedValues[valueName];

            // The value is stored even when no notification follows.
            _namedValues[valueName] = value;


            // Decides whether to notify. Null to value notifies. Value to a non-equal value,
            // including null, notifies. Null to null and equal values do not. For example,
            // replacing 5 with a new boxed 5 is Equals and stays silent.
            bool notify = false;

            if (oldValue == null && value != null)
            {
                notify = true;
            }

            if (oldValue != null && oldValue.Equals(value) == false)
            {
                notify = true;
            }

            // Routed through OnPropertyChanged, so the name is recorded for replay and, if it
            // matches a property name such as Background, triggers that property's update case.
            if (notify)
                this.OnPropertyChanged(valueName, animationType, oldValue, value);
        }

        /// <summary>
        /// Returns true if this instance has any named values.
        /// </summary>
        /// <returns></returns>
        public bool HasNamedValues()
        {
            // False both when the dictionary was never created and when it is empty.
            if (this._namedValues == null)
                return false;

            return this._namedValues.Count > 0;
        }

        /// <summary>
        /// Returns the live dictionary, which may be null; OnDataBindOverride calls HasNamedValues
        /// before using it.
        /// </summary>
        internal FastIterationDictionary<string, object> InternalNamedValues
        {
            get { return this._namedValues; }
        }

        /// <summary>
        /// Returns true if the instance has a value with the specified name.
        /// </summary>
        /// <param name="valueName">The name of the value</param>
        /// <returns>true if the instance has a value with the specified name; otherwise, false</returns>
        public bool HasNamedValue(string valueName)
        {
            if (this._namedValues == null)
                return false;

            return this._namedValues.ContainsKey(valueName);
        }

        /// <summary>
        /// Removes a named value from the collection.
        /// </summary>
        /// <param name="valueName">The name of the value</param>
        public void RemoveNamedValue(string valueName)
        {
            // Removes the entry without any notification. The name stays in the user-value
            // collections, so a later replay finds no named value and skips it.
            if (this._namedValues == null)
                return;

            if (this._namedValues.ContainsKey(valueName))
                this._namedValues.Remove(valueName);
        }

        /// <summary>
        /// Retrieves the value associated with the name key, or null if there is no value.
        /// </summary>
        /// <param name="valueName">The name of the value to retrieve</param>
        /// <returns>The value named</returns>
        public Object GetNamedValue(string valueName)
        {
            // Returns null both for a missing name and for a stored null; HasNamedValue tells the
            // two apart.
            if (this._namedValues == null)
                return null;

            if (this._namedValues.ContainsKey(valueName))
                return this._namedValues[valueName];

            return null;
        }

        #endregion // Methods - NamedValues

        #region Methods - Data Formatting

        /// <summary>
        /// Unboxes value to the CLR type named by schemaType and formats it with format cast to
        /// string. For example, IntValue with 42 and "D4" gives "0042". The boxed type must match
        /// exactly, or the unboxing cast throws.
        /// </summary>
        internal string FormatValue(object value, DataSourceSchemaPropertyType schemaType, object format)
        {            
            // Returned as is for schema types without a case.
            string formattedStringResult = String.Empty;
            switch (schemaType)
            {
                case DataSourceSchemaPropertyType.ByteValue:
                    formattedStringResult = ((byte)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.DateTimeOffsetValue:
                    formattedStringResult = ((DateTimeOffset)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.DateTimeValue:
                    formattedStringResult = ((DateTime)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.DoubleValue:
                    formattedStringResult = ((double)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.IntValue:
                    formattedStringResult = ((Int32)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.LongValue:
                    formattedStringResult = ((Int64)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.ShortValue:
                    formattedStringResult = ((Int16)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.SingleValue:
                    formattedStringResult = ((Single)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.DecimalValue:
                    formattedStringResult = ((Decimal)value).ToString((string)format);
                    break;
                case DataSourceSchemaPropertyType.StringValue:
                case DataSourceSchemaPropertyType.BooleanValue:
                case DataSourceSchemaPropertyType.ObjectValue:
                    // Format is ignored for these types. Value must be non-null here, since
                    // ToString is called on it directly.
                    formattedStringResult = value.ToString();
                    break;
            }
            return formattedStringResult;
        }

        /// <summary>
        /// Builds display data for one summary: it formats the raw result by its schema type,
        /// assembles "name calculator = result", lets the summary's user formatting replace both
        /// strings, and returns them with the raw value.
        /// </summary>
        internal SummaryData FormatSummaryResult(ColumnSummaryDescription summary, ISummaryResult summaryResult)
        {
            // Starting text for the result: the value's plain ToString, or empty when there is no
            // result. A matching case below replaces it with a formatted string.
            String formattedCalculationResult = (summaryResult != null) ? summaryResult.Value.ToString() : String.Empty;
            DataSourceSchemaPropertyType resultType = summary.ResolvedPropertySchema;
            // A Count result is formatted as an integer whatever the column's own schema type is.
            if (summary.Operand == SummaryOperand.Count)
            {
                resultType = DataSourceSchemaPropertyType.IntValue;
            }

            object summaryValue = (summaryResult != null) ? summaryResult.Value : null;
            

            // Without a result the switch is skipped, so the formatted result stays empty.
            switch (summaryValue != null ? resultType : (DataSourceSchemaPropertyType?)null)
            {
                case DataSourceSchemaPropertyType.ByteValue:
                    formattedCalculationResult = ((byte)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.DateTimeOffsetValue:
                    formattedCalculationResult = ((DateTimeOffset)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.DateTimeValue:
                    formattedCalculationResult = ((DateTime)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.DoubleValue:
                    formattedCalculationResult = ((double)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.IntValue:
                    formattedCalculationResult = ((Int32)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.LongValue:
                    formattedCalculationResult = ((Int64)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.ShortValue:
                    formattedCalculationResult = ((Int16)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.SingleValue:
                    formattedCalculationResult = ((Single)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.DecimalValue:
                    formattedCalculationResult = ((Decimal)summaryValue).ToString(summary.ValueFormat);
                    break;
                case DataSourceSchemaPropertyType.StringValue:
                case DataSourceSchemaPropertyType.BooleanValue:
                case DataSourceSchemaPropertyType.ObjectValue:
                    formattedCalculationResult = summaryValue.ToString();
                    break;
            }
            // Prefers the explicit calculator display name, then the calculator's own DisplayName,
            // and falls back to empty.
            String calculationDisplayName = (summary.CalculatorDisplayName != null) ? summary.CalculatorDisplayName : (summary.Calculator != null) ? summary.Calculator.DisplayName : String.Empty;
            // A null, empty or whitespace-only DisplayName falls back to the property path.
            String summaryName = (string.IsNullOrWhiteSpace(summary.DisplayName) == false) ? summary.DisplayName : summary.PropertyPath;
            // For example, DisplayName "Sales", calculator "Sum" and result "1200" give "Sales Sum
            // = 1200".
            String formattedText = summaryName + " " + calculationDisplayName + " = " + formattedCalculationResult;

            // The summary's user formatting can replace both the full text and the formatted
            // result; the returned data uses its values.
            var eArgs = summary.UserFormatValue(summaryResult, formattedCalculationResult, formattedText);
            formattedText = eArgs.FormattedText;
            formattedCalculationResult = eArgs.FormattedResult;

            // SummaryValue keeps the raw, unformatted result, which is null when there was no
            // result.
            return new SummaryData() { SummaryName = summaryName, SummaryValue=summaryValue, SummaryOperand = summary.Operand,
                FormattedText = eArgs.FormattedText,
                FormattedValue = eArgs.FormattedResult
            };
        }
        #endregion // Methods - Data Formatting

        #endregion // Methods

        #region IXFInternalObject Members

        internal object XfExternalObject
        {
            // Reads the weak reference's Target, which is null when nothing was stored or the
            // wrapper has been collected.
            get { return _xfExternalObject == null ? null : _xfExternalObject.Target; }
            set { _xfExternalObject = value == null ? null : new WeakReference(value); }
        }


        object IXFWidgetInternalObject.XFExternalObject
        {
            // Uses the stored wrapper when it is still alive; otherwise asks
            // ExternalObjectFactory.XfFromInternal for one.
            get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        #endregion

        #region ExternalObject Members

        object IWidgetInternalObject.ExternalObject
        {
            // Uses the strongly held ExternalObject when set; otherwise asks
            // ExternalObjectFactory.NativeFromInternal.
            get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion

        #region CellStyleKeyRequested
        /// <summary>
        /// Occurs when the style key of a cell is requested.
        /// </summary>
        [WidgetHighFrequencyEvent]
        public event CellStyleRequestedEventHandler CellStyleKeyRequested;
        #endregion
    } // DefinitionBase
} // Infragistics.Controls.Grid.Implementation
