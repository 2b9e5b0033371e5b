/*
 * Public event arguments for a change in the selected primary keys, wrapping an internal
 * event-args object. The internal object is linked back to this wrapper at construction. Both key
 * lists are read from it on demand and converted to the public GridSelectedKeysCollection type.
 */
namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Portable.Runtime;


    /// <summary>
    /// Event args for the GridSelectedKeysChanged event
    /// </summary>
    public  partial class GridSelectedKeysChangedEventArgs : EventArgs, IWidgetExternalObject
    {
        #region Fields

        internal readonly Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs _implementation;

        #endregion



        #region Constructors

        /// <Summary>
        /// Initializes a new instance of the GridSelectedKeysChangedEventArgs class
        /// </Summary>

        public GridSelectedKeysChangedEventArgs()
            : this(new Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs())
        {
        }


        /// <summary>
        /// The public constructor passes a new internal object here. The readonly field is set only
        /// in this constructor.
        /// </summary>
        internal GridSelectedKeysChangedEventArgs(Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs impl)
        {
            this._implementation = impl;
            // Links the internal object back to this wrapper, mirrored by InternalObject below.
            this._implementation.ExternalObject = this;
        }

        static GridSelectedKeysChangedEventArgs()
        {
            // Runs once, before the first instance of this type is created or a static member is
            // used.
            DataGridExternalObjectRegistration.Init();
        }


        #endregion // Constructors


        #region Properties

        /// <Summary>
        /// Enumerable for primary keys that were selected.
        /// </Summary>

        public Infragistics.Controls.Grids.GridSelectedKeysCollection AddedKeys
        {
            get
            {
                // Nothing is cached, so the conversion runs on every read. The cast throws
                // InvalidCastException if the conversion yields anything other than a
                // GridSelectedKeysCollection.
                return (GridSelectedKeysCollection)this.Implementation.AddedKeys.ToExternalObject();
            }
        }


        #region Implementation


        internal Infragistics.Controls.Grid.Implementation.GridSelectedKeysChangedEventArgs Implementation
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
        /// Enumerable for primary keys that were deselected.
        /// </Summary>

        public Infragistics.Controls.Grids.GridSelectedKeysCollection RemovedKeys
        {
            get
            {
                // Applies the same on-demand conversion and cast as AddedKeys to the removed keys.
                return (GridSelectedKeysCollection)this.Implementation.RemovedKeys.ToExternalObject();
            }
        }


        #endregion // Properties


        #region Methods


        #endregion // Methods
    }
}
