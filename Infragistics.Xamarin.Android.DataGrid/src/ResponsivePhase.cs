namespace Infragistics.Controls.Grids
{
    using Infragistics.Portable.Runtime;


    /// <Summary>
    /// Encapsulates an arbitrary number of column exchanges and property setters that grid performs at the specified mode.
    /// </Summary>
    public  partial class ResponsivePhase : IWidgetExternalObject
    {
        #region Fields

        /// <summary>
        /// The phase's state lives entirely here.
        /// </summary>
        internal readonly Infragistics.Controls.Grid.Implementation.ResponsivePhase _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the ResponsivePhase class
        /// </Summary>

        public ResponsivePhase()
            : this(new Infragistics.Controls.Grid.Implementation.ResponsivePhase())
        {
        }


        internal ResponsivePhase(Infragistics.Controls.Grid.Implementation.ResponsivePhase impl)
        {
            this._implementation = impl;
            // Back-link; the fluent methods below depend on it to return this wrapper.
            this._implementation.ExternalObject = this;
        }

        static ResponsivePhase()
        {
            // Makes sure registration has run before the first instance.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties

        /// <Summary>
        /// Gets or sets amount of time (in milliseconds) to elapse before phase is actually applied.
        /// </Summary>

        public int DelayMilliseconds
        {
            get
            {
                return this.Implementation.DelayMilliseconds;
            }
            set
            {
                // Milliseconds; passed through unchecked.
                this.Implementation.DelayMilliseconds = value;
            }
        }


        #region Implementation


        internal Infragistics.Controls.Grid.Implementation.ResponsivePhase Implementation
        {
            get
            {
                return this._implementation;
            }
        }


        #endregion // Implementation


        #region IWidgetExternalObject.InternalObject


        object IWidgetExternalObject.InternalObject
        {
            get { return this.Implementation; }
        }


        #endregion // IWidgetExternalObject.InternalObject

        /// <Summary>
        /// Name of the phase.
        /// </Summary>

        public string Name
        {
            get
            {
                return this.Implementation.Name;
            }
            set
            {
                this.Implementation.Name = value;
            }
        }


        #endregion // Properties


        #region Methods

        /// <Summary>
        /// Adds new instance of ColumnExchanger to the internal ColumnExchanges collection.
        /// </Summary>
        /// <returns>
        /// Returns the current instance in order to support fluent API style calls.
        /// </returns>
        public Infragistics.Controls.Grids.ResponsivePhase AddColumnExchanger()
        {
            // The implementation returns itself, which converts back to this same wrapper through
            // the back-link.
            return (ResponsivePhase)this.Implementation.AddColumnExchanger().ToExternalObject();
        }

        /// <Summary>
        /// Adds the new item to the internal  collection.
        /// </Summary>
        /// <Param name="exchanger">The column exchange definition to add.</Param>
        /// <returns>
        /// Returns the current instance in order to support fluent API style calls.
        /// </returns>
        public Infragistics.Controls.Grids.ResponsivePhase AddColumnExchanger(Infragistics.Controls.Grids.ColumnExchanger exchanger)
        {
            // Unwraps the exchanger; a null argument fails before reaching the implementation.
            return (ResponsivePhase)this.Implementation.AddColumnExchanger((Infragistics.Controls.Grid.Implementation.ColumnExchanger)exchanger.FromExternalObject()).ToExternalObject();
        }

        /// <Summary>
        /// Adds the new item to the internal <see cref="P:ColumnPropertySetters" /> collection.
        /// </Summary>
        /// <returns>
        /// Returns the added column property setter.
        /// </returns>
        public Infragistics.Controls.Grids.ColumnPropertySetter AddColumnPropertySetter()
        {
            // Unlike the other methods, this returns the new setter, not the phase.
            return (ColumnPropertySetter)this.Implementation.AddColumnPropertySetter().ToExternalObject();
        }

        /// <Summary>
        /// Adds the new item to the internal <see cref="P:ColumnPropertySetters" /> collection.
        /// </Summary>
        /// <Param name="setter">The column property setter item to add.</Param>
        /// <returns>
        /// Returns the current instance in order to support fluent API style calls.
        /// </returns>
        public Infragistics.Controls.Grids.ResponsivePhase AddColumnPropertySetter(Infragistics.Controls.Grids.ColumnPropertySetter setter)
        {
            // Unwraps the setter; a null argument fails here.
            return (ResponsivePhase)this.Implementation.AddColumnPropertySetter((Infragistics.Controls.Grid.Implementation.ColumnPropertySetter)setter.FromExternalObject()).ToExternalObject();
        }

        #endregion // Methods
    }
}
