/*
 * Presents the internal collection of column exchangers as an observable collection of public
 * ColumnExchanger wrappers. The internal constructor builds an AdapterNotifyCollection over the
 * implementation and hands that adapter to the base class. It then sets the implementation's
 * ExternalObject to this wrapper.
 */
namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// A collection of ColumnExchanger objects, used to implement column moving.
    /// </summary>
    public class ColumnExchangersCollection : Infragistics.Collections.ObservableCollectionWrapper<Infragistics.Controls.Grids.ColumnExchanger>, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection _implementation;
        public ColumnExchangersCollection() : 
                this(new Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection())
        {
        }
        /// <summary>
        /// The two lambdas convert in opposite directions: ToExternalObject maps items read from
        /// impl to public wrappers, and FromExternalObject maps items added by callers to internal
        /// objects before they reach impl.
        /// </summary>
        internal ColumnExchangersCollection(Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection impl) : 
                base(new Infragistics.Collections.AdapterNotifyCollection<ColumnExchanger, Infragistics.Controls.Grid.Implementation.ColumnExchanger>(impl, (Infragistics.Controls.Grid.Implementation.ColumnExchanger zz) => (ColumnExchanger)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz), (ColumnExchanger zz) => (Infragistics.Controls.Grid.Implementation.ColumnExchanger)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz)))
        {
            this._implementation = impl;
            this._implementation.ExternalObject = this;
        }
        static ColumnExchangersCollection()
        {
            // Runs the data grid's external object registration before the collection type is
            // first used.
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ColumnExchangersCollection Implementation
        {
            get
            {
                return this._implementation;
            }
        }
        
        /// <summary>
        /// Gives IWidgetExternalObject callers the internal collection rather than this wrapper.
        /// </summary>
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
    }
}
