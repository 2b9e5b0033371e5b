/*
 * Column type for numeric cells, built as NumericCellModel cells under the "numeric" style key,
 * that right-aligns content when alignment is Auto. It holds the formatting settings: prefixes,
 * suffixes, digit counts, grouping and a format string override. OnAttaching copies those settings
 * onto each cell model. OnDataBindOverride stores the bound value, keeping decimal values as
 * decimal and converting everything else to double through ExtractDouble. The model fields it
 * fills are the ones NumericCellFormatter reads to build the cell text.
 */
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class NumericColumn : Column
    {
        /// <summary>
        /// Resolved here so ActualHorizontalAlignment is Right before any binding when no alignment
        /// is given.
        /// </summary>
        public NumericColumn()
        {
            this.ActualHorizontalAlignment = this.DetermineHorizontalAlignment();
            
        }
        #region Implementation Methods

        /// <summary>
        /// An explicit horizontal alignment wins; Auto resolves to Right.
        /// </summary>
        protected override CellContentHorizontalAlignment DetermineHorizontalAlignment()
        {
            if (this.HorizontalAlignment != CellContentHorizontalAlignment.Auto)
            {
                return this.HorizontalAlignment;
            }
            else
            {
                return CellContentHorizontalAlignment.Right;
            }

        }
        #endregion
        #region Public Properties

        internal const string NegativePrefixPropertyName = "NegativePrefix";
        /// <summary>
        /// The prefix and suffix fields start null, except PositiveSuffix, which starts as an empty
        /// string. NumericCellFormatter treats null and empty alike, so either means no affix.
        /// </summary>
        private string _negativePrefix;
        public string NegativePrefix
        {
            get
            {
                return this._negativePrefix;
            }
            set
            {
                string oldValue = this._negativePrefix;
                this._negativePrefix = value;
                if (this._negativePrefix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.NegativePrefixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._negativePrefix);
                }
            }
        }

        internal const string PositivePrefixPropertyName = "PositivePrefix";
        private string _positivePrefix;
        public string PositivePrefix
        {
            get
            {
                return this._positivePrefix;
            }
            set
            {
                string oldValue = this._positivePrefix;
                this._positivePrefix = value;
                if (this._positivePrefix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.PositivePrefixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._positivePrefix);
                }
            }
        }

        internal const string NegativeSuffixPropertyName = "NegativeSuffix";
        private string _negativeSuffix;
        public string NegativeSuffix
        {
            get
            {
                return this._negativeSuffix;
            }
            set
            {
                string oldValue = this._negativeSuffix;
                this._negativeSuffix = value;
                if (this._negativeSuffix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.NegativeSuffixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._negativeSuffix);
                }
            }
        }
        private string _positiveSuffix = "";

        internal const string PositiveSuffixPropertyName = "PositiveSuffix";
        public string PositiveSuffix
        {
            get
            {
                return this._positiveSuffix;
            }
            set
            {
                string oldValue = this._positiveSuffix;
                this._positiveSuffix = value;
                if (this._positiveSuffix != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.PositiveSuffixPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._positiveSuffix);
                }
            }
        }

        internal const string MaxFractionDigitsPropertyName = "MaxFractionDigits";
        /// <summary>
        /// None of the digit settings are range-checked here; NumericCellFormatter clamps them. It
        /// treats a negative max as 10, a negative min as 0, and a min above max by raising max to
        /// min.
        /// </summary>
        private int _maxFractionDigits = 10;
        [WidgetDefaultNumber(10)]
        public int MaxFractionDigits
        {
            get
            {
                return this._maxFractionDigits;
            }
            set
            {
                int oldValue = this._maxFractionDigits;
                this._maxFractionDigits = value;
                if (this._maxFractionDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MaxFractionDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._maxFractionDigits);
                }
            }
        }

        internal const string MinFractionDigitsPropertyName = "MinFractionDigits";
        private int _minFractionDigits = 0;
        [WidgetDefaultNumber(0)]
        public int MinFractionDigits
        {
            get
            {
                return this._minFractionDigits;
            }
            set
            {
                int oldValue = this._minFractionDigits;
                this._minFractionDigits = value;
                if (this._minFractionDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MinFractionDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._minFractionDigits);
                }
            }
        }

        internal const string MinIntegerDigitsPropertyName = "MinIntegerDigits";
        /// <summary>
        /// The default -1 is below the formatter's threshold of 2, so by default the integer part
        /// is a single "0" placeholder.
        /// </summary>
        private int _minIntegerDigits = -1;
        [WidgetDefaultNumber(-1)]
        public int MinIntegerDigits
        {
            get
            {
                return this._minIntegerDigits;
            }
            set
            {
                int oldValue = this._minIntegerDigits;
                this._minIntegerDigits = value;
                if (this._minIntegerDigits != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.MinIntegerDigitsPropertyName, CellPropertyAnimationType.IntValue, oldValue, this._minIntegerDigits);
                }
            }
        }
        internal const string ShowGroupingSeparatorPropertyName = "ShowGroupingSeparator";
        /// <summary>
        /// When true, the formatter adds a grouping comma to the format string it builds.
        /// </summary>
        private bool _showGroupingSeparator = false;
        [WidgetDefaultBoolean(false)]
        public bool ShowGroupingSeparator
        {
            get
            {
                return this._showGroupingSeparator;
            }
            set
            {
                bool oldValue = this._showGroupingSeparator;
                this._showGroupingSeparator = value;
                if (this._showGroupingSeparator != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.ShowGroupingSeparatorPropertyName, CellPropertyAnimationType.BoolValue, oldValue, this._showGroupingSeparator);
                }
            }
        }

        /// <summary>
        /// indicates the string value of the format for Xaml use only, use MinDigits and Max digits for script 
        /// </summary>
        internal const string FormatStringPropertyName = "FormatString";
        /// <summary>
        /// Passed to cell models as FormatStringOverride in OnAttaching.
        /// </summary>
        private string _formatString;
       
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
                if (this._formatString != oldValue)
                {
                    this.OnPropertyChanged(NumericColumn.FormatStringPropertyName, CellPropertyAnimationType.StringValue, oldValue, this._formatString);
                }
            }
        }
        #endregion
        #region Internal Impl Methods
        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new NumericCellModel();
        }

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "numeric";
        }

        /// <summary>
        /// Decimal values go to DecimalNumericValue with HasDecimalValue set to true, without a
        /// conversion to double. Every other value, null included, clears HasDecimalValue and is
        /// converted by ExtractDouble.
        /// </summary>
        internal override void OnDataBindOverride(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);
            NumericCellModel model = (NumericCellModel)cellModel;
            if (resolvedValue is decimal)
            {
                model.DecimalNumericValue = (decimal)resolvedValue;
                model.HasDecimalValue = true;
            }
            else
            {
                model.HasDecimalValue = false;
                model.NumericValue = ExtractDouble(resolvedValue);
            }
        }

        /// <summary>
        /// After base attachment, every formatting setting is copied onto the model; the settings
        /// reach cell models here, not at data bind time.
        /// </summary>
        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
            NumericCellModel model = (NumericCellModel)cellModel;
            model.MinFractionDigits = MinFractionDigits;
            model.MaxFractionDigits = MaxFractionDigits;
            model.MinIntegerDigits = MinIntegerDigits;

            model.PositivePrefix = PositivePrefix;
            model.NegativePrefix = NegativePrefix;
            model.PositiveSuffix = PositiveSuffix;
            model.NegativeSuffix = NegativeSuffix;
            model.FormatStringOverride = FormatString;
            model.ShowGroupingSeparator = ShowGroupingSeparator;
        }

        /// <summary>
        /// Returns NaN for null, for strings that Double.TryParse rejects under the current
        /// culture, and for any type not listed, such as bool. NaN then formats as an empty string
        /// in NumericCellFormatter.FormatValue. Example: an int 7 returns 7.0, and "12.5" parses
        /// under a culture that uses "." as the decimal separator.
        /// </summary>
        private double ExtractDouble(object value)
        {
            if (value == null)
            {
                return Double.NaN;
            }
            if (value is int)
            {
                return (int)value;
            }
            else if (value is double)
            {
                return (double)value;
            }
            else if (value is float)
            {
                return (float)value;
            }
            else if (value is long)
            {
                return (long)value;
            }
            else if (value is string)
            {
                double result;
                // A failed parse falls through to the final NaN return.
                if (Double.TryParse((string)value, out result))
                {
                    return result;
                }
            }
            else if (value is byte)
            {
                return (byte)value;
            }
            else if (value is uint)
            {
                return (uint)value;
            }
            else if (value is ulong)
            {
                return (ulong)value;
            }
            else if (value is ushort)
            {
                return (ushort)value;
            }
            else if (value is sbyte)
            {
                return (sbyte)value;
            }
            else if (value is short)
            {
                return (short)value;
            }
            return Double.NaN;
        }
        #endregion
        
    }
}
