/*
 * Exposes a public request to move one column to a target index as a thin wrapper over an internal
 * implementation object. Every constructor funnels into the internal one, which keeps the
 * implementation and sets its ExternalObject to this wrapper. The properties read and write
 * straight through to that implementation, and WidgetUtilities converts Column values between
 * their public and internal forms.
 */
namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Utility class for moving a column in the column collection.
    /// </summary>
    public class ColumnExchanger : Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        internal readonly Infragistics.Controls.Grid.Implementation.ColumnExchanger _implementation;
        public ColumnExchanger() : 
                this(new Infragistics.Controls.Grid.Implementation.ColumnExchanger())
        {
        }
        /// <summary>
        /// The public column is unwrapped to its internal Column with FromExternalObject before the
        /// implementation is built, so the implementation receives the internal object rather than
        /// the wrapper.
        /// </summary>
        public ColumnExchanger(Infragistics.Controls.Grids.Column column, int targetIndex) : 
                this(new Infragistics.Controls.Grid.Implementation.ColumnExchanger((Infragistics.Controls.Grid.Implementation.Column)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(column), targetIndex))
        {
        }
        internal ColumnExchanger(Infragistics.Controls.Grid.Implementation.ColumnExchanger impl)
        {
            this._implementation = impl;
            // Links the pair both ways: this wrapper reaches the implementation through
            // _implementation, and the implementation records this wrapper as its ExternalObject.
            this._implementation.ExternalObject = this;
        }
        static ColumnExchanger()
        {
            // Runs the data grid's external object registration before the first instance or
            // static member of this type is used.
            DataGridExternalObjectRegistration.Init();
        }
        
        /// <summary>
        /// Gets or sets the column to move.
        /// </summary>
        public Infragistics.Controls.Grids.Column Column
        {
            get
            {
                // The implementation stores an internal column, and ToExternalObject maps it to
                // the public Column type before it is returned.
                return (Column)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.Column);
            }
            set
            {
                this.Implementation.Column = (Infragistics.Controls.Grid.Implementation.Column)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(value);
            }
        }
        
        internal Infragistics.Controls.Grid.Implementation.ColumnExchanger Implementation
        {
            get
            {
                return this._implementation;
            }
        }
        
        /// <summary>
        /// Explicit interface member, hidden from the public surface, that hands the wrapped
        /// implementation to code working through IWidgetExternalObject.
        /// </summary>
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
        
        /// <summary>
        /// Gets or sets the new index of the column.
        /// </summary>
        public int TargetIndex
        {
            get
            {
                return this.Implementation.TargetIndex;
            }
            set
            {
                this.Implementation.TargetIndex = value;
            }
        }
    }
}
