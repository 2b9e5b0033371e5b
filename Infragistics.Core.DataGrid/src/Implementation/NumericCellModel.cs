/*
 * Holds the display state of a numeric grid cell: the number itself, kept as a double in
 * NumericValue and as a decimal in DecimalNumericValue with a HasDecimalValue flag beside them,
 * plus the settings used to turn it into text (prefixes, suffixes, digit counts, grouping and an
 * override format string). Every setter stores the new value and then calls OnPropertyChanged with
 * the property's name, its id and the old and new values, but only when the two differ.
 * GetPropertyValue and SetPropertyValue reach the same properties by name string and pass unknown
 * names to the base class. IsFormatDirty looks only at the formatting settings, and
 * CreateModelExport copies the model into a NumericCellModelExport.
 */
using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core;
using System.Reflection;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The three widget attributes publish this type under the name NumericCellInfo in their Wpf,
    /// TS and Xam forms rather than under the class name.
    /// </summary>
    [WpfWidget(Exclude=false, Name="NumericCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="NumericCellInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="NumericCellInfo")]
    internal class NumericCellModel : CellModel
    {
        #region Members

        /// <summary>
        /// Each property has a name constant, an id fetched once from
        /// CellModel.GetCellModelPropertyId during type initialization, and a backing field;
        /// setters pass both name and id to OnPropertyChanged, and IsFormatDirty looks properties
        /// up by id. The initializer can use the name constant declared on the next line because a
        /// const is a compile-time value and is not subject to static initialization order.
        /// </summary>
        internal static readonly int NumericValuePropertyId = CellModel.GetCellModelPropertyId(NumericValuePropertyName);
        public const string NumericValuePropertyName = "NumericValue";
        /// <summary>
        /// Starts as NaN rather than 0. NaN never equals itself, so in the setter the != test is
        /// true when both old and new values are NaN, and assigning NaN to a cell that already
        /// holds NaN still raises a change notification.
        /// </summary>
        private double _numericValue = double.NaN;

        internal static readonly int HasDecimalValuePropertyId = CellModel.GetCellModelPropertyId(HasDecimalValuePropertyName);
        public const string HasDecimalValuePropertyName = "HasDecimalValue";
		/// <summary>
		/// Only stored, reported and returned by name here; nothing in this class chooses between
		/// NumericValue and DecimalNumericValue based on it.
		/// </summary>
		private bool _hasDecimalValue = false;

        internal static readonly int DecimalNumericValuePropertyId = CellModel.GetCellModelPropertyId(DecimalNumericValuePropertyName);
        public const string DecimalNumericValuePropertyName = "DecimalNumericValue";
        /// <summary>
        /// Starts at decimal.MinValue instead of 0, so giving a fresh cell a decimal 0 counts as a
        /// change and notifies.
        /// </summary>
        private decimal _decimalNumericValue = decimal.MinValue;

        internal static readonly int FormatStringOverridePropertyId = CellModel.GetCellModelPropertyId(FormatStringOverridePropertyName);
        public const string FormatStringOverridePropertyName = "FormatStringOverride";
        /// <summary>
        /// FormatStringOverride and the prefix and NegativeSuffix fields start null, while
        /// PositiveSuffix starts as "". The setters compare strings by content, so changing null to
        /// "" counts as a change and notifies, while assigning an equal string held in a different
        /// instance does not.
        /// </summary>
        private string _formatStringOverride = null;

        internal static readonly int NegativePrefixPropertyId = CellModel.GetCellModelPropertyId(NegativePrefixPropertyName);
        public const string NegativePrefixPropertyName = "NegativePrefix";
        private string _negativePrefix = null;

        internal static readonly int PositivePrefixPropertyId = CellModel.GetCellModelPropertyId(PositivePrefixPropertyName);
        public const string PositivePrefixPropertyName = "PositivePrefix";
        private string _positivePrefix = null;

        internal static readonly int NegativeSuffixPropertyId = CellModel.GetCellModelPropertyId(NegativeSuffixPropertyName);
        public const string NegativeSuffixPropertyName = "NegativeSuffix";
        private string _negativeSuffix = null;

        internal static readonly int PositiveSuffixPropertyId = CellModel.GetCellModelPropertyId(PositiveSuffixPropertyName);
        public const string PositiveSuffixPropertyName = "PositiveSuffix";
        private string _positiveSuffix = "";

        internal static readonly int MaxFractionDigitsPropertyId = CellModel.GetCellModelPropertyId(MaxFractionDigitsPropertyName);
        public const string MaxFractionDigitsPropertyName = "MaxFractionDigits";
		/// <summary>
		/// Fraction digits start at a maximum of 5 and a minimum of 0, and MinIntegerDigits starts
		/// at -1. The int setters store whatever they are given; nothing here keeps
		/// MinFractionDigits at or below MaxFractionDigits or keeps either non-negative.
		/// </summary>
		private int _maxFractionDigits = 5;

		internal static readonly int MinFractionDigitsPropertyId = CellModel.GetCellModelPropertyId(MinFractionDigitsPropertyName);
		public const string MinFractionDigitsPropertyName = "MinFractionDigits";
        private int _minFractionDigits = 0;

        internal static readonly int MinIntegerDigitsPropertyId = CellModel.GetCellModelPropertyId(MinIntegerDigitsPropertyName);
        public const string MinIntegerDigitsPropertyName = "MinIntegerDigits";
        private int _minIntegerDigits = -1;

        internal static readonly int ShowGroupingSeparatorPropertyId = CellModel.GetCellModelPropertyId(ShowGroupingSeparatorPropertyName);
        public const string ShowGroupingSeparatorPropertyName = "ShowGroupingSeparator";
        /// <summary>
        /// No initializer, so grouping separators start off (false).
        /// </summary>
        private bool _showGroupingSeparator;
        #endregion // Members

        #region Constructor

        /// <summary>
        /// The base constructor runs first, so this assignment replaces whatever horizontal
        /// alignment it set and makes a new numeric cell right-aligned until something changes it.
        /// </summary>
        public NumericCellModel()
            : base()
        {
            // default the horizontal alignment to Right
            this.HorizontalAlignment = CellContentHorizontalAlignment.Right;
           
        }

        #endregion //Constructor

        #region Properties

        #region NumericValue

        /// <summary>
        /// Gets/sets the number that will be formatted and displayed for a required Double value
        /// </summary>	
        /// <seealso cref="NumericValue"/>
        /// <seealso cref="HasDecimalValue"/>
        /// <seealso cref="DecimalNumericValue"/>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the number that will be formatted and displayed for a required Double value")]
		public double NumericValue
        {
            get
            {
                return this._numericValue;
            }
            set
            {
                // The field is written before the comparison and the notification, so handlers
                // reached through OnPropertyChanged already read the new value through the getter;
                // the same order holds in every setter of this class.
                double prev = this._numericValue;
                this._numericValue = value;
                // The comparison is exact: 0.1 + 0.2 and 0.3 differ as doubles, so assigning one
                // after the other notifies, while -0.0 and 0.0 compare equal, so switching between
                // them raises nothing.
                if (this._numericValue != prev)
                {
					this.OnPropertyChanged(NumericCellModel.NumericValuePropertyName, NumericCellModel.NumericValuePropertyId, prev, this._numericValue);
                }
            }
        }
        #endregion	// NumericValue

        #region HasDecimalValue

        /// <summary>
        /// Gets/sets the value that indicates if the NumericValue is using th Decimal member.
        /// </summary>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the value that indicates if the NumericValue is using th Decimal member.")]
		public bool HasDecimalValue
		{
			get
			{
				return this._hasDecimalValue;
			}
			set
			{
				bool prev = this._hasDecimalValue;
				this._hasDecimalValue = value;
				if (this._hasDecimalValue != prev)
				{
					this.OnPropertyChanged(NumericCellModel.HasDecimalValuePropertyName, NumericCellModel.HasDecimalValuePropertyId, prev, this._hasDecimalValue);
				}
			}
		}
		#endregion	// HasDecimalValue

		#region DecimalNumericValue

		/// <summary>
		/// Gets/sets the value that will be formatted and displayed for a decimal value
		/// </summary>	
		/// <seealso cref="NumericValue"/>
		/// <seealso cref="HasDecimalValue"/>
		/// <seealso cref="DecimalNumericValue"/>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the number that will be formatted and displayed for a required Decimal value")]
		public decimal DecimalNumericValue
		{
			get
			{
				return this._decimalNumericValue;
			}
			set
			{
                decimal prev = this._decimalNumericValue;
				this._decimalNumericValue = value;
				// Decimal equality is numeric and ignores scale: 1.0m and 1.00m compare equal, so
				// replacing one with the other raises no notification even though the stored scale
				// changes.
				if (this._decimalNumericValue != prev)
				{
					this.OnPropertyChanged(NumericCellModel.DecimalNumericValuePropertyName, NumericCellModel.DecimalNumericValuePropertyId, prev, this._decimalNumericValue);
				}
			}
		}
		#endregion	// DecimalNumericValue

		#region FormatStringOverride

		/// <summary>
		/// Gets/sets the format string that overrides the default formatting of the numeric value.
		/// </summary>
		[WidgetPropertyByValue]
		[WidgetAttribute(Exclude = true)]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the value that will be used when resolving the DateTime value to a string.  This value will override the Dateformat value set on the Grid.  This value will not be used if the Editor member is set since the editor has it's own formatting properties.")]
		public string FormatStringOverride
		{
			get
			{
				return this._formatStringOverride;  
			}
			set
			{
				string prev = this._formatStringOverride;
                this._formatStringOverride = value;
                if (this._formatStringOverride != prev)
                {
					this.OnPropertyChanged(NumericCellModel.FormatStringOverridePropertyName, NumericCellModel.FormatStringOverridePropertyId, prev, this._formatStringOverride);
                }
			}
		}
		#endregion //FormatStringOverride

		#region NegativePrefix

		/// <summary>
		/// Gets/sets the prefix to use when formatting negative numbers.
		/// </summary>
		/// <seealso cref="NegativePrefix"/>
		/// <seealso cref="PositivePrefix"/>
		/// <seealso cref="NegativeSuffix"/>
		/// <seealso cref="PositiveSuffix"/>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the prefix to use when formatting negative numbers.")]
		public string NegativePrefix
		{
			get
			{
				return this._negativePrefix;
			}
			set
			{
				string prev = this._negativePrefix;
				this._negativePrefix = value;
				if (this._negativePrefix != prev)
				{
					this.OnPropertyChanged(NumericCellModel.NegativePrefixPropertyName, NumericCellModel.NegativePrefixPropertyId, prev, this._negativePrefix);
				}
			}
		}
		#endregion // NegativePrefix

		#region PositivePrefix

		/// <summary>
		/// Gets/sets the prefix to use when formatting positive numbers.
		/// </summary>
		/// <seealso cref="NegativePrefix"/>
		/// <seealso cref="PositivePrefix"/>
		/// <seealso cref="NegativeSuffix"/>
		/// <seealso cref="PositiveSuffix"/>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the prefix to use when formatting positive numbers.")]
		public string PositivePrefix
		{
			get
			{
				return this._positivePrefix;
			}
			set
			{
				string prev = this._positivePrefix;
				this._positivePrefix = value;
				if (this._positivePrefix != prev)
				{
					this.OnPropertyChanged(NumericCellModel.PositivePrefixPropertyName, NumericCellModel.PositivePrefixPropertyId, prev, this._positivePrefix);
				}
			}
		}
		#endregion // PositivePrefix

		#region NegativeSuffix

		/// <summary>
		/// Gets/sets the suffix to use when formatting negative numbers.
		/// </summary>
		/// <seealso cref="NegativePrefix"/>
		/// <seealso cref="PositivePrefix"/>
		/// <seealso cref="NegativeSuffix"/>
		/// <seealso cref="PositiveSuffix"/>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the suffix to use when formatting negative numbers.")]
		public string NegativeSuffix
		{
			get
			{
				return this._negativeSuffix;
			}
			set
			{
				string prev = this._negativeSuffix;
				this._negativeSuffix = value;
				if (this._negativeSuffix != prev)
				{
					this.OnPropertyChanged(NumericCellModel.NegativeSuffixPropertyName, NumericCellModel.NegativeSuffixPropertyId, prev, this._negativeSuffix);
				}
			}
		}
		#endregion // NegativeSuffix

		#region PositiveSuffix

		/// <summary>
		/// Gets/sets the suffix to use when formatting positive numbers.
		/// </summary>
		/// <seealso cref="NegativePrefix"/>
		/// <seealso cref="PositivePrefix"/>
		/// <seealso cref="NegativeSuffix"/>
		/// <seealso cref="PositiveSuffix"/>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the suffix to use when formatting positive numbers.")]
		public string PositiveSuffix
		{
			get
			{
				return this._positiveSuffix;
			}
			set
			{
				string prev = this._positiveSuffix;
				this._positiveSuffix = value;
				if (this._positiveSuffix != prev)
				{
					this.OnPropertyChanged(NumericCellModel.PositiveSuffixPropertyName, NumericCellModel.PositiveSuffixPropertyId, prev, this._positiveSuffix);
				}
			}
		}
		#endregion // PositiveSuffix

		#region MaxFractionDigits

		/// <summary>
		/// Gets/sets the maximum number of digits to the right of the decimal to display when formatting the numeric value.
		/// </summary>
		/// <seealso cref="MaxFractionDigits"/>
		/// <seealso cref="MinFractionDigits"/>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[WidgetPropertyByValue]
		[Description(@"Gets/sets the maximum number of digits to the right of the decimal to display when formatting the numeric value.")]
		public int MaxFractionDigits
		{
			get
			{
				return this._maxFractionDigits;
			}
			set
			{
				int prev = this._maxFractionDigits;
				this._maxFractionDigits = value;
				// On a fresh model, setting MaxFractionDigits to 5 compares 5 with the default 5
				// and raises nothing; setting it to 2 raises one notification with prev 5 and new
				// value 2.
				if (this._maxFractionDigits != prev)
				{
					this.OnPropertyChanged(NumericCellModel.MaxFractionDigitsPropertyName, NumericCellModel.MaxFractionDigitsPropertyId, prev, this._maxFractionDigits);
				}
			}
		}
		#endregion // MaxFractionDigits

		#region MinFractionDigits

		/// <summary>
		/// Gets/sets the minimum number of digits to the right of the decimal to display when formatting the numeric value.
		/// </summary>
		/// <seealso cref="MaxFractionDigits"/>
		/// <seealso cref="MinFractionDigits"/>
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[WidgetPropertyByValue]
		[Description(@"Gets/sets the minimum number of digits to the right of the decimal to display when formatting the numeric value.")]
		public int MinFractionDigits
		{
			get
			{
				return this._minFractionDigits;
			}
			set
			{
				int prev = this._minFractionDigits;
				this._minFractionDigits = value;
				if (this._minFractionDigits != prev)
				{
					this.OnPropertyChanged(NumericCellModel.MinFractionDigitsPropertyName, NumericCellModel.MinFractionDigitsPropertyId, prev, this._minFractionDigits);
				}
			}
		}
		#endregion //MinFractionDigits

		#region MinIntegerDigits

		/// <summary>
		/// Gets/sets the minimum number of digits to the left of the decimal to display when formatting the numeric value.
		/// </summary>
		/// <seealso cref="MaxFractionDigits"/>
		/// <seealso cref="MinFractionDigits"/>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the minimum number of digits to the left of the decimal to display when formatting the numeric value.")]
		public int MinIntegerDigits
        {
            get
            {
                return this._minIntegerDigits;
            }
            set
            {
                int prev = this._minIntegerDigits;
                this._minIntegerDigits = value;
                if (this._minIntegerDigits != prev)
                {
					this.OnPropertyChanged(NumericCellModel.MinIntegerDigitsPropertyName, NumericCellModel.MinIntegerDigitsPropertyId, prev, this._minIntegerDigits);
                }
            }
        }
        #endregion //MinIntegerDigits

        #region ShowGroupingSeparator

        /// <summary>
        /// Gets/sets the value that indicates wether the number will be formatting using group separator characters.
        /// </summary>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"Gets/sets the value that indicates wether the number will be formatting using group separator characters.")]
		public bool ShowGroupingSeparator
        {
            get
            {
                return this._showGroupingSeparator;
            }
            set
            {
                bool prev = this._showGroupingSeparator;
                this._showGroupingSeparator = value;
                if (this._showGroupingSeparator != prev)
                {
					this.OnPropertyChanged(NumericCellModel.ShowGroupingSeparatorPropertyName, NumericCellModel.ShowGroupingSeparatorPropertyId, prev, this._showGroupingSeparator);
                }
            }
        }
        #endregion //ShowGroupingSeparator

        #endregion //Properties

        #region Base Class Overrides
        /// <summary>
        /// Returns true at the first of the nine formatting properties (fraction and integer digit
        /// counts, the two prefixes and two suffixes, the override format string and the grouping
        /// flag) for which IsDirtyById reports dirty. NumericValue, HasDecimalValue and
        /// DecimalNumericValue are not checked, so a change to the number alone leaves this false.
        /// </summary>
        internal bool IsFormatDirty()
        {
            if (this.IsDirtyById(NumericCellModel.MinFractionDigitsPropertyId) ||
                this.IsDirtyById(NumericCellModel.MaxFractionDigitsPropertyId) ||
                this.IsDirtyById(NumericCellModel.MinIntegerDigitsPropertyId) ||
                this.IsDirtyById(NumericCellModel.PositiveSuffixPropertyId) ||
                this.IsDirtyById(NumericCellModel.NegativeSuffixPropertyId) ||
                this.IsDirtyById(NumericCellModel.PositivePrefixPropertyId) ||
                this.IsDirtyById(NumericCellModel.NegativePrefixPropertyId) ||
                this.IsDirtyById(NumericCellModel.FormatStringOverridePropertyId) ||
                this.IsDirtyById(NumericCellModel.ShowGroupingSeparatorPropertyId)
                )
            {
                return true;
            }
            return false;
        }
 
        #region SetPropertyValue
        /// <summary>
        /// Sets a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <param name="value">The new value for the property</param>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            // The base class sees every name first, including those handled below. Each name is
            // then matched by its own if rather than else-if; since the name constants all differ,
            // one call sets at most one property of this class.
            base.SetPropertyValue(propertyName, value);

            // These casts unbox, so the value must already be of the exact type: a boxed int 5
            // passed for NumericValue throws InvalidCastException instead of becoming 5.0, and
            // null passed for any double, bool, decimal or int property throws
            // NullReferenceException.
            if (propertyName == NumericCellModel.NumericValuePropertyName)
				this.NumericValue = (double)value;

            if (propertyName == NumericCellModel.HasDecimalValuePropertyName)
                this.HasDecimalValue = (bool)value;

            if (propertyName == NumericCellModel.DecimalNumericValuePropertyName)
                this.DecimalNumericValue = (decimal)value;

            // The string casts accept null, which stores null in that prefix, suffix or override.
            if (propertyName == NumericCellModel.NegativePrefixPropertyName)
                this.NegativePrefix = (string)value;

            if (propertyName == NumericCellModel.PositivePrefixPropertyName)
                this.PositivePrefix = (string)value;

            if (propertyName == NumericCellModel.NegativeSuffixPropertyName)
                this.NegativeSuffix = (string)value;

            if (propertyName == NumericCellModel.PositiveSuffixPropertyName)
                this.PositiveSuffix = (string)value;

            if (propertyName == NumericCellModel.MinFractionDigitsPropertyName)
                this.MinFractionDigits = (int)value;

            if (propertyName == NumericCellModel.MaxFractionDigitsPropertyName)
                this.MaxFractionDigits = (int)value;

            if (propertyName == NumericCellModel.MinIntegerDigitsPropertyName)
                this.MinIntegerDigits = (int)value;

            if (propertyName == NumericCellModel.ShowGroupingSeparatorPropertyName)
                this.ShowGroupingSeparator = (bool)value;

            if (propertyName == NumericCellModel.FormatStringOverridePropertyName)
                this.FormatStringOverride = (string)value;
        }

        #endregion //SetPropertyValue
        #region GetPropertyValue

        /// <summary>
        /// Returns a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <returns>The value of the property</returns>
        internal override object GetPropertyValue(string propertyName)
        {
            // Value-type properties come back boxed, so == between two results compares
            // references; names not matched here fall through to the base class at the end.
            if (propertyName == NumericCellModel.NumericValuePropertyName)
                return this.NumericValue;

            if (propertyName == NumericCellModel.HasDecimalValuePropertyName)
                return this.HasDecimalValue;

            if (propertyName == NumericCellModel.DecimalNumericValuePropertyName)
                return this.DecimalNumericValue;


            if (propertyName == NumericCellModel.NegativePrefixPropertyName)
                return this.NegativePrefix;

            if (propertyName == NumericCellModel.PositivePrefixPropertyName)
                return this.PositivePrefix;

            if (propertyName == NumericCellModel.NegativeSuffixPropertyName)
                return this.NegativeSuffix;

            if (propertyName == NumericCellModel.PositiveSuffixPropertyName)
                return this.PositiveSuffix;

            if (propertyName == NumericCellModel.MinFractionDigitsPropertyName)
                return this.MinFractionDigits;

            if (propertyName == NumericCellModel.MaxFractionDigitsPropertyName)
                return this.MaxFractionDigits;

            if (propertyName == NumericCellModel.MinIntegerDigitsPropertyName)
                return this.MinIntegerDigits;

            if (propertyName == NumericCellModel.ShowGroupingSeparatorPropertyName)
                return this.ShowGroupingSeparator;

            if (propertyName == NumericCellModel.FormatStringOverridePropertyName)
                return this.FormatStringOverride;

            return base.GetPropertyValue(propertyName);
        }

        #endregion //GetPropertyValue
        #region CreateModelExport

        /// <summary>
        /// Creates an export object for this model
        /// </summary>
        /// <param name="export">A pre existing export object that one could be applying values to (typically used for exporting to other model implementations)</param>
        /// <returns>CellModelExport</returns>
        protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // A caller that passes its own export object skips this allocation; otherwise a
            // NumericCellModelExport is created so the cast below can succeed.
            if (export == null)
            {
                export = new Infragistics.Controls.Grid.ExportData.NumericCellModelExport();
            }

            // The base class receives the export first, and whatever it returns is what gets cast
            // and returned below.
            export = base.CreateModelExport(export);

            // The cast throws InvalidCastException if the object returned by the base class is not
            // a NumericCellModelExport or a type derived from it.
            Infragistics.Controls.Grid.ExportData.NumericCellModelExport numericCellModelE = (Infragistics.Controls.Grid.ExportData.NumericCellModelExport)export;
            // NumericValue is the only property this method writes; the decimal value,
            // HasDecimalValue and the formatting settings are not copied here.
            numericCellModelE.NumericValue = this.NumericValue;

            return export;
        }
        #endregion //CreateModelExport
        #endregion //Base Class Overrides
    }
}
