/*
 * Exposes a grid-implementation collection of responsive phases as an observable collection of
 * public ResponsivePhase wrappers. The internal constructor wraps the implementation collection in
 * an adapter that converts items in both directions through WidgetUtilities. It then links the
 * implementation back to this wrapper as its external object.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class ResponsivePhasesCollection : Infragistics.Collections.ObservableCollectionWrapper<ResponsivePhase>, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        public ResponsivePhasesCollection() : 
            this(new Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection())
        {
        }
        
        /// <summary>
        /// Base construction runs first, so the adapter exists before _implementation is assigned.
        /// When the adapter reads, it maps implementation phases to their public wrappers, and when
        /// it writes, it unwraps public phases before they reach impl.
        /// </summary>
        internal ResponsivePhasesCollection(Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection impl) :
            base(new Infragistics.Collections.AdapterNotifyCollection<Infragistics.Controls.Grids.ResponsivePhase, Infragistics.Controls.Grid.Implementation.ResponsivePhase>(impl, ((Infragistics.Controls.Grid.Implementation.ResponsivePhase zz) => (Infragistics.Controls.Grids.ResponsivePhase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(zz)), ((Infragistics.Controls.Grids.ResponsivePhase zz) => (Infragistics.Controls.Grid.Implementation.ResponsivePhase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(zz))))
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

        internal readonly Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection _implementation;
        
        /// <summary>
        /// Runs once, before the first instance is created or a static member is used, so the
        /// data-grid registration is done before any wrapper of this type exists.
        /// </summary>
        static ResponsivePhasesCollection()
        {
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ResponsivePhasesCollection Implementation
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
