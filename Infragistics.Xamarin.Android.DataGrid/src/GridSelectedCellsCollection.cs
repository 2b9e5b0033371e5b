namespace Infragistics.Controls.Grids
{
    using System.Linq;
    using System.Linq.Expressions;

    using Infragistics.Collections;
    using Infragistics.Portable.Runtime;


    /// <Summary>
    /// A collection of cells in the grid.
    /// </Summary>
    public  partial class GridSelectedCellsCollection : ObservableCollectionWrapper<CellKey>, IWidgetExternalObject
    {
        #region Fields

        /// <summary>
        /// The wrapped grid collection; every read and write of this wrapper is forwarded to it
        /// through the adapter passed to the base.
        /// </summary>
        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the GridSelectedCellsCollection class
        /// </Summary>

        public GridSelectedCellsCollection()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection())
        {
        }


        /// <summary>
        /// The adapter converts items in both directions, so callers see public CellKey objects
        /// while the shared grid stores its own implementation keys.
        /// </summary>
        internal GridSelectedCellsCollection(Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection impl) : base(new AdapterNotifyCollection<CellKey, Infragistics.Controls.Grid.Implementation.CellKey>(impl, zz => (CellKey)zz.ToExternalObject(), zz => (Infragistics.Controls.Grid.Implementation.CellKey)zz.FromExternalObject() ))
        {
            this._implementation = impl;
            // Registering this wrapper as the external object lets ToExternalObject on the
            // implementation return this same instance instead of a new wrapper.
            this._implementation.ExternalObject = this;
        }

        static GridSelectedCellsCollection()
        {
            // Runs the registration once per type before any instance exists, so conversions
            // between implementation and wrapper types are known before the first ToExternalObject
            // call.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties


        #region Implementation


        internal Infragistics.Controls.Grid.Implementation.GridSelectedCellsCollection Implementation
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


        #endregion // Properties


        #region Methods

        /// <Summary>
        /// Get the key for a cell in this grid.
        /// </Summary>
        /// <Param name="item">An item corresponding to a row in the grid.</Param>
        /// <Param name="column">Column in the grid.</Param>

        public CellKey AddCell(object item, Infragistics.Controls.Grids.Column column)
        {
            // The column is unwrapped to its implementation and the returned key is wrapped again;
            // a null column fails here before reaching the grid.
            return (CellKey)this.Implementation.AddCell(item, (Infragistics.Controls.Grid.Implementation.Column)column.FromExternalObject()).ToExternalObject();
        }


        /// <Summary>
        /// Get the key for a cell in this grid.
        /// </Summary>
        /// <Param name="item">An item corresponding to a row in the grid.</Param>
        /// <Param name="columnUniqueName">Column in the grid.</Param>

        public CellKey AddCell(object item, string columnUniqueName)
        {
            // Looks the column up by unique name inside the shared grid rather than by a column
            // object.
            return (CellKey)this.Implementation.AddCell(item, columnUniqueName).ToExternalObject();
        }


        /// <Summary>
        /// Get the key for a cell in this grid.
        /// </Summary>
        /// <Param name="key">Primary key for the row.</Param>
        /// <Param name="column">Column in the grid.</Param>

        public CellKey AddCell(Infragistics.Controls.Grids.PrimaryKeyValue key, Infragistics.Controls.Grids.Column column)
        {
            // Both the primary key and the column are unwrapped; a null for either fails at
            // FromExternalObject before reaching the grid.
            return (CellKey)this.Implementation.AddCell((Infragistics.Controls.Grid.PrimaryKeyValue)key.FromExternalObject(),(Infragistics.Controls.Grid.Implementation.Column)column.FromExternalObject()).ToExternalObject();
        }


        /// <Summary>
        /// Get the key for a cell in this grid.
        /// </Summary>
        /// <Param name="key">Primary key for the row.</Param>
        /// <Param name="columnUniqueName">Column in the grid.</Param>

        public CellKey AddCell(Infragistics.Controls.Grids.PrimaryKeyValue key, string columnUniqueName)
        {
            return (CellKey)this.Implementation.AddCell((Infragistics.Controls.Grid.PrimaryKeyValue)key.FromExternalObject(),columnUniqueName).ToExternalObject();
        }

        /// <Summary>
        /// Remove the key with the specifed row and column from the grid
        /// </Summary>
        /// <Param name="key">Primary key for the row.</Param>
        /// <Param name="columnId">The column id.</Param>
        /// <returns>The key which functions logically as a 2d coordinate within the grid.</returns>
        public CellKey RemoveCell(Infragistics.Controls.Grids.PrimaryKeyValue key, long columnId)
        {
            // The returned key is wrapped back to the public CellKey type, the same as the AddCell
            // overloads.
            return (CellKey)this.Implementation.RemoveCell((Infragistics.Controls.Grid.PrimaryKeyValue)key.FromExternalObject(), columnId).ToExternalObject();
        }

        #endregion // Methods
    }
}
