/*
 * Wraps the grid's internal selected-items collection in a public observable collection of plain
 * objects, and links the two objects to each other. Because the items are untyped objects, the
 * internal collection is handed straight to the base wrapper with no per-item conversion, unlike
 * the key and cell collections.
 */
namespace Infragistics.Controls.Grids
{
    using Infragistics.Portable.Runtime;


    /// <Summary>
    /// An observable collection of Items.
    /// </Summary>
    public  partial class GridSelectedItemsCollection : Infragistics.Collections.ObservableCollectionWrapper<object>, IWidgetExternalObject
    {
        #region Fields

        internal readonly Infragistics.Controls.Grid.GridSelectedItemsCollection _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the GridSelectedItemsCollection class
        /// </Summary>

        public GridSelectedItemsCollection()
            : this(new Infragistics.Controls.Grid.GridSelectedItemsCollection())
        {
        }


        /// <summary>
        /// Both constructors end here. The public one supplies a fresh internal collection, and the
        /// readonly field is assigned only here.
        /// </summary>
        internal GridSelectedItemsCollection(Infragistics.Controls.Grid.GridSelectedItemsCollection impl) : base(impl)
        {
            this._implementation = impl;
            // Links the internal collection back to this wrapper. InternalObject below gives the
            // link in the other direction.
            this._implementation.ExternalObject = this;
        }

        static GridSelectedItemsCollection()
        {
            // Runs once per type, before the first instance is created or a static member is used.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties


        #region Implementation


        internal Infragistics.Controls.Grid.GridSelectedItemsCollection Implementation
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


        #endregion // Methods
    }
}
