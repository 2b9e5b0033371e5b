/*
 * Base class for header cell definitions that resolves the header's effective background, text
 * color, font, sort indicator color and sort indicator style. Each Update method applies the same
 * precedence: a value set on this definition wins, then the attached grid's matching Header
 * property, then a GridStyleRepository default (SortIndicatorStyle.Default for the style).
 * OnGridChanged moves the PropertyChanged subscription to the new grid and re-runs every Update
 * method. Grid_PropertyChanged re-runs just the one whose grid property changed. OnAttaching
 * copies padding and the resolved sort indicator color onto each cell model, and
 * OnDataBindOverride copies the column's named header values onto header cells.
 */
using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    internal abstract class Header : DefinitionBase
    {
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="Header"/> class.
        /// </summary> 
        public Header()
        {
            // The sort indicator color is resolved here so it is non-null before any grid is
            // attached. ActualSortIndicatorStyle keeps its Unset initial value until
            // UpdateSortIndicatorStyle runs.
            this.ActualSortIndicatorColor = this.GetDefaultSortIndicatorColor();
        }
        #endregion

        #region Protected Methods

        protected override Brush GetDefaultTextColor()
        {
            return GridStyleRepository.HeaderTextColor;
        }

        protected override Brush GetDefaultBackgroundColor()
        {
            return GridStyleRepository.HeaderBackgroundColor;
        }

        protected Brush GetDefaultSortIndicatorColor()
        {
            return GridStyleRepository.SortIndicatorColor;
        }

        protected override FontInfo GetDefaultFontInfo()
        {
            return GridStyleRepository.HeaderTextCellFontInfo;
        }

        /// <summary>
        /// All five values are re-resolved because each one falls back to a grid-level property.
        /// With a null new grid, the fallbacks become the repository defaults and
        /// SortIndicatorStyle.Default.
        /// </summary>
        protected override void OnGridChanged(Grid oldValue, Grid newValue)
        {
            var oldGrid = oldValue;
            var newGrid = newValue;

            if (oldGrid != null)
            {
                oldGrid.PropertyChanged -= this.Grid_PropertyChanged;
            }

            if (newGrid != null)
            {
                newGrid.PropertyChanged += this.Grid_PropertyChanged;
            }

            this.UpdateBackgroundColor();
            this.UpdateTextColor();
            this.UpdateTextStyle();

            this.UpdateSortIndicatorColor();
            this.UpdateSortIndicatorStyle();
        }

        /// <summary>
        /// Example: with Background null and the grid's HeaderBackground set, that grid brush is
        /// used. If the grid later clears HeaderBackground and raises the change, the result drops
        /// back to GridStyleRepository.HeaderBackgroundColor.
        /// </summary>
        protected override void UpdateBackgroundColor()
        {
            if(this.Background == null)
            {
                if(this.Grid != null && this.Grid.HeaderBackground != null)
                {
                    this.ActualBackground = this.Grid.HeaderBackground;
                }
                else
                {
                    this.ActualBackground = this.GetDefaultBackgroundColor();
                }
            }
            else
            {
                this.ActualBackground = this.Background;
            }
        }

        /// <summary>
        /// Same precedence as the background: an explicit TextColor, then the grid's
        /// HeaderTextColor, then GridStyleRepository.HeaderTextColor.
        /// </summary>
        protected override void UpdateTextColor()
        {
            if (this.TextColor == null)
            {
                if (this.Grid != null && this.Grid.HeaderTextColor != null)
                {
                    this.ActualTextColor = this.Grid.HeaderTextColor;
                }
                else
                {
                    this.ActualTextColor = this.GetDefaultTextColor();
                }
            }
            else
            {
                this.ActualTextColor = this.TextColor;
            }
        }

        /// <summary>
        /// A null FontInfo means no font was set on this header; the grid's HeaderTextStyle then
        /// supplies the font, otherwise the repository header font is used.
        /// </summary>
        protected override void UpdateTextStyle()
        {
            if (this.FontInfo == null)
            {
                if (this.Grid != null && this.Grid.HeaderTextStyle != null)
                {
                    this.ActualFontInfo = this.Grid.HeaderTextStyle;
                }
                else
                {
                    this.ActualFontInfo = this.GetDefaultFontInfo();
                }
            }
            else
            {
                this.ActualFontInfo = this.FontInfo;
            }
        }

        /// <summary>
        /// A null grid and a null HeaderSortIndicatorColor both end at
        /// GridStyleRepository.SortIndicatorColor, the same value the constructor assigns.
        /// </summary>
        protected void UpdateSortIndicatorColor()
        {
            if (this.SortIndicatorColor == null)
            {
                if (this.Grid != null && this.Grid.HeaderSortIndicatorColor != null)
                {
                    this.ActualSortIndicatorColor = this.Grid.HeaderSortIndicatorColor;
                }
                else
                {
                    this.ActualSortIndicatorColor = this.GetDefaultSortIndicatorColor();
                }
            }
            else
            {
                this.ActualSortIndicatorColor = this.SortIndicatorColor;
            }
        }

        /// <summary>
        /// Unset marks "no choice on this header". Because the style is a non-nullable enum, the
        /// grid's HeaderSortIndicatorStyle is taken as it stands, with no further default check.
        /// </summary>
        protected void UpdateSortIndicatorStyle()
        {
            if (this.SortIndicatorStyle == SortIndicatorStyle.Unset)
            {
                if (this.Grid != null)
                {
                    this.ActualSortIndicatorStyle = this.Grid.HeaderSortIndicatorStyle;
                }
                else
                {
                    this.ActualSortIndicatorStyle = SortIndicatorStyle.Default;
                }
            }
            else
            {
                this.ActualSortIndicatorStyle = this.SortIndicatorStyle;
            }
        }

        /// <summary>
        /// The names compared are the grid's property names as string literals; renaming one of
        /// those grid properties without updating the literal here stops that refresh.
        /// </summary>
        private void Grid_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "HeaderBackground")
            {
                this.UpdateBackgroundColor();
            }
            else if (e.PropertyName == "HeaderTextColor")
            {
                this.UpdateTextColor();
            }
            else if (e.PropertyName == "HeaderTextStyle")
            {
                this.UpdateTextStyle();
            }
            else if (e.PropertyName == "HeaderSortIndicatorColor")
            {
                this.UpdateSortIndicatorColor();
            }
            else if (e.PropertyName == "HeaderSortIndicatorStyle")
            {
                this.UpdateSortIndicatorStyle();
            }
        }
        #endregion

        #region Public Properties
        
        internal const string SortIndicatorColorPropertyName = "SortIndicatorColor";

        /// <summary>
        /// The backing storage is a private auto-property rather than a field; the public setter
        /// below wraps it with change notification.
        /// </summary>
        private Brush _sortIndicatorColor
        {
            get;
            set;
        }

        /// <summary>
        /// This holds the user's choice. The color drawn is ActualSortIndicatorColor, which
        /// UpdateSortIndicatorColor derives from this value with the grid and default fallbacks.
        /// </summary>
        public Brush SortIndicatorColor
        {
            get
            {
                return this._sortIndicatorColor;
            }
            set
            {
                Brush oldValue = this._sortIndicatorColor;
                this._sortIndicatorColor = value;

                if (this._sortIndicatorColor != oldValue)
                {
                    this.OnPropertyChanged(Header.SortIndicatorColorPropertyName, CellPropertyAnimationType.IgnoredValue, oldValue, this._sortIndicatorColor);
                }

            }
        }

        internal const string ActualSortIndicatorColorPropertyName = "ActualSortIndicatorColor";

        private Brush _actualSortIndicatorColor
        {
            get;
            set;
        }

        /// <summary>
        /// Assigned only internally, by the constructor and UpdateSortIndicatorColor. Its
        /// notification uses the BrushValue animation type, unlike the IgnoredValue used for the
        /// user-facing SortIndicatorColor.
        /// </summary>
        public Brush ActualSortIndicatorColor
        {
            get
            {
                return this._actualSortIndicatorColor;
            }
            internal set
            {
                Brush oldValue = this._actualSortIndicatorColor;
                this._actualSortIndicatorColor = value;

                if (this._actualSortIndicatorColor != oldValue)
                {
                    this.OnPropertyChanged(Header.ActualSortIndicatorColorPropertyName, CellPropertyAnimationType.BrushValue, oldValue, this._actualSortIndicatorColor);
                }
            }
        }

        internal const string SortIndicatorStylePropertyName = "SortIndicatorStyle";
        private SortIndicatorStyle _sortIndicatorStyle = SortIndicatorStyle.Unset;

        /// <summary>
        /// The initial Unset value leaves the grid's HeaderSortIndicatorStyle in charge once a grid
        /// is attached.
        /// </summary>
        public SortIndicatorStyle SortIndicatorStyle
        {
            get 
            { 
                return this._sortIndicatorStyle;
            }
            set 
            {
                SortIndicatorStyle oldValue = this._sortIndicatorStyle;
                this._sortIndicatorStyle = value;

                if (this._sortIndicatorStyle != oldValue)
                {
                    this.OnPropertyChanged(Header.SortIndicatorStylePropertyName, CellPropertyAnimationType.None, oldValue, this._sortIndicatorStyle);
                }
            }
        }

        internal const string ActualSortIndicatorStylePropertyName = "ActualSortIndicatorStyle";
        private SortIndicatorStyle _actualSortIndicatorStyle = SortIndicatorStyle.Unset;

        public SortIndicatorStyle ActualSortIndicatorStyle
        {
            get
            {
                return this._actualSortIndicatorStyle;
            }
            internal set
            {
                SortIndicatorStyle oldValue = this._actualSortIndicatorStyle;
                this._actualSortIndicatorStyle = value;

                if (this._actualSortIndicatorStyle != oldValue)
                {
                    this.OnPropertyChanged(Header.ActualSortIndicatorStylePropertyName, CellPropertyAnimationType.None, oldValue, this._actualSortIndicatorStyle);
                }
            }
        }

        internal const string PaddingLeftPropertyName = "PaddingLeft";
        /// <summary>
        /// Default paddings are 10 horizontally and 5 vertically. Each is passed through
        /// DeviceUtils.ToPixelUnits and truncated to int, while the widget default attributes
        /// record the unconverted numbers.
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
            // A change is raised only when the value differs; the value reaches cell models
            // through OnAttaching.
            set
            {
                int oldValue = this._paddingLeft;
                this._paddingLeft = value;
                if (this._paddingLeft != oldValue)
                {
                    this.OnPropertyChanged(Header.PaddingLeftPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingLeft);
                }
            }
        }




        internal const string PaddingTopPropertyName = "PaddingTop";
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
                    this.OnPropertyChanged(Header.PaddingTopPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingTop);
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
                    this.OnPropertyChanged(Header.PaddingRightPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingRiht);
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
                    this.OnPropertyChanged(Header.PaddingBottomPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._paddingBottom);
                }
            }
        }
        #endregion

        #region Override

        /// <summary>
        /// Do not forget to call base in children!
        /// </summary>
        protected override bool ReplayUserProperty(string propertyName)
        {
            // Base handling comes first; if the base replays the property, nothing more is done
            // here.
            if (base.ReplayUserProperty(propertyName) == true)
            {
                return true;
            }
            // Names starting with "Actual" are derived values, so they are never replayed as user
            // properties; returning false reports the name as not handled.
            if (propertyName.StartsWith("Actual") == true)
            {
                return false;
            }
            // Each padding case re-raises a change with the current value as both old and new, so
            // listeners re-apply the value without it moving.
            switch (propertyName)
            {
                case Header.PaddingBottomPropertyName:
                    this.OnPropertyChanged(Header.PaddingBottomPropertyName, CellPropertyAnimationType.DoubleValue, this.PaddingBottom, this.PaddingBottom);
                    return true;
                case Header.PaddingLeftPropertyName:
                    this.OnPropertyChanged(Header.PaddingLeftPropertyName, CellPropertyAnimationType.DoubleValue, this.PaddingLeft, this.PaddingLeft);
                    return true;
                case Header.PaddingRightPropertyName:
                    this.OnPropertyChanged(Header.PaddingRightPropertyName, CellPropertyAnimationType.DoubleValue, this.PaddingRight, this.PaddingRight);
                    return true;
                case Header.PaddingTopPropertyName:
                    this.OnPropertyChanged(Header.PaddingTopPropertyName, CellPropertyAnimationType.DoubleValue, this.PaddingTop, this.PaddingTop);
                    return true;
                // SortIndicatorColor is replayed through its resolved Actual property, so the
                // replay carries the color actually in effect, including a grid or default
                // fallback.
                case Header.SortIndicatorColorPropertyName:
                    this.OnPropertyChanged(Header.ActualSortIndicatorColorPropertyName, CellPropertyAnimationType.BrushValue, this.ActualSortIndicatorColor, this.ActualSortIndicatorColor);
                    return true;
                // Any other name is reported as not handled, leaving it to the caller or a
                // subclass.
                default:
                    return false;
            }
        }

        /// <summary>
        /// The base attach runs first; then this header's four paddings and its resolved sort
        /// indicator color are pushed onto the cell model.
        /// </summary>
        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
            cellModel.PaddingLeft = this.PaddingLeft;
            cellModel.PaddingTop = this.PaddingTop;
            cellModel.PaddingRight = this.PaddingRight;
            cellModel.PaddingBottom = this.PaddingBottom;
            cellModel.SortIndicatorColor = this.ActualSortIndicatorColor;
        }

        internal override void OnDataBindOverride(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);
            //bind named values
            Column column;
            // The containing column is looked up from the cell's path. Named values are copied
            // only for header cells whose column actually has some.
            column = grid.GetContainingColumn(cellModel.Path);
            if (column != null && cellModel.Path.IsHeaderCell &&
                column.HasNamedHeaderValues())
            {
                // Named values live in parallel lists read by the same index: KeyList[i] pairs
                // with ValueList[i], and RemovedList[i] marks a deleted entry that stays in place
                // and is skipped. Example: keys [a, b, c] with RemovedList [false, true, false]
                // set only a and c on the cell model.
                var nameValuePairs = column.InternalNamedHeaderValues;
                var keyList = nameValuePairs.KeyList;
                var removedList = nameValuePairs.RemovedList;
                var valueList = nameValuePairs.ValueList;
                int listCount = keyList.Count;
                for (int i = 0; i < listCount; ++i)
                {
                    if (removedList[i])
                        continue;

                    cellModel.SetNamedValue(keyList[i], valueList[i]);
                }
            }
        }
        #endregion
    }
}
