namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Portable.Runtime;


    /// <summary>
    /// Event args for the GridSelectedItemsChanged event
    /// </summary>
    public  partial class GridSelectedItemsChangedEventArgs : EventArgs, IWidgetExternalObject
    {
        #region Fields

        /// <summary>
        /// Holds the shared grid's event data; the public properties read straight from it.
        /// </summary>
        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the GridSelectedItemsChangedEventArgs class
        /// </Summary>

        public GridSelectedItemsChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs())
        {
        }


        internal GridSelectedItemsChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs impl)
        {
            this._implementation = impl;
            // Linking this wrapper back lets the implementation hand out this instance when it is
            // converted to an external object.
            this._implementation.ExternalObject = this;
        }

        static GridSelectedItemsChangedEventArgs()
        {
            // Ensures wrapper registration has run before any instance of this type is created.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties

        /// <Summary>
        /// Gets a list of the contents that were selected as a result of a GridSelectedItemsChanged event.
        /// </Summary>

        public System.Collections.Generic.IList<object> AddedItems
        {
            get
            {
                // Returned as is, without conversion, so items are the row objects the grid holds.
                return this.Implementation.AddedItems;
            }
        }


        #region Implementation


        internal Infragistics.Controls.Grid.Implementation.GridSelectedItemsChangedEventArgs Implementation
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
        /// Gets a list of the contents that were unselected as a result of a GridSelectedItemsChanged event.
        /// </Summary>

        public System.Collections.Generic.IList<object> RemovedItems
        {
            get
            {
                // Returned as is, like AddedItems; no wrapping takes place.
                return this.Implementation.RemovedItems;
            }
        }


        #endregion // Properties


        #region Methods


        #endregion // Methods
    }
}
