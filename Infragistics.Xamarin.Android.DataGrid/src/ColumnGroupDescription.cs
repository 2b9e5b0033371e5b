/*
 * Describes how rows are grouped for one property path. It adds a display name, a value format and
 * a FormatText event to the sort direction that comes from ColumnSortDescription. The values live
 * in the internal ColumnGroupDescription, held in the base class's _implementation field. The
 * FormatText event keeps its own delegate list and subscribes to the implementation's event only
 * while that list is non-empty, converting each event's arguments to the public type before
 * calling handlers.
 */
namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Defines the grouping order and specifications for a column in the GroupDescriptions collection.
    /// </summary>
    public class ColumnGroupDescription : Infragistics.Controls.Grids.ColumnSortDescription
    {
        /// <summary>
        /// Public FormatText handlers; null when none are attached, which is the state the add and
        /// remove accessors test to decide whether to subscribe to or unsubscribe from the
        /// implementation.
        /// </summary>
        private Infragistics.Controls.Grids.FormatGroupTextEventHandler _formatText;
        public ColumnGroupDescription() : 
                this(new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription())
        {
        }
        public ColumnGroupDescription(string propertyPath) : 
                this(new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription(propertyPath))
        {
        }
        public ColumnGroupDescription(string propertyPath, Infragistics.Core.Controls.DataSource.ListSortDirection direction) : 
                this(new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription(propertyPath, direction))
        {
        }
        /// <summary>
        /// Passes impl to the base constructor, which stores it in _implementation; the
        /// Implementation property below casts it back to the group description type.
        /// </summary>
        internal ColumnGroupDescription(Infragistics.Controls.Grid.Implementation.ColumnGroupDescription impl) : 
                base(impl)
        {
        }
        
        /// <summary>
        /// Gets or sets the text that appears in the grouped row when the group is collapsed.
        /// </summary>
        public string DisplayName
        {
            get
            {
                return this.Implementation.DisplayName;
            }
            set
            {
                this.Implementation.DisplayName = value;
            }
        }
        
        /// <summary>
        /// Hides the base Implementation with a typed view; the cast holds because each constructor
        /// of this class supplies an internal ColumnGroupDescription.
        /// </summary>
        internal new Infragistics.Controls.Grid.Implementation.ColumnGroupDescription Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.ColumnGroupDescription)this._implementation;
            }
        }
        
        /// <summary>
        /// Gets or sets grouping string format for each distinct value.
        /// </summary>
        public string ValueFormat
        {
            get
            {
                return this.Implementation.ValueFormat;
            }
            set
            {
                this.Implementation.ValueFormat = value;
            }
        }
        
        /// <summary>
        /// Bridge attached to the implementation's FormatText event; it converts the internal event
        /// arguments to the public FormatGroupTextEventArgs and forwards them to the virtual
        /// overload.
        /// </summary>
        private void OnFormatText(object sender, Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs e)
        {
            this.OnFormatText((Infragistics.Controls.Grids.FormatGroupTextEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(e));
        }
        
        /// <summary>
        /// Raises FormatText to the public handlers with this wrapper as the sender; derived
        /// classes can override it to intercept. When no handler is attached, nothing is called.
        /// </summary>
        protected virtual void OnFormatText(Infragistics.Controls.Grids.FormatGroupTextEventArgs e)
        {
            if ((this._formatText != null))
            {
                this._formatText(this, e);
            }
        }
        
        public event Infragistics.Controls.Grids.FormatGroupTextEventHandler FormatText
        {
            add
            {
                Infragistics.Controls.Grids.FormatGroupTextEventHandler initialTargets = this._formatText;
                this._formatText = ((Infragistics.Controls.Grids.FormatGroupTextEventHandler)(System.Delegate.Combine(this._formatText, value)));
                // Subscribes only on the change from no handlers to some, so the bridge is
                // attached once however many public handlers are added: adding A then B subscribes
                // when A is added and not when B is.
                if ((((this._formatText != null) 
                            && (initialTargets == null)) 
                            && true))
                {
                    this.Implementation.FormatText += new Infragistics.Controls.Grid.Implementation.FormatGroupTextEventHandler(this.OnFormatText);
                }
                // The implementation is told about the change on every add, whether or not the
                // subscription changed.
                this.Implementation.OnEventChanged("FormatText");
            }
            remove
            {
                Infragistics.Controls.Grids.FormatGroupTextEventHandler initialTargets = this._formatText;
                this._formatText = ((Infragistics.Controls.Grids.FormatGroupTextEventHandler)(System.Delegate.Remove(this._formatText, value)));
                // Unsubscribes only when the last public handler goes; removing a handler that was
                // never added leaves the list as it was, so no unsubscribe happens.
                if ((((this._formatText == null) 
                            && (initialTargets != null)) 
                            && true))
                {
                    // A new delegate over the same method and target compares equal, so this
                    // removes the bridge that was added earlier.
                    this.Implementation.FormatText -= new Infragistics.Controls.Grid.Implementation.FormatGroupTextEventHandler(this.OnFormatText);
                }
                this.Implementation.OnEventChanged("FormatText");
            }
        }
    }
}
