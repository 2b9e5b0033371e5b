using System;

using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Public wrapper over a DateTimeCellModel; every property reads and writes the model, so the
    /// wrapper holds no date state of its own.
    /// </summary>
    public class DateTimeCellInfo : CellInfo
    {
        /// <summary>
        /// These names are the string keys for the matching properties, so they must stay equal to
        /// the property names.
        /// </summary>
        public const string DateTimeFormatPropertyName = "DateTimeFormat";
        public const string DateTimeValuePropertyName = "DateTimeValue";
        public const string FormatStringOverridePropertyName = "FormatStringOverride";
        public const string IsOffsetValuePropertyName = "IsOffsetValue";

		#region Constructor

        /**
         * Initializes a new instance of the <see cref="DateTimeCellInfo"/> class.
         */
        public DateTimeCellInfo() : this(new Grid.Implementation.DateTimeCellModel())
        {
        }

        /// <summary>
        /// The model passed in becomes the base implementation, and the Implementation property
        /// casts it back, so it must be a DateTimeCellModel.
        /// </summary>
        internal DateTimeCellInfo(Grid.Implementation.DateTimeCellModel impl) :
            base(impl)
        {

        }
		#endregion // Constructor

		#region Properties
		
        /**
         * Gets or sets the `DateTimeFormat` to display the date time cell info
         */
        public DateTimeFormats DateTimeFormat
        {
            get
            {
                return this.Implementation.DateTimeFormat;
            }
            set
            {
                this.Implementation.DateTimeFormat = value;
            }
        }

        /**
         * Gets or sets the `DateTime` for the current cell
         */
        public System.DateTime DateTimeValue
        {
            get
            {
                return this.Implementation.DateTimeValue;
            }
            set
            {
                this.Implementation.DateTimeValue = value;
            }
        }

        /**
         * Gets or sets the `String` to the format the DateTime
         */
        public string FormatStringOverride
        {
            get
            {
                return this.Implementation.FormatStringOverride;
            }
            set
            {
                this.Implementation.FormatStringOverride = value;
            }
        }
        /// <summary>
        /// The cast throws if the base ever holds a model of another type.
        /// </summary>
        internal Grid.Implementation.DateTimeCellModel Implementation
        {
            get
            {
                return (Grid.Implementation.DateTimeCellModel)_implementation;
            }
        }

        /**
         * Gets or sets the value that defines whether the DateTimeCellInfo should display the value with offset.
         */
        public bool IsOffsetValue
        {
            get
            {
                return this.Implementation.IsOffsetValue;
            }
            set
            {
                this.Implementation.IsOffsetValue = value;
            }
        }
		#endregion // Properties

		#region Methods
		#endregion // Methods


    }
}
