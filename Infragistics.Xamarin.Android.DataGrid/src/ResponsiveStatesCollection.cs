/*
 * Exposes a grid-implementation collection of responsive states as an observable collection of
 * public ResponsiveState wrappers. The internal constructor builds an adapter that wraps items on
 * the way out and unwraps them on the way in through WidgetUtilities. It then sets this wrapper as
 * the implementation's external object.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class ResponsiveStatesCollection : Infragistics.Collections.ObservableCollectionWrapper<ResponsiveState>, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        public ResponsiveStatesCollection() : 
            this(new Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection())
        {
        }
        
        /// <summary>
        /// The adapter is built during base construction, before _implementation is assigned. Items
        /// read from impl become public ResponsiveState wrappers, and public states added here are
        /// unwrapped to implementation states first.
        /// </summary>
        internal ResponsiveStatesCollection(Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection impl) :
            base(new Infragistics.Collections.AdapterNotifyCollection<Infragistics.Controls.Grids.ResponsiveState, Infragistics.Controls.Grid.Implementation.ResponsiveState>(impl, ((Infragistics.Controls.Grid.Implementation.ResponsiveState zz) => (Infragistics.Controls.Grids.ResponsiveState)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz)), ((Infragistics.Controls.Grids.ResponsiveState zz) => (Infragistics.Controls.Grid.Implementation.ResponsiveState)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz))))
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection _implementation;
        
        /// <summary>
        /// Executes once per type, before the first instance or static access, so the registration
        /// precedes every wrapper of this type.
        /// </summary>
        static ResponsiveStatesCollection()
        {
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ResponsiveStatesCollection Implementation
        {
            get
            {
                return _implementation;
            }
        }
        
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
    }
}
