using System;

using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Public date/time column that forwards its format settings to an internal DateTimeColumn
    /// implementation.
    /// </summary>
    public class DateTimeColumn : Column
    {
		#region Constructor

        /**
         * Initializes a new instance of the `DateTimeColumn` class.
         */
        public DateTimeColumn() : this(new Grid.Implementation.DateTimeColumn())
        {
        }

        internal DateTimeColumn(Grid.Implementation.DateTimeColumn impl) : 
            base(impl)
        {

        }
		#endregion // Constructor

		#region Properties
		

        /**
         * Gets or sets the `DateTimeFormats` enum value that specifies the format that will be used
         * to format the `DateTime` value contained in the related cells.
         */
        public Infragistics.Controls.Grids.DateTimeFormats DateTimeFormat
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
         * Gets or sets the format string for the `DateTimeCellInfo`
         */
        public string FormatString
        {
            get
            {
                return this.Implementation.FormatString;
            }
            set
            {
                this.Implementation.FormatString = value;
            }
        }
        /// <summary>
        /// This hides the base Implementation with a typed view of the same object, so both getters
        /// return one instance.
        /// </summary>
        internal new Grid.Implementation.DateTimeColumn Implementation
        {
            get
            {
                return (Grid.Implementation.DateTimeColumn)this._implementation;
            }
        }
		#endregion // Properties

		#region Methods

        /// <summary>
        /// The base handler runs first, and then only DateTimeFormat and FormatString are raised
        /// again under their own names on this wrapper.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            // These literals must match the property names; if a property is renamed here, its
            // change notice is silently lost.
            if (propertyName == "DateTimeFormat" || propertyName == "FormatString")
            {
                this.OnPropertyChanged(propertyName);
            }
        }
		#endregion // Methods
    }
}
