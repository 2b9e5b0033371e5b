namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Portable.Runtime;


    /// <summary>
    /// Defines a logical primary key.
    /// </summary>
    /// <remarks>
    /// Primary key defines a logical primary key using a set of property names mapped to a corresponding set of own version of values.
    /// Primary key is structurally immutable and self contained.
    /// </remarks>
    public  partial class PrimaryKeyValue : IWidgetExternalObject
    {
        #region Fields

        internal readonly Infragistics.Controls.Grid.PrimaryKeyValue _implementation;

        #endregion



        #region Constructors

        

        /// <summary>
        /// Used when wrapping an implementation key that already exists, for example from
        /// ToExternalObject.
        /// </summary>
        internal PrimaryKeyValue(Infragistics.Controls.Grid.PrimaryKeyValue impl)
        {
            this._implementation = impl;
            // Back-link so later conversions of the same implementation return this instance.
            this._implementation.ExternalObject = this;
        }

        static PrimaryKeyValue()
        {
            // Makes sure registration has run before the first instance.
            DataGridExternalObjectRegistration.Init();
        }


        /// <Summary>
        /// Initializes a new instance of the PrimaryKeyValue class
        /// </Summary>
        /// <Param name="primaryKeyValue">The value of the primary key</Param>

        public PrimaryKeyValue(object primaryKeyValue)
            : this(new Infragistics.Controls.Grid.PrimaryKeyValue(primaryKeyValue))
        {
        }


        /// <Summary>
        /// Initializes a new instance of the PrimaryKeyValue class
        /// </Summary>
        /// <Param name="primaryKeyValue">The value of the primary keys</Param>

        public PrimaryKeyValue(object[] primaryKeyValue)
            : this(new Infragistics.Controls.Grid.PrimaryKeyValue(primaryKeyValue))
        {
        }


        /// <Summary>
        /// Initializes a new instance of the PrimaryKeyValue class
        /// </Summary>
        /// <Param name="primaryKey">The names of the properties that are used to compile the primary key</Param>
        /// <Param name="primaryKeyValue">The value of the primary keys</Param>

        public PrimaryKeyValue(string[] primaryKey, object[] primaryKeyValue)
            : this(new Infragistics.Controls.Grid.PrimaryKeyValue(primaryKey, primaryKeyValue))
        {
        }

        #endregion // Constructors


        #region Properties


        #region Implementation


        internal Infragistics.Controls.Grid.PrimaryKeyValue Implementation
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
        /// Gets the keys associated with this PrimaryKeyValue
        /// </Summary>

        public string[] Key
        {
            get
            {
                // The implementation array is returned directly.
                return this.Implementation.Key;
            }
        }

        /// <Summary>
        /// Gets the values associated with this PrimaryKeyValue
        /// </Summary>

        public object[] Value
        {
            get
            {
                // The implementation array is returned directly.
                return this.Implementation.Value;
            }
        }


        #endregion // Properties


        #region Methods

        /// <summary>
        /// Wraps the implementation's identity key for the item.
        /// </summary>
        public static PrimaryKeyValue CreateIdentityKey(object item)
        {
            return (PrimaryKeyValue)Infragistics.Controls.Grid.PrimaryKeyValue.CreateIdentityKey(item).ToExternalObject();
        }

        public override bool Equals(object other)
        {
            // Equality compares implementations, so two wrappers around equal keys are equal even
            // when they are different instances.
            return other is PrimaryKeyValue && ((PrimaryKeyValue)other).Implementation.Equals(this.Implementation);
        }


        public override int GetHashCode()
        {
            // Consistent with Equals: both use the implementation.
            return Implementation.GetHashCode();
        }


        #endregion // Methods
    }
}
