/*
 * Public separator definition that adds no properties of its own and forwards everything to an
 * internal HeaderSeparator held by DefinitionBase.
 */
namespace Infragistics.Controls.Grids
{
    using Android.Util;
    using Infragistics.Core;
    using Infragistics.Core.Graphics;
    using Infragistics.Portable.Runtime;


    /// <summary>
    /// A separator at the top of a header.
    /// </summary>
    public partial class HeaderSeparator : DefinitionBase
    {

        /// <summary>
        /// Initializes a new instance of the HeaderSeparator class.
        /// </summary>
        public HeaderSeparator()
            : this(new Infragistics.Controls.Grid.Implementation.HeaderSeparator())
        {
        }


        internal HeaderSeparator(Infragistics.Controls.Grid.Implementation.HeaderSeparator impl) : base(impl)
        {
        }

        #region Implementation


        /// <summary>
        /// Hides the base property with the specific internal type. The cast depends on the
        /// constructor having passed a HeaderSeparator to the base.
        /// </summary>
        internal new Infragistics.Controls.Grid.Implementation.HeaderSeparator Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.HeaderSeparator)this._implementation;
            }
        }


        #endregion // Implementation

        /// <summary>
        /// Only the base handling runs, because this class has no property names of its own to
        /// forward.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
        }
    }
}
