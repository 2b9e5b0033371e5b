/*
 * Exposes the grid's internal collection of primary keys as a public observable collection of
 * PrimaryKeyValue. The base wrapper gets an adapter that converts elements in both directions:
 * internal keys to public ones with ToExternalObject, and public ones back with
 * FromExternalObject. The internal collection is also linked back to this wrapper.
 */
namespace Infragistics.Controls.Grids
{
    using System.Linq.Expressions;

    using Infragistics.Collections;
    using Infragistics.Portable.Runtime;


    /// <Summary>
    /// A collection of keys in the grid.
    /// </Summary>
    public  partial class GridSelectedKeysCollection : ObservableCollectionWrapper<PrimaryKeyValue>, IWidgetExternalObject
    {
        #region Fields

        internal readonly Infragistics.Controls.Grid.GridSelectedKeysCollection _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the GridSelectedKeysCollection class
        /// </Summary>

        public GridSelectedKeysCollection()
            : this(new Infragistics.Controls.Grid.GridSelectedKeysCollection())
        {
        }


        /// <summary>
        /// The first lambda converts an internal key to the public type, and the second converts a
        /// public key to the internal type.
        /// </summary>
        internal GridSelectedKeysCollection(Infragistics.Controls.Grid.GridSelectedKeysCollection impl) : base(new AdapterNotifyCollection<PrimaryKeyValue, Infragistics.Controls.Grid.PrimaryKeyValue>(impl, zz => (PrimaryKeyValue)zz.ToExternalObject(), zz => (Infragistics.Controls.Grid.PrimaryKeyValue)zz.FromExternalObject() ))
        {
            this._implementation = impl;
            // Links the internal collection back to this wrapper. InternalObject returns the
            // forward link.
            this._implementation.ExternalObject = this;
        }

        static GridSelectedKeysCollection()
        {
            // Runs once per type, before its first use.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties


        #region Implementation


        internal Infragistics.Controls.Grid.GridSelectedKeysCollection Implementation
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
