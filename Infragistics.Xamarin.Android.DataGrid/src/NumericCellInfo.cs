namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Portable.Runtime;

    /// <summary>
    /// Defines the common information describing how the contents of a grid cell should be rendered.
    /// </summary>
    public partial class NumericCellInfo : CellInfo
    {
        /// <summary>
        /// The name of the DecimalNumericValue property of the NumericCellInfo.
        /// </summary>
        public const string DecimalNumericValuePropertyName = "DecimalNumericValue";

        /// <summary>
        /// The name of the FormatStringOverride property of the NumericCellInfo.
        /// </summary>
        public const string FormatStringOverridePropertyName = "FormatStringOverride";

        /// <summary>
        /// The name of the HasDecimalValue property of the NumericCellInfo.
        /// </summary>
        public const string HasDecimalValuePropertyName = "HasDecimalValue";

        /// <summary>
        /// The name of the MaxFractionDigits property of the NumericCellInfo.
        /// </summary>
        public const string MaxFractionDigitsPropertyName = "MaxFractionDigits";

        /// <summary>
        /// The name of the MinFractionDigits property of the NumericCellInfo.
        /// </summary>
        public const string MinFractionDigitsPropertyName = "MinFractionDigits";

        /// <summary>
        /// The name of the MinIntegerDigits property of the NumericCellInfo.
        /// </summary>
        public const string MinIntegerDigitsPropertyName = "MinIntegerDigits";

        /// <summary>
        /// The name of the NegativePrefix property of the NumericCellInfo.
        /// </summary>
        public const string NegativePrefixPropertyName = "NegativePrefix";

        /// <summary>
        /// The name of the NegativeSuffix property of the NumericCellInfo.
        /// </summary>
        public const string NegativeSuffixPropertyName = "NegativeSuffix";

        /// <summary>
        /// The name of the NumericValue property of the NumericCellInfo.
        /// </summary>
        public const string NumericValuePropertyName = "NumericValue";

        /// <summary>
        /// The name of the PositivePrefix property of the NumericCellInfo.
        /// </summary>
        public const string PositivePrefixPropertyName = "PositivePrefix";

        /// <summary>
        /// The name of the PositiveSuffix property of the NumericCellInfo.
        /// </summary>
        public const string PositiveSuffixPropertyName = "PositiveSuffix";

        /// <summary>
        /// The name of the ShowGroupingSeparator property of the NumericCellInfo.
        /// </summary>
        public const string ShowGroupingSeparatorPropertyName = "ShowGroupingSeparator";


        /// <Summary>
        /// Initializes a new instance of the NumericCellInfo class
        /// </Summary>

        public NumericCellInfo()
            : this(new Infragistics.Controls.Grid.Implementation.NumericCellModel())
        {
        }


        /// <summary>
        /// Every property is forwarded without conversion to the NumericCellModel.
        /// </summary>
        internal NumericCellInfo(Infragistics.Controls.Grid.Implementation.NumericCellModel impl) : base(impl)
        {
        }

        /// <summary>
        /// Decimal value stored by this instance.
        /// </summary>
        public decimal DecimalNumericValue
        {
            get
            { 
                // Stored separately from NumericValue; HasDecimalValue indicates floating-point
                // formatting.
                return this.Implementation.DecimalNumericValue;
            }

            set
            { 
                this.Implementation.DecimalNumericValue = value;
            }
        }

        /// <summary>
        /// Sets or gets the format string used to override any other format string settings.
        /// </summary>
        public string FormatStringOverride
        {
            get
            { 
                // Per its description, this overrides the other format settings, so the digit and
                // prefix settings may have no effect while it is set.
                return this.Implementation.FormatStringOverride;
            }

            set
            { 
                this.Implementation.FormatStringOverride = value;
            }
        }

        /// <summary>
        /// Gets or sets whether this instance will format number value as floating point (double or decimal).
        /// </summary>
        public bool HasDecimalValue
        {
            get
            { 
                return this.Implementation.HasDecimalValue;
            }

            set
            { 
                // Switches formatting to the floating-point path where MinFractionDigits applies.
                this.Implementation.HasDecimalValue = value;
            }
        }


        #region Implementation


        internal new Infragistics.Controls.Grid.Implementation.NumericCellModel Implementation
        {
            get
            {
                // The cast relies on the base holding a NumericCellModel, which both constructors
                // supply.
                return (Infragistics.Controls.Grid.Implementation.NumericCellModel)this._implementation;
            }
        }


        #endregion // Implementation

        /// <summary>
        /// The maximum number of digits to show after the decimal separator. Always used for round and floor contitions.
        /// </summary>
        public int MaxFractionDigits
        {
            get
            { 
                return this.Implementation.MaxFractionDigits;
            }

            set
            { 
                // No range check here; any limit is enforced by the model.
                this.Implementation.MaxFractionDigits = value;
            }
        }

        /// <summary>
        /// The minimum number of digits to show after the decimal separator. Only used for floating point number values. Round and Floor conditions will ignore this value.
        /// </summary>
        public int MinFractionDigits
        {
            get
            { 
                return this.Implementation.MinFractionDigits;
            }

            set
            { 
                // Per its description, this is ignored by round and floor conditions and applies
                // only to floating-point values.
                this.Implementation.MinFractionDigits = value;
            }
        }

        /// <summary>
        /// The minimum number of digits to show before the decimal separator.
        /// </summary>
        public int MinIntegerDigits
        {
            get
            { 
                return this.Implementation.MinIntegerDigits;
            }

            set
            { 
                // Passed through unchecked.
                this.Implementation.MinIntegerDigits = value;
            }
        }

        /// <summary>
        /// String to show before the number when value is less than zero.
        /// </summary>
        public string NegativePrefix
        {
            get
            { 
                return this.Implementation.NegativePrefix;
            }

            set
            { 
                // Applies only to values below zero.
                this.Implementation.NegativePrefix = value;
            }
        }

        /// <summary>
        /// String to show after the number when value is less than zero.
        /// </summary>
        public string NegativeSuffix
        {
            get
            { 
                return this.Implementation.NegativeSuffix;
            }

            set
            { 
                this.Implementation.NegativeSuffix = value;
            }
        }

        /// <summary>
        /// Numeric value stored by this instance.
        /// </summary>
        public double NumericValue
        {
            get
            { 
                // The double value; DecimalNumericValue is a separate decimal store.
                return this.Implementation.NumericValue;
            }

            set
            { 
                this.Implementation.NumericValue = value;
            }
        }

        /// <summary>
        /// String to show befor the number when value is greater than zero.
        /// </summary>
        public string PositivePrefix
        {
            get
            { 
                return this.Implementation.PositivePrefix;
            }

            set
            { 
                // Applies only to values above zero.
                this.Implementation.PositivePrefix = value;
            }
        }

        /// <summary>
        /// String to show after the number when value is greater than zero.
        /// </summary>
        public string PositiveSuffix
        {
            get
            { 
                return this.Implementation.PositiveSuffix;
            }

            set
            { 
                this.Implementation.PositiveSuffix = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the grouping separator is formatted. For example, 1000 is displayed as 1,000.
        /// </summary>
        public bool ShowGroupingSeparator
        {
            get
            { 
                return this.Implementation.ShowGroupingSeparator;
            }

            set
            { 
                // When on, 1000 is shown as 1,000.
                this.Implementation.ShowGroupingSeparator = value;
            }
        }
    }
}
