/*
 * Holds, for one grid cell, every value a renderer needs plus a record of which values changed
 * since the renderer last took it in. Each setter goes through Set, which stores a differing value
 * and calls OnPropertyChanged. The base implementation passes the id to MarkDirty, which adds it
 * to the dirty set and raises a group flag. A renderer reads IsDirtyById, IsDirty or the group
 * flags, pushes the changes, then calls CleanDirtyFlags. Derived cell types register further names
 * in the same id table and extend the by-name access that animations use.
 */
using System;
using System.Collections.Generic;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Base of every drawn cell: where it is (path, geometry, animation offsets), how it looks
    /// (brushes, font, alignment, padding, opacities), its selection and activation status, and
    /// which of its properties changed since the renderer last read it. Every property has an id
    /// from one registry shared by all cell types, so a renderer can ask IsDirtyById cheaply.
    /// </summary>
    [XamWidget("CellInfo")]
    [WpfWidget("CellInfo")]
    internal abstract class CellModel : IWidgetInternalObject, IXFWidgetInternalObject
    {
        #region Property id registry

        /// <summary>
        /// Maps each property name to its id; being static, one table serves every cell type and
        /// every instance.
        /// </summary>
        private static readonly Dictionary<string, int> _propertyIds = new Dictionary<string, int>();

        /// <summary>
        /// The id of a property name; the first request for a name gives it the next free id, so
        /// the same name always maps to the same id in every cell type.
        /// </summary>
        internal static int GetCellModelPropertyId(string propertyName)
        {
            // The table is shared across threads, so the lookup and the insert happen under one
            // lock; two threads registering the same new name cannot give it two ids.
            lock (_propertyIds)
            {
                int id;
                // TryGetValue and Add run under the same lock, so a name is never added twice.
                if (!_propertyIds.TryGetValue(propertyName, out id))
                {
                    // Ids are handed out densely from 0: with three names registered, a fourth new
                    // name gets 3, and asking again for any registered name returns its existing
                    // id.
                    id = _propertyIds.Count;
                    _propertyIds.Add(propertyName, id);
                }
                return id;
            }
        }

        #endregion // Property id registry

        #region Property names and ids

        /// <summary>
        /// These strings are the keys SetPropertyValue and GetPropertyValue switch on and the names
        /// passed to OnPropertyChanged, so renaming one changes the key an animation must use.
        /// </summary>
        public const string XPropertyName = "X";
        public const string YPropertyName = "Y";
        public const string WidthPropertyName = "Width";
        public const string HeightPropertyName = "Height";
        public const string SnappedXPropertyName = "SnappedX";
        public const string SnappedYPropertyName = "SnappedY";
        public const string LeftOffsetPropertyName = "LeftOffset";
        public const string TopOffsetPropertyName = "TopOffset";
        public const string LeftPercentOffsetPropertyName = "LeftPercentOffset";
        public const string TopPercentOffsetPropertyName = "TopPercentOffset";
        public const string SelectedStatusPropertyName = "SelectedStatus";
        public const string ActivationStatusPropertyName = "ActivationStatus";
        public const string OpacityPropertyName = "Opacity";
        public const string ContentOpacityPropertyName = "ContentOpacity";
        public const string VirtualizationPercentagePropertyName = "VirtualizationPercentage";
        public const string BackgroundPropertyName = "Background";
        public const string SelectedBackgroundPropertyName = "SelectedBackground";
        public const string BorderPropertyName = "Border";
        public const string BorderLeftWidthPropertyName = "BorderLeftWidth";
        public const string BorderTopWidthPropertyName = "BorderTopWidth";
        public const string BorderRightWidthPropertyName = "BorderRightWidth";
        public const string BorderBottomWidthPropertyName = "BorderBottomWidth";
        public const string ActivationBorderPropertyName = "ActivationBorder";
        public const string ActivationBorderLeftWidthPropertyName = "ActivationBorderLeftWidth";
        public const string ActivationBorderTopWidthPropertyName = "ActivationBorderTopWidth";
        public const string ActivationBorderRightWidthPropertyName = "ActivationBorderRightWidth";
        public const string ActivationBorderBottomWidthPropertyName = "ActivationBorderBottomWidth";
        public const string TextColorPropertyName = "TextColor";
        public const string FontInfoPropertyName = "FontInfo";
        public const string HorizontalAlignmentPropertyName = "HorizontalAlignment";
        public const string VerticalAlignmentPropertyName = "VerticalAlignment";
        public const string LineBreakModePropertyName = "LineBreakMode";
        public const string PaddingLeftPropertyName = "PaddingLeft";
        public const string PaddingTopPropertyName = "PaddingTop";
        public const string PaddingRightPropertyName = "PaddingRight";
        public const string PaddingBottomPropertyName = "PaddingBottom";
        public const string StickyRowBackgroundPropertyName = "StickyRowBackground";
        public const string PinnedRowBackgroundPropertyName = "PinnedRowBackground";
        public const string LastStickyRowBackgroundPropertyName = "LastStickyRowBackground";
        public const string PinnedRowOpacityPropertyName = "PinnedRowOpacity";
        public const string SortIndicatorColorPropertyName = "SortIndicatorColor";
        public const string SortDirectionPropertyName = "SortDirection";
        public const string IndentPropertyName = "Indent";
        public const string IsCollapsablePropertyName = "IsCollapsable";
        public const string IsExpandedPropertyName = "IsExpanded";
        public const string IsRowPinnedPropertyName = "IsRowPinned";
        public const string IsRowStickyPropertyName = "IsRowSticky";
        public const string IsLastStickyRowPropertyName = "IsLastStickyRow";
        public const string IsPlaceholdContentNeededPropertyName = "IsPlaceholdContentNeeded";
        public const string RenderValuePropertyName = "RenderValue";
        public const string OriginalValuePropertyName = "OriginalValue";

        /// <summary>
        /// Static fields initialize in declaration order, so the base's names are registered in the
        /// order listed here, and FirstDerivedPropertyId, declared further down, is computed only
        /// after OriginalValuePropertyId exists.
        /// </summary>
        internal static readonly int XPropertyId = GetCellModelPropertyId(XPropertyName);
        internal static readonly int YPropertyId = GetCellModelPropertyId(YPropertyName);
        internal static readonly int WidthPropertyId = GetCellModelPropertyId(WidthPropertyName);
        internal static readonly int HeightPropertyId = GetCellModelPropertyId(HeightPropertyName);
        internal static readonly int SnappedXPropertyId = GetCellModelPropertyId(SnappedXPropertyName);
        internal static readonly int SnappedYPropertyId = GetCellModelPropertyId(SnappedYPropertyName);
        internal static readonly int LeftOffsetPropertyId = GetCellModelPropertyId(LeftOffsetPropertyName);
        internal static readonly int TopOffsetPropertyId = GetCellModelPropertyId(TopOffsetPropertyName);
        internal static readonly int LeftPercentOffsetPropertyId = GetCellModelPropertyId(LeftPercentOffsetPropertyName);
        internal static readonly int TopPercentOffsetPropertyId = GetCellModelPropertyId(TopPercentOffsetPropertyName);
        internal static readonly int SelectedStatusPropertyId = GetCellModelPropertyId(SelectedStatusPropertyName);
        internal static readonly int ActivationStatusPropertyId = GetCellModelPropertyId(ActivationStatusPropertyName);
        internal static readonly int OpacityPropertyId = GetCellModelPropertyId(OpacityPropertyName);
        internal static readonly int ContentOpacityPropertyId = GetCellModelPropertyId(ContentOpacityPropertyName);
        internal static readonly int VirtualizationPercentagePropertyId = GetCellModelPropertyId(VirtualizationPercentagePropertyName);
        internal static readonly int BackgroundPropertyId = GetCellModelPropertyId(BackgroundPropertyName);
        internal static readonly int SelectedBackgroundPropertyId = GetCellModelPropertyId(SelectedBackgroundPropertyName);
        internal static readonly int BorderPropertyId = GetCellModelPropertyId(BorderPropertyName);
        internal static readonly int BorderLeftWidthPropertyId = GetCellModelPropertyId(BorderLeftWidthPropertyName);
        internal static readonly int BorderTopWidthPropertyId = GetCellModelPropertyId(BorderTopWidthPropertyName);
        internal static readonly int BorderRightWidthPropertyId = GetCellModelPropertyId(BorderRightWidthPropertyName);
        internal static readonly int BorderBottomWidthPropertyId = GetCellModelPropertyId(BorderBottomWidthPropertyName);
        internal static readonly int ActivationBorderPropertyId = GetCellModelPropertyId(ActivationBorderPropertyName);
        internal static readonly int ActivationBorderLeftWidthPropertyId = GetCellModelPropertyId(ActivationBorderLeftWidthPropertyName);
        internal static readonly int ActivationBorderTopWidthPropertyId = GetCellModelPropertyId(ActivationBorderTopWidthPropertyName);
        internal static readonly int ActivationBorderRightWidthPropertyId = GetCellModelPropertyId(ActivationBorderRightWidthPropertyName);
        internal static readonly int ActivationBorderBottomWidthPropertyId = GetCellModelPropertyId(ActivationBorderBottomWidthPropertyName);
        internal static readonly int TextColorPropertyId = GetCellModelPropertyId(TextColorPropertyName);
        internal static readonly int FontInfoPropertyId = GetCellModelPropertyId(FontInfoPropertyName);
        internal static readonly int HorizontalAlignmentPropertyId = GetCellModelPropertyId(HorizontalAlignmentPropertyName);
        internal static readonly int VerticalAlignmentPropertyId = GetCellModelPropertyId(VerticalAlignmentPropertyName);
        internal static readonly int LineBreakModePropertyId = GetCellModelPropertyId(LineBreakModePropertyName);
        internal static readonly int PaddingLeftPropertyId = GetCellModelPropertyId(PaddingLeftPropertyName);
        internal static readonly int PaddingTopPropertyId = GetCellModelPropertyId(PaddingTopPropertyName);
        internal static readonly int PaddingRightPropertyId = GetCellModelPropertyId(PaddingRightPropertyName);
        internal static readonly int PaddingBottomPropertyId = GetCellModelPropertyId(PaddingBottomPropertyName);
        internal static readonly int StickyRowBackgroundPropertyId = GetCellModelPropertyId(StickyRowBackgroundPropertyName);
        internal static readonly int PinnedRowBackgroundPropertyId = GetCellModelPropertyId(PinnedRowBackgroundPropertyName);
        internal static readonly int LastStickyRowBackgroundPropertyId = GetCellModelPropertyId(LastStickyRowBackgroundPropertyName);
        internal static readonly int PinnedRowOpacityPropertyId = GetCellModelPropertyId(PinnedRowOpacityPropertyName);
        internal static readonly int SortIndicatorColorPropertyId = GetCellModelPropertyId(SortIndicatorColorPropertyName);
        internal static readonly int SortDirectionPropertyId = GetCellModelPropertyId(SortDirectionPropertyName);
        internal static readonly int IndentPropertyId = GetCellModelPropertyId(IndentPropertyName);
        internal static readonly int IsCollapsablePropertyId = GetCellModelPropertyId(IsCollapsablePropertyName);
        internal static readonly int IsExpandedPropertyId = GetCellModelPropertyId(IsExpandedPropertyName);
        internal static readonly int IsRowPinnedPropertyId = GetCellModelPropertyId(IsRowPinnedPropertyName);
        internal static readonly int IsRowStickyPropertyId = GetCellModelPropertyId(IsRowStickyPropertyName);
        internal static readonly int IsLastStickyRowPropertyId = GetCellModelPropertyId(IsLastStickyRowPropertyName);
        internal static readonly int IsPlaceholdContentNeededPropertyId = GetCellModelPropertyId(IsPlaceholdContentNeededPropertyName);
        internal static readonly int RenderValuePropertyId = GetCellModelPropertyId(RenderValuePropertyName);
        /// <summary>
        /// OriginalValue must stay the last base registration: FirstDerivedPropertyId is this id
        /// plus one, and a base name registered after it would fall in the range MarkDirty treats
        /// as derived data.
        /// </summary>
        internal static readonly int OriginalValuePropertyId = GetCellModelPropertyId(OriginalValuePropertyName);

        #endregion // Property names and ids

        #region External object

        /// <summary>
        /// Held weakly so that the model does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
        /// <summary>
        /// Held strongly, unlike the weakly held XfExternalObject.
        /// </summary>
        internal object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                // No wrapper was ever set, or it was cleared with null.
                if (_xfExternalObject == null)
                    return null;

                // Null once the wrapper has been collected, which the interface getter below
                // treats the same as never set.
                return _xfExternalObject.Target;
            }
            set
            {
                // Setting null drops the weak reference rather than wrapping null.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // With no live wrapper, ExternalObjectFactory is asked for one made from this model;
            // the result is not stored here.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            // The same fallback for the native wrapper, based on the strongly held field.
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #endregion // External object

        #region Member Variables

        /// <summary>
        /// Ids changed since the last CleanDirtyFlags; being a set, repeated changes to one
        /// property count once.
        /// </summary>
        private readonly HashSet<int> _dirtyIds = new HashSet<int>();
        /// <summary>
        /// This set is created on the first named-value change, and the dictionary below on the
        /// first store, so a cell that never uses named values carries neither collection.
        /// </summary>
        private HashSet<string> _dirtyNamedValues;
        private FastIterationDictionary<string, object> _namedValues;

        /// <summary>
        /// X and Y are doubles while Width and Height are whole pixels; Snap combines them with the
        /// offsets into the integer drawn position.
        /// </summary>
        private double _x, _y;
        private int _width, _height, _snappedX, _snappedY;
        private double _leftOffset, _topOffset, _leftPercentOffset, _topPercentOffset;
        private double _selectedStatus, _activationStatus;
        /// <summary>
        /// Both opacities start at 1, fully shown; the virtualization blend starts at 0, meaning no
        /// placeholder.
        /// </summary>
        private double _opacity = 1, _contentOpacity = 1, _virtualizationPercentage;
        private Brush _background, _selectedBackground, _border, _activationBorder, _textColor;
        private Brush _stickyRowBackground, _pinnedRowBackground, _lastStickyRowBackground, _sortIndicatorColor;
        private int _borderLeftWidth, _borderTopWidth, _borderRightWidth, _borderBottomWidth;
        private int _activationBorderLeftWidth, _activationBorderTopWidth, _activationBorderRightWidth, _activationBorderBottomWidth;
        private FontInfo _fontInfo;
        /// <summary>
        /// Content starts left-aligned and vertically centred.
        /// </summary>
        private CellContentHorizontalAlignment _horizontalAlignment = CellContentHorizontalAlignment.Left;
        private CellContentVerticalAlignment _verticalAlignment = CellContentVerticalAlignment.Center;
        private TextCellLineBreakMode _lineBreakMode;
        private int _paddingLeft, _paddingTop, _paddingRight, _paddingBottom;
        /// <summary>
        /// Written by the Padding setters and directly by renderers; changes to them are not
        /// tracked as dirty.
        /// </summary>
        private int _actualPaddingLeft, _actualPaddingTop, _actualPaddingRight, _actualPaddingBottom;
        /// <summary>
        /// Starts at 1, so a pinned row is not faded until a pinned-row opacity is set.
        /// </summary>
        private double _pinnedRowOpacity = 1;
        private ColumnSortDirection _sortDirection;
        private int _indent;
        private bool _isCollapsable, _isExpanded;
        private bool _isRowPinned, _isRowSticky, _isLastStickyRow, _isPlaceholdContentNeeded;
        private string _renderValue;
        private object _originalValue;

        #endregion // Member Variables

        #region Identity and life cycle

        /// <summary>
        /// Where the cell sits; the layer controller gives each model its own copy.
        /// </summary>
        public CellPath Path { get; set; }

        /// <summary>
        /// The grid that created the model.
        /// </summary>
        internal Grid Owner { get; set; }

        /// <summary>
        /// Models are recycled only into cells that resolve to the same style key.
        /// </summary>
        public string StyleKey { get; set; }

        /// <summary>
        /// New until the renderer first takes the model in; then Inview, or Recycled while it is
        /// pooled or just reused for another cell.
        /// </summary>
        public ModelStates State { get; set; }

        public ModelTypes ModelType { get; set; }

        public ICellPresenter Presenter { get; set; }

        public Infragistics.Core.Controls.Grid.ICellActionManager ActionManager { get; set; }

        /// <summary>
        /// The data row the cell shows, or -1.
        /// </summary>
        public int DataRow { get; set; } = -1;

        public object RowItem { get; set; }

        /// <summary>
        /// The renderer's z-order pass the model was last brought forward in.
        /// </summary>
        public long ZVersion { get; set; }

        /// <summary>
        /// A model with no Path reports no pinning.
        /// </summary>
        public PinnedPositions Pinned
        {
            get { return this.Path == null ? PinnedPositions.None : this.Path.Pinned; }
        }

        /// <summary>
        /// Raised when the renderer is about to push the model into its view.
        /// </summary>
        internal event CellModelReconcilingEventHandler Reconciling;

        internal void NotifyReconciling()
        {
            // Handlers receive the model itself; with none attached, nothing happens.
            if (this.Reconciling != null)
                this.Reconciling(this);
        }

        /// <summary>
        /// Whether the model can show a row of the given type; a plain cell shows data rows only.
        /// </summary>
        internal virtual bool IsRowTypeCompatible(DataSourceRowType rowType)
        {
            // Any row type not listed here counts as compatible; the method is virtual so derived
            // models can widen or narrow the set.
            return rowType != DataSourceRowType.SectionHeader &&
                rowType != DataSourceRowType.GroupHeader &&
                rowType != DataSourceRowType.SectionFooter &&
                rowType != DataSourceRowType.GroupFooter &&
                rowType != DataSourceRowType.SummaryRowRoot &&
                rowType != DataSourceRowType.SummaryRowSection &&
                rowType != DataSourceRowType.RootSummary &&
                rowType != DataSourceRowType.SectionSummary;
        }

        #endregion // Identity and life cycle

        #region Change tracking

        /// <summary>
        /// All flags start true, so a new model reports every group as changed until the first
        /// CleanDirtyFlags.
        /// </summary>
        private bool _isPositionDirty = true, _isSizeDirty = true, _isLayerDirty = true;
        private bool _isContentDirty = true, _isBorderDirty = true, _isDataDirty = true, _isStateDirty = true;

        /// <summary>
        /// Position and size flags have public setters, so outside code can raise or clear them
        /// without changing a value; the layer flag is settable only inside the assembly, and the
        /// rest only through MarkDirty.
        /// </summary>
        public bool IsPositionDirty { get { return _isPositionDirty; } set { _isPositionDirty = value; } }
        public bool IsSizeDirty { get { return _isSizeDirty; } set { _isSizeDirty = value; } }
        public bool IsLayerDirty { get { return _isLayerDirty; } internal set { _isLayerDirty = value; } }
        public bool IsContentDirty { get { return _isContentDirty; } }
        public bool IsBorderDirty { get { return _isBorderDirty; } }
        public bool IsDataDirty { get { return _isDataDirty; } }
        public bool IsStateDirty { get { return _isStateDirty; } }

        /// <summary>
        /// Records a change: the id is marked dirty and so is the group the property belongs to
        /// (position, size, border, state, data or content).
        /// </summary>
        protected internal virtual void OnPropertyChanged(string propertyName, int propertyId, object oldValue, object newValue)
        {
            // An override that does not call this leaves the change out of the dirty set and the
            // group flags.
            this.MarkDirty(propertyId);
        }

        internal void MarkDirty(int propertyId)
        {
            // The id is recorded even when it belongs to no group below.
            _dirtyIds.Add(propertyId);

            // Groups are tested in order and only the first match applies: a LeftPercentOffset
            // change raises only the position flag, while the SnappedX change that Snap may cause
            // is recorded as its own id.
            if (propertyId == XPropertyId || propertyId == YPropertyId || propertyId == SnappedXPropertyId || propertyId == SnappedYPropertyId ||
                propertyId == LeftOffsetPropertyId || propertyId == TopOffsetPropertyId || propertyId == LeftPercentOffsetPropertyId || propertyId == TopPercentOffsetPropertyId)
            {
                _isPositionDirty = true;
            }
            else if (propertyId == WidthPropertyId || propertyId == HeightPropertyId)
            {
                // Width and Height raise only the size flag; any SnappedX or SnappedY change from
                // Snap raises position separately.
                _isSizeDirty = true;
            }
            else if (propertyId == BorderPropertyId || propertyId == BorderLeftWidthPropertyId || propertyId == BorderTopWidthPropertyId ||
                propertyId == BorderRightWidthPropertyId || propertyId == BorderBottomWidthPropertyId ||
                propertyId == ActivationBorderPropertyId || propertyId == ActivationBorderLeftWidthPropertyId || propertyId == ActivationBorderTopWidthPropertyId ||
                propertyId == ActivationBorderRightWidthPropertyId || propertyId == ActivationBorderBottomWidthPropertyId)
            {
                // Normal and activation border brushes and widths share one flag.
                _isBorderDirty = true;
            }
            else if (propertyId == SelectedStatusPropertyId || propertyId == ActivationStatusPropertyId ||
                propertyId == IsRowPinnedPropertyId || propertyId == IsRowStickyPropertyId || propertyId == IsLastStickyRowPropertyId)
            {
                _isStateDirty = true;
                // The drawn background and border blend with these states.
                _isContentDirty = true;
                _isBorderDirty = true;
            }
            else if (propertyId == RenderValuePropertyId || propertyId == OriginalValuePropertyId || propertyId >= FirstDerivedPropertyId)
            {
                // Properties registered by the derived models (text, numbers, dates, images,
                // groups, summaries) are their data.
                _isDataDirty = true;
                // A RenderValue change, or one to any derived property, raises both data and
                // content.
                _isContentDirty = true;
            }
            else
            {
                // Everything else raises content only: opacities, the background brushes, text
                // colour, font, alignment, padding, sort, indent, expansion and the placeholder
                // flag.
                _isContentDirty = true;
            }
        }

        /// <summary>
        /// Ids at or above this one belong to the properties the derived models register after the
        /// base's own.
        /// </summary>
        private static readonly int FirstDerivedPropertyId = OriginalValuePropertyId + 1;

        /// <summary>
        /// A direct set lookup, with no lock and no name resolution.
        /// </summary>
        public bool IsDirtyById(int propertyId)
        {
            return _dirtyIds.Contains(propertyId);
        }

        public bool IsDirty(string propertyName)
        {
            int id;
            // Unlike IsDirtyById, this resolves the name through the shared table under its lock.
            lock (_propertyIds)
            {
                // A name absent from the registry is treated as a named value, so a named value
                // sharing a registered property's name is never checked here.
                if (!_propertyIds.TryGetValue(propertyName, out id))
                    return this.IsCustomFieldDirty(propertyName);
            }
            return _dirtyIds.Contains(id);
        }

        /// <summary>
        /// Whether a named value changed since the renderer last read the model.
        /// </summary>
        public bool IsCustomFieldDirty(string propertyName)
        {
            // False before any named value has changed, since the set is created lazily.
            return _dirtyNamedValues != null && _dirtyNamedValues.Contains(propertyName);
        }

        /// <summary>
        /// Called by the renderer once it has pushed the model into its view.
        /// </summary>
        public void CleanDirtyFlags()
        {
            // Clears both dirty sets and every group flag, including layer; any change made after
            // this call is recorded afresh.
            _dirtyIds.Clear();
            if (_dirtyNamedValues != null)
                _dirtyNamedValues.Clear();
            _isPositionDirty = false;
            _isSizeDirty = false;
            _isLayerDirty = false;
            _isContentDirty = false;
            _isBorderDirty = false;
            _isDataDirty = false;
            _isStateDirty = false;
        }

        /// <summary>
        /// Sets a field and records the change only when the value differs.
        /// </summary>
        private void Set<T>(ref T field, T value, string propertyName, int propertyId)
        {
            T oldValue = field;
            // EqualityComparer<T>.Default compares numbers and enums by value and brushes and
            // other objects by Equals; an equal value returns before any notification.
            if (EqualityComparer<T>.Default.Equals(oldValue, value))
                return;
            field = value;
            // The field already holds the new value when OnPropertyChanged runs, so an override
            // that reads the property sees the new value.
            this.OnPropertyChanged(propertyName, propertyId, oldValue, value);
        }

        #endregion // Change tracking

        #region Geometry

        /// <summary>
        /// Every geometry setter calls Snap even when Set found the value unchanged; Snap's setters
        /// then record nothing unless the drawn position moves.
        /// </summary>
        public double X { get { return _x; } set { Set(ref _x, value, XPropertyName, XPropertyId); this.Snap(); } }
        public double Y { get { return _y; } set { Set(ref _y, value, YPropertyName, YPropertyId); this.Snap(); } }
        /// <summary>
        /// Width and Height also scale the percent offsets, so resizing moves the drawn position
        /// whenever a percent offset is non-zero.
        /// </summary>
        public int Width { get { return _width; } set { Set(ref _width, value, WidthPropertyName, WidthPropertyId); this.Snap(); } }
        public int Height { get { return _height; } set { Set(ref _height, value, HeightPropertyName, HeightPropertyId); this.Snap(); } }

        /// <summary>
        /// The whole-pixel position the cell is drawn at: X and Y moved by the animation offsets.
        /// </summary>
        public int SnappedX { get { return _snappedX; } internal set { Set(ref _snappedX, value, SnappedXPropertyName, SnappedXPropertyId); } }
        /// <summary>
        /// The setter is internal; in the code shown, only Snap assigns these.
        /// </summary>
        public int SnappedY { get { return _snappedY; } internal set { Set(ref _snappedY, value, SnappedYPropertyName, SnappedYPropertyId); } }

        public double LeftOffset { get { return _leftOffset; } set { Set(ref _leftOffset, value, LeftOffsetPropertyName, LeftOffsetPropertyId); this.Snap(); } }
        public double TopOffset { get { return _topOffset; } set { Set(ref _topOffset, value, TopOffsetPropertyName, TopOffsetPropertyId); this.Snap(); } }

        /// <summary>
        /// Offsets in cell widths (left) and cell heights (top), e.g. -1 is one width to the left.
        /// </summary>
        public double LeftPercentOffset { get { return _leftPercentOffset; } set { Set(ref _leftPercentOffset, value, LeftPercentOffsetPropertyName, LeftPercentOffsetPropertyId); this.Snap(); } }
        /// <summary>
        /// For example, TopPercentOffset -1 with Height 30 moves the drawn top up 30 pixels.
        /// </summary>
        public double TopPercentOffset { get { return _topPercentOffset; } set { Set(ref _topPercentOffset, value, TopPercentOffsetPropertyName, TopPercentOffsetPropertyId); this.Snap(); } }

        /// <summary>
        /// Places the cell and recomputes the drawn position.
        /// </summary>
        internal void SetBounds(double x, double y, double width, double height)
        {
            // Each of the four setters calls Snap, so the drawn position is recomputed up to four
            // times; only the last computation, made once all four values are in place, reflects
            // the new bounds.
            this.X = x;
            this.Y = y;
            // Sizes are rounded to whole pixels; Math.Round rounds halves to even, so 20.5 becomes
            // 20 and 21.5 becomes 22.
            this.Width = (int)Math.Round(width);
            this.Height = (int)Math.Round(height);
        }

        private void Snap()
        {
            // For example, X 10.4, LeftOffset 2, LeftPercentOffset -1 and Width 50 give 10.4 + 2 -
            // 50 = -37.6, so SnappedX is -38.
            this.SnappedX = (int)Math.Round(_x + _leftOffset + _leftPercentOffset * _width);
            this.SnappedY = (int)Math.Round(_y + _topOffset + _topPercentOffset * _height);
        }

        #endregion // Geometry

        #region Status

        /// <summary>
        /// Blend from the normal look (0) to the selected look (1).
        /// </summary>
        public double SelectedStatus { get { return _selectedStatus; } set { Set(ref _selectedStatus, value, SelectedStatusPropertyName, SelectedStatusPropertyId); } }

        /// <summary>
        /// Blend from no activation border (0) to the activation border (1).
        /// </summary>
        public double ActivationStatus { get { return _activationStatus; } set { Set(ref _activationStatus, value, ActivationStatusPropertyName, ActivationStatusPropertyId); } }

        /// <summary>
        /// Any status above 0 counts, so a cell part way through a selection animation, at 0.01,
        /// already reports selected.
        /// </summary>
        public bool IsSelected { get { return _selectedStatus > 0; } }

        /// <summary>
        /// These row flags fall in MarkDirty's state group and also steer ActualBackground and
        /// ActualOpacity.
        /// </summary>
        public bool IsRowPinned { get { return _isRowPinned; } set { Set(ref _isRowPinned, value, IsRowPinnedPropertyName, IsRowPinnedPropertyId); } }
        public bool IsRowSticky { get { return _isRowSticky; } set { Set(ref _isRowSticky, value, IsRowStickyPropertyName, IsRowStickyPropertyId); } }
        public bool IsLastStickyRow { get { return _isLastStickyRow; } set { Set(ref _isLastStickyRow, value, IsLastStickyRowPropertyName, IsLastStickyRowPropertyId); } }
        /// <summary>
        /// Not in the state group, so a change to it counts as content only.
        /// </summary>
        public bool IsPlaceholdContentNeeded { get { return _isPlaceholdContentNeeded; } set { Set(ref _isPlaceholdContentNeeded, value, IsPlaceholdContentNeededPropertyName, IsPlaceholdContentNeededPropertyId); } }

        public ColumnSortDirection SortDirection { get { return _sortDirection; } set { Set(ref _sortDirection, value, SortDirectionPropertyName, SortDirectionPropertyId); } }
        /// <summary>
        /// Indent, IsCollapsable and IsExpanded are not readable or writable through the named
        /// access of SetPropertyValue in the same way; see the switches below for which are
        /// handled.
        /// </summary>
        public int Indent { get { return _indent; } set { Set(ref _indent, value, IndentPropertyName, IndentPropertyId); } }
        public bool IsCollapsable { get { return _isCollapsable; } set { Set(ref _isCollapsable, value, IsCollapsablePropertyName, IsCollapsablePropertyId); } }
        public bool IsExpanded { get { return _isExpanded; } set { Set(ref _isExpanded, value, IsExpandedPropertyName, IsExpandedPropertyId); } }

        #endregion // Status

        #region Values

        /// <summary>
        /// The text the cell shows for its value.
        /// </summary>
        public string RenderValue { get { return _renderValue; } set { Set(ref _renderValue, value, RenderValuePropertyName, RenderValuePropertyId); } }

        /// <summary>
        /// The value as the data source gave it.
        /// </summary>
        public object OriginalValue { get { return _originalValue; } set { Set(ref _originalValue, value, OriginalValuePropertyName, OriginalValuePropertyId); } }

        #endregion // Values

        #region Appearance

        /// <summary>
        /// ActualOpacity and ActualContentOpacity are the values drawn; these two are inputs to
        /// them.
        /// </summary>
        public double Opacity { get { return _opacity; } set { Set(ref _opacity, value, OpacityPropertyName, OpacityPropertyId); } }
        public double ContentOpacity { get { return _contentOpacity; } set { Set(ref _contentOpacity, value, ContentOpacityPropertyName, ContentOpacityPropertyId); } }

        /// <summary>
        /// How far the content has faded to its placeholder (1 = fully placeholder).
        /// </summary>
        public double VirtualizationPercentage { get { return _virtualizationPercentage; } set { Set(ref _virtualizationPercentage, value, VirtualizationPercentagePropertyName, VirtualizationPercentagePropertyId); } }

        /// <summary>
        /// A pinned item's own row (pinned, not sticky) fades to the pinned-row opacity.
        /// </summary>
        public double ActualOpacity
        {
            // A pinned, non-sticky row with PinnedRowOpacity 0.5 and Opacity 0.8 draws at 0.4; a
            // pinned row that is also sticky uses Opacity alone.
            get { return (_isRowPinned && !_isRowSticky ? _pinnedRowOpacity : 1.0) * _opacity; }
        }

        public double ActualContentOpacity
        {
            // The percentage is clamped to 0..1 first: ContentOpacity 1 with 0.25 gives 0.75, and
            // any value of 1 or more gives 0.
            get { return _contentOpacity * (1.0 - Math.Max(0, Math.Min(1, _virtualizationPercentage))); }
        }

        /// <summary>
        /// Setting any of these raises only content; ActualBackground combines them when it is
        /// read.
        /// </summary>
        public Brush Background { get { return _background; } set { Set(ref _background, value, BackgroundPropertyName, BackgroundPropertyId); } }
        public Brush SelectedBackground { get { return _selectedBackground; } set { Set(ref _selectedBackground, value, SelectedBackgroundPropertyName, SelectedBackgroundPropertyId); } }
        public Brush StickyRowBackground { get { return _stickyRowBackground; } set { Set(ref _stickyRowBackground, value, StickyRowBackgroundPropertyName, StickyRowBackgroundPropertyId); } }
        public Brush PinnedRowBackground { get { return _pinnedRowBackground; } set { Set(ref _pinnedRowBackground, value, PinnedRowBackgroundPropertyName, PinnedRowBackgroundPropertyId); } }
        public Brush LastStickyRowBackground { get { return _lastStickyRowBackground; } set { Set(ref _lastStickyRowBackground, value, LastStickyRowBackgroundPropertyName, LastStickyRowBackgroundPropertyId); } }
        public double PinnedRowOpacity { get { return _pinnedRowOpacity; } set { Set(ref _pinnedRowOpacity, value, PinnedRowOpacityPropertyName, PinnedRowOpacityPropertyId); } }
        public Brush SortIndicatorColor { get { return _sortIndicatorColor; } set { Set(ref _sortIndicatorColor, value, SortIndicatorColorPropertyName, SortIndicatorColorPropertyId); } }

        /// <summary>
        /// The background drawn: the pinned, last-sticky or sticky row background where the row is
        /// one and that brush is set, otherwise Background; blended toward SelectedBackground by
        /// SelectedStatus.
        /// </summary>
        public Brush ActualBackground
        {
            get
            {
                Brush background = _background;
                // Pinned wins over last-sticky, which wins over sticky; a raised flag whose brush
                // is null falls through to the next rule, ending at Background.
                if (_isRowPinned && _pinnedRowBackground != null)
                    background = _pinnedRowBackground;
                else if (_isLastStickyRow && _lastStickyRowBackground != null)
                    background = _lastStickyRowBackground;
                else if (_isRowSticky && _stickyRowBackground != null)
                    background = _stickyRowBackground;

                // With no selection or no selected brush, the chosen background is returned
                // unchanged.
                if (_selectedStatus <= 0 || _selectedBackground == null)
                    return background;
                // A status of 1 or more shows the selected brush alone, without blending.
                if (_selectedStatus >= 1)
                    return _selectedBackground;
                // Between 0 and 1, for example at 0.3, BrushUtil.GetInterpolation mixes the chosen
                // background toward the selected brush by that fraction.
                return BrushUtil.GetInterpolation(background, _selectedStatus, _selectedBackground);
            }
        }

        /// <summary>
        /// Brush and width changes raise the border flag; ActualBorder is computed when read.
        /// </summary>
        public Brush Border { get { return _border; } set { Set(ref _border, value, BorderPropertyName, BorderPropertyId); } }
        public int BorderLeftWidth { get { return _borderLeftWidth; } set { Set(ref _borderLeftWidth, value, BorderLeftWidthPropertyName, BorderLeftWidthPropertyId); } }
        public int BorderTopWidth { get { return _borderTopWidth; } set { Set(ref _borderTopWidth, value, BorderTopWidthPropertyName, BorderTopWidthPropertyId); } }
        public int BorderRightWidth { get { return _borderRightWidth; } set { Set(ref _borderRightWidth, value, BorderRightWidthPropertyName, BorderRightWidthPropertyId); } }
        public int BorderBottomWidth { get { return _borderBottomWidth; } set { Set(ref _borderBottomWidth, value, BorderBottomWidthPropertyName, BorderBottomWidthPropertyId); } }

        /// <summary>
        /// The activation brush and widths share the same border flag as the normal ones.
        /// </summary>
        public Brush ActivationBorder { get { return _activationBorder; } set { Set(ref _activationBorder, value, ActivationBorderPropertyName, ActivationBorderPropertyId); } }
        public int ActivationBorderLeftWidth { get { return _activationBorderLeftWidth; } set { Set(ref _activationBorderLeftWidth, value, ActivationBorderLeftWidthPropertyName, ActivationBorderLeftWidthPropertyId); } }
        public int ActivationBorderTopWidth { get { return _activationBorderTopWidth; } set { Set(ref _activationBorderTopWidth, value, ActivationBorderTopWidthPropertyName, ActivationBorderTopWidthPropertyId); } }
        public int ActivationBorderRightWidth { get { return _activationBorderRightWidth; } set { Set(ref _activationBorderRightWidth, value, ActivationBorderRightWidthPropertyName, ActivationBorderRightWidthPropertyId); } }
        public int ActivationBorderBottomWidth { get { return _activationBorderBottomWidth; } set { Set(ref _activationBorderBottomWidth, value, ActivationBorderBottomWidthPropertyName, ActivationBorderBottomWidthPropertyId); } }

        /// <summary>
        /// The border drawn: Border blended toward ActivationBorder by ActivationStatus.
        /// </summary>
        public Brush ActualBorder
        {
            get
            {
                // Without an activation brush, or at status 0 or below, the normal border is
                // returned as it is.
                if (_activationStatus <= 0 || _activationBorder == null)
                    return _border;
                // At 1 or more the activation brush replaces the border outright.
                if (_activationStatus >= 1)
                    return _activationBorder;
                return BrushUtil.GetInterpolation(_border, _activationStatus, _activationBorder);
            }
        }

        public Brush TextColor { get { return _textColor; } set { Set(ref _textColor, value, TextColorPropertyName, TextColorPropertyId); } }
        public FontInfo FontInfo { get { return _fontInfo; } set { Set(ref _fontInfo, value, FontInfoPropertyName, FontInfoPropertyId); } }
        public CellContentHorizontalAlignment HorizontalAlignment { get { return _horizontalAlignment; } set { Set(ref _horizontalAlignment, value, HorizontalAlignmentPropertyName, HorizontalAlignmentPropertyId); } }
        public CellContentVerticalAlignment VerticalAlignment { get { return _verticalAlignment; } set { Set(ref _verticalAlignment, value, VerticalAlignmentPropertyName, VerticalAlignmentPropertyId); } }
        public TextCellLineBreakMode LineBreakMode { get { return _lineBreakMode; } set { Set(ref _lineBreakMode, value, LineBreakModePropertyName, LineBreakModePropertyId); } }

        /// <summary>
        /// Setting a padding also sets the matching actual padding, which a renderer may adjust.
        /// </summary>
        public int PaddingLeft { get { return _paddingLeft; } set { Set(ref _paddingLeft, value, PaddingLeftPropertyName, PaddingLeftPropertyId); this.ActualPaddingLeft = value; } }
        /// <summary>
        /// The actual padding is reset to the new value even when Set found no change, which undoes
        /// any adjustment a renderer made.
        /// </summary>
        public int PaddingTop { get { return _paddingTop; } set { Set(ref _paddingTop, value, PaddingTopPropertyName, PaddingTopPropertyId); this.ActualPaddingTop = value; } }
        public int PaddingRight { get { return _paddingRight; } set { Set(ref _paddingRight, value, PaddingRightPropertyName, PaddingRightPropertyId); this.ActualPaddingRight = value; } }
        public int PaddingBottom { get { return _paddingBottom; } set { Set(ref _paddingBottom, value, PaddingBottomPropertyName, PaddingBottomPropertyId); this.ActualPaddingBottom = value; } }

        /// <summary>
        /// Plain fields with no change tracking, so a renderer can adjust them without marking the
        /// model dirty.
        /// </summary>
        public int ActualPaddingLeft { get { return _actualPaddingLeft; } set { _actualPaddingLeft = value; } }
        public int ActualPaddingTop { get { return _actualPaddingTop; } set { _actualPaddingTop = value; } }
        public int ActualPaddingRight { get { return _actualPaddingRight; } set { _actualPaddingRight = value; } }
        public int ActualPaddingBottom { get { return _actualPaddingBottom; } set { _actualPaddingBottom = value; } }

        #endregion // Appearance

        #region Named values

        /// <summary>
        /// Stores arbitrary data on the cell; a change marks the name dirty.
        /// </summary>
        public void SetNamedValue(string valueName, object value)
        {
            // The dictionary is created on the first store.
            if (_namedValues == null)
                _namedValues = new FastIterationDictionary<string, object>();

            object oldValue;
            // Storing the value already held does nothing; a name not yet stored is added and
            // marked dirty, even when its value is null.
            if (_namedValues.TryGetValue(valueName, out oldValue) && object.Equals(oldValue, value))
                return;

            _namedValues[valueName] = value;
            // Named values raise only the content flag, never data.
            this.MarkNamedValueDirty(valueName);
        }

        public object GetNamedValue(string valueName)
        {
            object value;
            // Returns null both when the name is absent and when null was stored; HasNamedValue
            // tells the two apart.
            if (_namedValues != null && _namedValues.TryGetValue(valueName, out value))
                return value;
            return null;
        }

        public bool HasNamedValue(string valueName)
        {
            return _namedValues != null && _namedValues.ContainsKey(valueName);
        }

        public void RemoveNamedValue(string valueName)
        {
            // Removing a name that is not stored marks nothing dirty.
            if (_namedValues != null && _namedValues.Remove(valueName))
                this.MarkNamedValueDirty(valueName);
        }

        /// <summary>
        /// Shared by SetNamedValue and RemoveNamedValue; it creates the dirty-name set on first
        /// use.
        /// </summary>
        private void MarkNamedValueDirty(string valueName)
        {
            if (_dirtyNamedValues == null)
                _dirtyNamedValues = new HashSet<string>();
            _dirtyNamedValues.Add(valueName);
            _isContentDirty = true;
        }

        #endregion // Named values

        #region Property access by name

        /// <summary>
        /// Sets a base property by name (used by the animations). Names the base does not own are
        /// left to the derived models.
        /// </summary>
        internal virtual void SetPropertyValue(string propertyName, object value)
        {
            // A name not listed falls through and changes nothing here.
            switch (propertyName)
            {
                case XPropertyName: this.X = Convert.ToDouble(value); break;
                case YPropertyName: this.Y = Convert.ToDouble(value); break;
                case LeftOffsetPropertyName: this.LeftOffset = Convert.ToDouble(value); break;
                case TopOffsetPropertyName: this.TopOffset = Convert.ToDouble(value); break;
                case LeftPercentOffsetPropertyName: this.LeftPercentOffset = Convert.ToDouble(value); break;
                case TopPercentOffsetPropertyName: this.TopPercentOffset = Convert.ToDouble(value); break;
                case SelectedStatusPropertyName: this.SelectedStatus = Convert.ToDouble(value); break;
                case ActivationStatusPropertyName: this.ActivationStatus = Convert.ToDouble(value); break;
                case OpacityPropertyName: this.Opacity = Convert.ToDouble(value); break;
                case ContentOpacityPropertyName: this.ContentOpacity = Convert.ToDouble(value); break;
                case VirtualizationPercentagePropertyName: this.VirtualizationPercentage = Convert.ToDouble(value); break;
                case PinnedRowOpacityPropertyName: this.PinnedRowOpacity = Convert.ToDouble(value); break;
                // Brush casts throw InvalidCastException for a value of another type; null clears
                // the brush.
                case BackgroundPropertyName: this.Background = (Brush)value; break;
                case SelectedBackgroundPropertyName: this.SelectedBackground = (Brush)value; break;
                case StickyRowBackgroundPropertyName: this.StickyRowBackground = (Brush)value; break;
                case PinnedRowBackgroundPropertyName: this.PinnedRowBackground = (Brush)value; break;
                case LastStickyRowBackgroundPropertyName: this.LastStickyRowBackground = (Brush)value; break;
                case SortIndicatorColorPropertyName: this.SortIndicatorColor = (Brush)value; break;
                case BorderPropertyName: this.Border = (Brush)value; break;
                case ActivationBorderPropertyName: this.ActivationBorder = (Brush)value; break;
                case TextColorPropertyName: this.TextColor = (Brush)value; break;
                // Convert.ToInt32 rounds a double to the nearest whole number, halves to even: 2.5
                // gives 2 and 3.5 gives 4.
                case BorderLeftWidthPropertyName: this.BorderLeftWidth = Convert.ToInt32(value); break;
                case BorderTopWidthPropertyName: this.BorderTopWidth = Convert.ToInt32(value); break;
                case BorderRightWidthPropertyName: this.BorderRightWidth = Convert.ToInt32(value); break;
                case BorderBottomWidthPropertyName: this.BorderBottomWidth = Convert.ToInt32(value); break;
                case ActivationBorderLeftWidthPropertyName: this.ActivationBorderLeftWidth = Convert.ToInt32(value); break;
                case ActivationBorderTopWidthPropertyName: this.ActivationBorderTopWidth = Convert.ToInt32(value); break;
                case ActivationBorderRightWidthPropertyName: this.ActivationBorderRightWidth = Convert.ToInt32(value); break;
                case ActivationBorderBottomWidthPropertyName: this.ActivationBorderBottomWidth = Convert.ToInt32(value); break;
                case PaddingLeftPropertyName: this.PaddingLeft = Convert.ToInt32(value); break;
                case PaddingTopPropertyName: this.PaddingTop = Convert.ToInt32(value); break;
                case PaddingRightPropertyName: this.PaddingRight = Convert.ToInt32(value); break;
                case PaddingBottomPropertyName: this.PaddingBottom = Convert.ToInt32(value); break;
                case FontInfoPropertyName: this.FontInfo = (FontInfo)value; break;
                // These are unboxing casts: null throws, and a value of an unrelated type throws
                // InvalidCastException.
                case HorizontalAlignmentPropertyName: this.HorizontalAlignment = (CellContentHorizontalAlignment)value; break;
                case VerticalAlignmentPropertyName: this.VerticalAlignment = (CellContentVerticalAlignment)value; break;
                case LineBreakModePropertyName: this.LineBreakMode = (TextCellLineBreakMode)value; break;
                case SortDirectionPropertyName: this.SortDirection = (ColumnSortDirection)value; break;
                case IndentPropertyName: this.Indent = Convert.ToInt32(value); break;
                case IsCollapsablePropertyName: this.IsCollapsable = (bool)value; break;
                case IsExpandedPropertyName: this.IsExpanded = (bool)value; break;
                case RenderValuePropertyName: this.RenderValue = (string)value; break;
                // Stored as given, with no conversion.
                case OriginalValuePropertyName: this.OriginalValue = value; break;
            }
        }

        /// <summary>
        /// Reads a base property by name; a name the base does not own is looked up as a named
        /// value.
        /// </summary>
        internal virtual object GetPropertyValue(string propertyName)
        {
            // Value-type results come back boxed; Width and Height can be read by name here even
            // though SetPropertyValue has no case for them.
            switch (propertyName)
            {
                case XPropertyName: return this.X;
                case YPropertyName: return this.Y;
                case WidthPropertyName: return this.Width;
                case HeightPropertyName: return this.Height;
                case LeftOffsetPropertyName: return this.LeftOffset;
                case TopOffsetPropertyName: return this.TopOffset;
                case LeftPercentOffsetPropertyName: return this.LeftPercentOffset;
                case TopPercentOffsetPropertyName: return this.TopPercentOffset;
                case SelectedStatusPropertyName: return this.SelectedStatus;
                case ActivationStatusPropertyName: return this.ActivationStatus;
                case OpacityPropertyName: return this.Opacity;
                case ContentOpacityPropertyName: return this.ContentOpacity;
                case VirtualizationPercentagePropertyName: return this.VirtualizationPercentage;
                case PinnedRowOpacityPropertyName: return this.PinnedRowOpacity;
                case BackgroundPropertyName: return this.Background;
                case SelectedBackgroundPropertyName: return this.SelectedBackground;
                case StickyRowBackgroundPropertyName: return this.StickyRowBackground;
                case PinnedRowBackgroundPropertyName: return this.PinnedRowBackground;
                case LastStickyRowBackgroundPropertyName: return this.LastStickyRowBackground;
                case SortIndicatorColorPropertyName: return this.SortIndicatorColor;
                case BorderPropertyName: return this.Border;
                case ActivationBorderPropertyName: return this.ActivationBorder;
                case TextColorPropertyName: return this.TextColor;
                case BorderLeftWidthPropertyName: return this.BorderLeftWidth;
                case BorderTopWidthPropertyName: return this.BorderTopWidth;
                case BorderRightWidthPropertyName: return this.BorderRightWidth;
                case BorderBottomWidthPropertyName: return this.BorderBottomWidth;
                case ActivationBorderLeftWidthPropertyName: return this.ActivationBorderLeftWidth;
                case ActivationBorderTopWidthPropertyName: return this.ActivationBorderTopWidth;
                case ActivationBorderRightWidthPropertyName: return this.ActivationBorderRightWidth;
                case ActivationBorderBottomWidthPropertyName: return this.ActivationBorderBottomWidth;
                case PaddingLeftPropertyName: return this.PaddingLeft;
                case PaddingTopPropertyName: return this.PaddingTop;
                case PaddingRightPropertyName: return this.PaddingRight;
                case PaddingBottomPropertyName: return this.PaddingBottom;
                case FontInfoPropertyName: return this.FontInfo;
                case HorizontalAlignmentPropertyName: return this.HorizontalAlignment;
                case VerticalAlignmentPropertyName: return this.VerticalAlignment;
                case LineBreakModePropertyName: return this.LineBreakMode;
                case SortDirectionPropertyName: return this.SortDirection;
                case IndentPropertyName: return this.Indent;
                case IsCollapsablePropertyName: return this.IsCollapsable;
                case IsExpandedPropertyName: return this.IsExpanded;
                case RenderValuePropertyName: return this.RenderValue;
                case OriginalValuePropertyName: return this.OriginalValue;
            }
            // Any other name is read as a named value, and null is returned if it is absent.
            return this.GetNamedValue(propertyName);
        }

        #endregion // Property access by name

        #region Export

        /// <summary>
        /// Fills the base part of an export record; derived models pass in their own record type.
        /// </summary>
        protected internal virtual ExportData.CellModelExport CreateModelExport(ExportData.CellModelExport export)
        {
            // Called with null, the base creates a plain record, so a direct call fills only base
            // fields.
            if (export == null)
                export = new ExportData.CellModelExport();

            export.X = this.X;
            export.Y = this.Y;
            export.SnappedX = this.SnappedX;
            export.SnappedY = this.SnappedY;
            export.Width = this.Width;
            export.Height = this.Height;
            export.SelectedStatus = this.SelectedStatus;
            export.ActivationStatus = this.ActivationStatus;
            // The export takes drawn values, ActualOpacity here and ActualBackground below, rather
            // than the raw Opacity and Background.
            export.Opacity = this.ActualOpacity;
            export.VirtualizationPercentage = this.VirtualizationPercentage;
            // A missing background is exported as an empty BrushAppearanceData, whereas TextColor
            // below is stored exactly as FromBrush returns it.
            export.BackgroundBrushData = BrushAppearanceData.FromBrush(this.ActualBackground) ?? new BrushAppearanceData();
            export.TextColor = BrushAppearanceData.FromBrush(this.TextColor);
            // Enums pass to the export types by numeric value, so each pair must keep matching
            // numbering.
            export.HorizontalAlignment = (ExportData.CellContentHorizontalAlignment)this.HorizontalAlignment;
            export.VerticalAlignment = (ExportData.CellContentVerticalAlignment)this.VerticalAlignment;
            // Line-break mode is exported as the text of its enum name.
            export.LineBreakMode = this.LineBreakMode.ToString();
            export.RenderValue = this.RenderValue;
            export.SortDirection = (ExportData.ColumnSortDirection)this.SortDirection;
            export.Indent = this.Indent;
            export.IsCollapsable = this.IsCollapsable;
            if (this.FontInfo != null)
            {
                export.FontFamily = this.FontInfo.FontFamily;
                export.FontSize = this.FontInfo.FontSize;
                export.FontStyle = this.FontInfo.FontStyle;
                export.FontWeight = this.FontInfo.FontWeight;
                export.FontStretch = this.FontInfo.FontStretch;
            }
            else
            {
                // NaN marks that no font was set; the other font fields are left unwritten.
                export.FontSize = double.NaN;
            }
            return export;
        }

        #endregion // Export
    }
}
