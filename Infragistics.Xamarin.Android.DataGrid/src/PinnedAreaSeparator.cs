namespace Infragistics.Controls.Grids
{
    using Android.Util;
    using Infragistics.Core;
    using Infragistics.Core.Graphics;
    using Infragistics.Portable.Runtime;


    /// <summary>
    /// A separator used between each of the pinned areas in the grid.
    /// </summary>
    public partial class PinnedAreaSeparator : DefinitionBase
    {

        /// <summary>
        /// Initializes a new instance of the PinnedAreaSeparator class.
        /// </summary>
        public PinnedAreaSeparator()
            : this(new Infragistics.Controls.Grid.Implementation.PinnedAreaSeparator())
        {
        }


        internal PinnedAreaSeparator(Infragistics.Controls.Grid.Implementation.PinnedAreaSeparator impl) : base(impl)
        {
        }

        #region Implementation


        /// <summary>
        /// The cast relies on the constructor having supplied a PinnedAreaSeparator implementation.
        /// </summary>
        internal new Infragistics.Controls.Grid.Implementation.PinnedAreaSeparator Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.PinnedAreaSeparator)this._implementation;
            }
        }


        #endregion // Implementation

        /// <summary>
        /// Adds no names of its own; all notification goes through the base.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
}
