/*
 * Formats date cells: when a cell is attached the column copies its DateTimeFormat and
 * FormatString onto the DateTimeCellModel, and on data binding it stores the bound value as a
 * DateTime and hands the cell a formatter shared by all cells of the column.
 * DateTimeColumnValueFormatter caches a clone of the current culture's DateTimeFormatInfo and
 * takes its format enum from the most recently bound cell. Changing DateTimeFormat marks that
 * cache stale, so the next EnsureFormat clones the culture again. FormatDate maps the enum to a
 * culture pattern and renders DateTime.MinValue as an empty string.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Represents a column that displays date and time values.
    /// </summary>
    internal class DateTimeColumn : Column
    {
        #region Constants

        internal const string DateTimeFormatPropertyName = "DateTimeFormat";
        internal const string FormatStringPropertyName = "FormatString";

        #endregion Constants

        #region Member Variables

        private DateTimeFormats _dateTimeFormat;
        private string _formatString;

        #endregion // Member Variables

        #region Constructor

        public DateTimeColumn()
        {

        }

        #endregion // Constructor

        #region Properties

        #region DateTimeFormat

        /// <summary>
        /// Gets or sets a pre-defined format style to be used when formatting dates in the column.
        /// </summary>
        [WidgetDefaultString("dateShort")]
        public DateTimeFormats DateTimeFormat
        {
            get
            {
                return this._dateTimeFormat;
            }
            set
            {
                DateTimeFormats oldValue = this._dateTimeFormat;
                this._dateTimeFormat = value;

                // Notification is raised only on a real change, carrying old and new values with
                // the EnumValue animation type; PropertyUpdatedOverride reacts to it by
                // invalidating the formatter.
                if (this._dateTimeFormat != oldValue)
                    this.OnPropertyChanged(DateTimeFormatPropertyName, CellPropertyAnimationType.EnumValue, oldValue, this._dateTimeFormat);
            }
        }
        #endregion // DateTimeFormat

        #region FormatString
        /// <summary>
        /// Gets or sets a format string to be used when formatting dates in the column.
        /// </summary>
        [TSSuppressWidgetMember]
        [JSSuppressWidgetMember]
        public string FormatString
        {
            get
            {
                return this._formatString;
            }
            set
            {
                string oldValue = this._formatString;
                this._formatString = value;

                // String inequality compares content, so assigning an equal string raises nothing,
                // while going from null to any string raises a change.
                if (this._formatString != oldValue)
                    this.OnPropertyChanged(FormatStringPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._formatString);
            }
        }
        #endregion //FormatString
        #endregion // Properties

        #region Overrides

        #region PropertyUpdatedOverride
        /// <summary>
        /// Only DateTimeFormat invalidates the shared formatter; a FormatString change goes through
        /// the base handling alone and leaves the cached culture snapshot in place.
        /// </summary>
        protected override void PropertyUpdatedOverride(string propertyName, CellPropertyAnimationType propertyAnimationType, object oldValue, object newValue)
        {
            base.PropertyUpdatedOverride(propertyName, propertyAnimationType, oldValue, newValue);
            if (propertyName == DateTimeFormatPropertyName)
            {
                _formatter.InvalidateFormat();
            }
        }
        #endregion // PropertyUpdatedOverride

        #region CreateModelOverride
        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new DateTimeCellModel();
        }
        #endregion // CreateModelOverride

        #region GetStyleKeyOverride
        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "datetime";
        }
        #endregion // GetStyleKeyOverride

        #region OnDataBindOverride
        internal override void OnDataBindOverride(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);

            // The cast relies on the model having come from CreateModelOverride; any other model
            // type throws InvalidCastException here.
            DateTimeCellModel dtModel = (DateTimeCellModel)cellModel;
            dtModel.DateTimeValue = this.ExtractDateTime(resolvedValue);
            // Every cell of the column shares this formatter, so EnsureFormat overwrites its
            // current format with this cell's DateTimeFormat (copied in OnAttaching) and re-clones
            // the culture info on first use or after invalidation.
            dtModel.Formatter = _formatter;

            _formatter.EnsureFormat(dtModel);
        }
        #endregion // OnDataBindOverride
        #endregion // Overrides

        #region Methods

        #region OnAttaching
        /// <summary>
        /// These snapshots of the column settings are what EnsureFormat later reads from the model
        /// during binding.
        /// </summary>
        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);

            DateTimeCellModel dtModel = (DateTimeCellModel)cellModel;
            dtModel.DateTimeFormat = this.DateTimeFormat;
            dtModel.FormatStringOverride = this.FormatString;
        }
        #endregion // OnAttaching

        #region ExtractDateTime
        /// <summary>
        /// Anything other than a DateTime, including null and strings, maps to DateTime.MinValue,
        /// which FormatDate shows as an empty string; a date held as text therefore displays blank.
        /// </summary>
        private DateTime ExtractDateTime(object value)
        {
            if (value == null)
                return DateTime.MinValue;

            if (value is DateTime)
                return (DateTime)value;

            return DateTime.MinValue;
        }
        #endregion // ExtractDateTime

        #endregion // Methods
        #region Member Variables
        /// <summary>
        /// One formatter per column instance, created with the column and shared by every cell it
        /// binds.
        /// </summary>
        private DateTimeColumnValueFormatter _formatter = new DateTimeColumnValueFormatter();
        #endregion // Member Variables
    }

    [DontHide]
    internal class DateTimeColumnValueFormatter
    {
        #region Member Variables
        /// <summary>
        /// A cloned snapshot, so pattern lookups stay fixed until InvalidateFormat forces a fresh
        /// clone.
        /// </summary>
        private System.Globalization.DateTimeFormatInfo _dtfi;
        private DateTimeFormats _format;
        private bool _invalidate = false;
        #endregion // Member Variables
        #region Methods
        internal void InvalidateFormat()
        {
            _invalidate = true;
        }
        /// <summary>
        /// The format is taken from the model on every call, but the culture is cloned only when
        /// nothing is cached yet or the cache was marked stale.
        /// </summary>
        internal void EnsureFormat(DateTimeCellModel model)
        {
            _format = model.DateTimeFormat;
            if (_dtfi == null || _invalidate)
            {
                _dtfi = (System.Globalization.DateTimeFormatInfo)System.Globalization.DateTimeFormatInfo.CurrentInfo.Clone();
            }
            // Cleared after every call, so only the first bind after an invalidation pays for a
            // new clone.
            _invalidate = false;
        }
        public string FormatDate(DateTime date)
        {
            // MinValue is the value ExtractDateTime uses for missing or non-DateTime data.
            if (date == DateTime.MinValue)
                return "";

            switch (_format)
            {
                case DateTimeFormats.DateTimeShort:
                    // The "g" pattern gives the culture's short date and short time form.
                    return date.ToString("g", _dtfi);
                case DateTimeFormats.DateTimeLong:
                    // These patterns are passed as plain format strings without _dtfi, so names
                    // and separators come from the thread's current culture at call time rather
                    // than from the snapshot.
                    return date.ToString(_dtfi.FullDateTimePattern);
                case DateTimeFormats.DateLong:
                    return date.ToString(_dtfi.LongDatePattern);
                case DateTimeFormats.DateShort:
                    return date.ToString(_dtfi.ShortDatePattern);
                case DateTimeFormats.TimeLong:
                    return date.ToString(_dtfi.LongTimePattern);
                case DateTimeFormats.TimeShort:
                    return date.ToString(_dtfi.ShortTimePattern);
                default:
                    // Enum values not listed above fall back to the general ToString form of the
                    // current culture.
                    return date.ToString();
            }
        }
        #endregion // Methods

    }
}
