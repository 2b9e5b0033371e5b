/*
 * Public event arguments raised when the grid's sort descriptions change, wrapping an internal
 * event-args object that holds the data. Construction links the internal object back to this
 * wrapper. The SortDescriptions getter converts the internal collection to the public
 * ColumnSortDescriptionCollection each time it is read.
 */
namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Portable.Runtime;


    /// <summary>
    /// Event args for the GridSortDescriptionsChanged event.
    /// </summary>
    public  partial class GridSortDescriptionsChangedEventArgs : EventArgs, IWidgetExternalObject
    {
        #region Fields

        internal readonly Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the GridSortDescriptionsChangedEventArgs class.
        /// </Summary>

        public GridSortDescriptionsChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs())
        {
        }


        /// <summary>
        /// The public constructor creates a new internal object and passes it here. The readonly
        /// field is assigned only in this constructor.
        /// </summary>
        internal GridSortDescriptionsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs impl)
        {
            this._implementation = impl;
            // Links the internal object back to this wrapper. InternalObject gives the opposite
            // direction.
            this._implementation.ExternalObject = this;
        }

        static GridSortDescriptionsChangedEventArgs()
        {
            // Runs once, before the first instance is created or a static member of this type is
            // used.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties


        #region Implementation


        internal Infragistics.Controls.Grid.Implementation.GridSortDescriptionsChangedEventArgs Implementation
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
        /// The sort descriptions that have been re-set as a result of sorting in the grid.
        /// </Summary>

        public Infragistics.Controls.Grids.ColumnSortDescriptionCollection SortDescriptions
        {
            get
            {
                // The value is converted and cast on every read. The cast throws
                // InvalidCastException if the conversion returns a different type.
                return (ColumnSortDescriptionCollection)this.Implementation.SortDescriptions.ToExternalObject();
            }
        }


        #endregion // Properties


        #region Methods


        #endregion // Methods
    }
}
