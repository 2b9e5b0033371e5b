/*
 * Holds a grid cell's DateTime value together with how it is to be shown, and turns dates into
 * text. Each of the four properties stores its new value and compares it with the old one. Only on
 * a change does it call OnPropertyChanged with its name, its registered numeric id and both
 * values. SetPropertyValue and GetPropertyValue route name-keyed access to those typed properties,
 * and CreateModelExport copies the value, format and offset flag into an export object. Format
 * prefers FormatStringOverride; without one it relies on Formatter, which must be assigned before
 * such a call.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Cell model class for representing a DateTime column cell.
	/// </summary>
    [XamWidget("DateTimeCellInfo")]
    [TSWidget("DateTimeCellInfo")]
    [WpfWidget("DateTimeCellInfo")]

	class DateTimeCellModel : CellModel
	{
		#region Properties

        
		#region DateTimeValue

		/// <summary>
		/// Identifies the <see cref="DateTimeValue"/> property.
		/// </summary>
		public const string DateTimeValuePropertyName = "DateTimeValue";
		/// <summary>
		/// The id is looked up once for the type from the property name and is passed with that
		/// name to every change notification for DateTimeValue.
		/// </summary>
		internal static readonly int DateTimeValuePropertyId = CellModel.GetCellModelPropertyId(DateTimeValuePropertyName);

		/// <summary>
		/// Create a DateTimeCellModel object assigned to <see cref="DateTime.MinValue"/> as the value.
		/// </summary>
		public DateTimeCellModel()
		{
			// A DateTime field already starts at DateTime.MinValue, so this assignment finds no
			// change and raises no notification; the property is therefore flagged explicitly
			// through MarkDirty.
			this.DateTimeValue = DateTime.MinValue;
            this.MarkDirty(DateTimeValuePropertyId);
		}

		private DateTime _dateTimeValue;
		/// <summary>
		/// Specifies the date time value referenced by this model.
		/// </summary>
		/// <seealso cref="DateTimeValuePropertyName"/>
		public DateTime DateTimeValue
		{
			get 
			{ 
				return this._dateTimeValue; 
			}
			// The old value is captured before the store so the notification can carry both.
			// DateTime equality compares ticks only, so a value differing only in Kind counts as
			// unchanged and raises nothing.
			set 
			{
				var oldValue = this._dateTimeValue;
				this._dateTimeValue = value;
                if (this._dateTimeValue != oldValue)
                {
                    this.OnPropertyChanged(DateTimeValuePropertyName, DateTimeValuePropertyId, oldValue, this._dateTimeValue);
                }
			}
		}

		#endregion // DateTimeValue

		#region FormatStringOverride

		/// <summary>
		/// Identifies the <see cref="FormatStringOverride"/> property.
		/// </summary>
		public const string FormatStringOverridePropertyName = "FormatStringOverride";
		internal static readonly int FormatStringOverridePropertyId = CellModel.GetCellModelPropertyId(FormatStringOverridePropertyName);

		private string _formatStringOverride;
		/// <summary>
		/// Specifies the format string to use when formatting.
		/// </summary>
		/// <seealso cref="FormatStringOverridePropertyName"/>
		public string FormatStringOverride
		{
			get 
			{ 
				return this._formatStringOverride; 
			}
			set 
			{
				string oldValue = this._formatStringOverride;
				this._formatStringOverride = value;

                // String comparison here is by value, so assigning an equal string built elsewhere
                // raises nothing, while null and any non-null string count as different.
                if (this._formatStringOverride != oldValue)
                {
                    this.OnPropertyChanged(FormatStringOverridePropertyName, FormatStringOverridePropertyId, oldValue, this._formatStringOverride);
                }
			}
		}

		#endregion // FormatStringOverride

		#region DateTimeFormat

		/// <summary>
		/// Identifies the <see cref="DateTimeFormat"/> property.
		/// </summary>
		public const string DateTimeFormatPropertyName = "DateTimeFormat";
		internal static readonly int DateTimeFormatPropertyId = CellModel.GetCellModelPropertyId(DateTimeFormatPropertyName);

		private DateTimeFormats _dateTimeFormat;
		/// <summary>
		/// Specifies the display format for the date time value referenced by this model.
		/// </summary>
		/// <seealso cref="DateTimeFormatPropertyName"/>
		public DateTimeFormats DateTimeFormat
		{
			get 
			{ 
				return this._dateTimeFormat; 
			}
			set 
			{
				var oldValue = this._dateTimeFormat;
				this._dateTimeFormat = value;
                if (this._dateTimeFormat != oldValue)
                {
                    this.OnPropertyChanged(DateTimeFormatPropertyName, DateTimeFormatPropertyId, oldValue, this._dateTimeFormat);
                }
			}
		}

		#endregion // DateTimeFormat

        #region Internal Methods

        /// <summary>
        /// A non-null FormatStringOverride wins and goes straight to DateTime.ToString with the
        /// current culture, bypassing the formatter; for example an override of "HH" turns a value
        /// at 14:05 into "14". Without an override, EnsureFormat receives this model before
        /// FormatDate runs, so that call always comes first.
        /// </summary>
        [SuppressWidgetMember]
        public string Format(DateTime date)
        {
            if (this._formatStringOverride != null)
                return date.ToString(this._formatStringOverride);

            this._formatter.EnsureFormat(this);

            return this._formatter.FormatDate(date);
        }

		#endregion // Internal Methods

		#region Formatter

		/// <summary>
		/// Identifies the <see cref="Formatter"/> property.
		/// </summary>
		[SuppressWidgetMember]
        public const string FormatterPropertyName = "Formatter";
		internal static readonly int FormatterPropertyId = CellModel.GetCellModelPropertyId(FormatterPropertyName);

		/// <summary>
		/// Shared between the Formatter property and Format, and read only when no override is set.
		/// </summary>
		private DateTimeColumnValueFormatter _formatter;
		/// <seealso cref="FormatterPropertyName"/>
		[SuppressWidgetMember]
		public DateTimeColumnValueFormatter Formatter
		{
			get 
			{ 
				return this._formatter; 
			}
			set 
			{
				DateTimeColumnValueFormatter oldValue = this._formatter;
				this._formatter = value;

                if (this._formatter != oldValue)
                {
                    this.OnPropertyChanged(FormatterPropertyName, FormatterPropertyId, oldValue, this._formatter);
                }
			}
		}

		#endregion // Formatter

		#region IsOffsetValue

		/// <summary>
		/// Identifies the <see cref="IsOffsetValue"/> property.
		/// </summary>
		public const string IsOffsetValuePropertyName = "IsOffsetValue";
		internal static readonly int IsOffsetValuePropertyId = CellModel.GetCellModelPropertyId(IsOffsetValuePropertyName);

		/// <summary>
		/// Stored, compared, notified and exported here; Format itself does not read it directly.
		/// </summary>
		private bool _isOffsetValue;
		/// <seealso cref="IsOffsetValuePropertyName"/>
		public bool IsOffsetValue
		{
			get 
			{ 
				return this._isOffsetValue; 
			}
			set 
			{
				var oldValue = this._isOffsetValue;
				this._isOffsetValue = value;

                if (this._isOffsetValue != oldValue)
                {
                    this.OnPropertyChanged(IsOffsetValuePropertyName, IsOffsetValuePropertyId, oldValue, this._isOffsetValue);
                }
			}
		}

		#endregion // IsOffsetValue

		#endregion // Properties

		#region Overrides

        /// <summary>
        /// Every name goes to the base first, then a matching name is cast and assigned through the
        /// typed setter, so a change notification follows only if the value differs. The value must
        /// box the exact type: a null for DateTimeFormat, DateTimeValue or IsOffsetValue fails on
        /// unboxing, while FormatStringOverride accepts null. Names not listed here, Formatter
        /// included, are left to the base alone.
        /// </summary>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);
            if (propertyName == DateTimeCellModel.DateTimeFormatPropertyName)
            {
                this.DateTimeFormat = (DateTimeFormats)value;
            }
            if (propertyName == DateTimeCellModel.DateTimeValuePropertyName)
            {
                this.DateTimeValue = (System.DateTime)value;
            }
            if (propertyName == DateTimeCellModel.IsOffsetValuePropertyName)
            {
                this.IsOffsetValue = (bool)value;
            }
            if (propertyName == DateTimeCellModel.FormatStringOverridePropertyName)
            {
                this.FormatStringOverride = (System.String)value;
            }
        }

        /// <summary>
        /// Checks the four own names in turn and returns the boxed value; any other name, Formatter
        /// included, is answered by the base.
        /// </summary>
        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == DateTimeCellModel.DateTimeFormatPropertyName)
            {
                return this.DateTimeFormat;
            }
            if (propertyName == DateTimeCellModel.DateTimeValuePropertyName)
            {
                return this.DateTimeValue;
            }
            if (propertyName == DateTimeCellModel.IsOffsetValuePropertyName)
            {
                return this.IsOffsetValue;
            }
            if (propertyName == DateTimeCellModel.FormatStringOverridePropertyName)
            {
                return this.FormatStringOverride;
            }
            return base.GetPropertyValue(propertyName);
        }
		/// <summary>
		/// Creates a model export of the cell model.
		/// </summary>
		/// <param name="export">A <see cref="Infragistics.Controls.Grid.ExportData.CellModelExport"/> to use as a base.</param>
		/// <returns>A object representing an a cell model of the export.</returns>
		protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
		{
			// A null export means this is the most derived call, so the DateTime-specific export
			// is created here and handed to the base to fill the shared fields.
			if (export == null)
				export = new Infragistics.Controls.Grid.ExportData.DateTimeCellModelExport();

			export = base.CreateModelExport(export);

			// The cast requires any export passed in by a caller to be a DateTimeCellModelExport;
			// another type throws InvalidCastException here.
			var dt = (Infragistics.Controls.Grid.ExportData.DateTimeCellModelExport)export;
			dt.DateTimeValue = this.DateTimeValue;
			// The enum travels as its underlying integer, so the export carries the numeric value
			// rather than the member name.
			dt.DateTimeFormat = (int)this.DateTimeFormat;
			dt.IsOffsetValue = this.IsOffsetValue;

			return dt;
		}

		#endregion // Overrides
	}
}
