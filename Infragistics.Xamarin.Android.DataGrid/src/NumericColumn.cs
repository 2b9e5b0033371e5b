namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Portable.Runtime;

    /// <summary>
    /// Defines a type of column that displays numeric data in a grid control.
    /// </summary>
    public partial class NumericColumn : Column
    {

        /// <Summary>
        /// Initializes a new instance of the NumericColumn class
        /// </Summary>

        public NumericColumn()
            : this(new Infragistics.Controls.Grid.Implementation.NumericColumn())
        {
        }


        /// <summary>
        /// All state lives in the implementation NumericColumn.
        /// </summary>
        internal NumericColumn(Infragistics.Controls.Grid.Implementation.NumericColumn impl) : base(impl)
        {
        }

        /// <Summary>
        /// A format string that will be applied to the data of this instance.
        /// </Summary>

        public string FormatString
        {
            get
            { 
                // Passed through unchanged; validation, if any, happens in the implementation.
                return this.Implementation.FormatString;
            }

            set
            { 
                this.Implementation.FormatString = value;
            }
        }


        #region Implementation


        internal new Infragistics.Controls.Grid.Implementation.NumericColumn Implementation
        {
            get
            {
                // The cast relies on the constructor having supplied an implementation
                // NumericColumn.
                return (Infragistics.Controls.Grid.Implementation.NumericColumn)this._implementation;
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
                // Passed through unchecked, like the rest of the digit settings.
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
                // Ignored by round and floor conditions.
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
                this.Implementation.ShowGroupingSeparator = value;
            }
        }

        /// <summary>
        /// Every numeric setting is raised again on the wrapper, so bindings on this column see the
        /// change.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "FormatString":
                case "MaxFractionDigits":
                case "MinFractionDigits":
                case "MinIntegerDigits":
                case "NegativePrefix":
                case "NegativeSuffix":
                case "PositivePrefix":
                case "PositiveSuffix":
                case "ShowGroupingSeparator": 
                {
                        this.OnPropertyChanged(propertyName);
                    break;
                }
            }
        }
    }
}
