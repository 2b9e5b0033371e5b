using System;
using System.ComponentModel;
using Infragistics.Controls.Grids;
using Infragistics.Collections;
using Infragistics.Core;

namespace Infragistics.Controls.Grids {
    public partial class GridAnimationSettings : global::Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// Initializes a new instance of <see cref="GridAnimationSettings"/>.
		/// </summary>
		public GridAnimationSettings()
          : this(new Infragistics.Controls.Grid.Implementation.GridAnimationSettings())
        {
		}
	
        /// <summary>
        /// Pairs this wrapper with an existing inner model, as in GridAnimationPhaseSettings. The
        /// model gets a back-reference to this wrapper, and its change notifications are forwarded
        /// only if it implements INotifyPropertyChanged.
        /// </summary>
        internal GridAnimationSettings(Infragistics.Controls.Grid.Implementation.GridAnimationSettings impl)
        {
            this._implementation = impl;
            impl.ExternalObject = this;

            var inpc = impl as System.ComponentModel.INotifyPropertyChanged;
            if (null != inpc)
            {
                // This handler is not detached anywhere in this class, so the inner model keeps
                // this wrapper reachable while the model lives.
                inpc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so the
        /// registration always precedes any wrapper of this type.
        /// </summary>
        static GridAnimationSettings()
        {
            DataGridExternalObjectRegistration.Init();
        }
		
        /// <summary>
        /// Readonly. All three phase properties read and write through this one inner model.
        /// </summary>
        internal readonly Infragistics.Controls.Grid.Implementation.GridAnimationSettings _implementation;

		/// <summary>
		/// Gets or sets the <see cref="CellActivationMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// See <see cref="CellDataLoadedMainPhase"/>.
		/// </remarks>
		public GridAnimationPhaseSettings CellActivationMainPhase
		{
			get
			{
				// The inner model stores inner phase objects, not wrappers. Each get converts back
				// through ToExternalObject, and the cast throws InvalidCastException if the result
				// is not a GridAnimationPhaseSettings.
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.CellActivationMainPhase);
			}
			set
			{
				// Only the unwrapped inner model is assigned, and this class keeps no reference to
				// the wrapper passed in. The cast to IWidgetExternalObject cannot fail for a
				// non-null value, because GridAnimationPhaseSettings implements that interface.
				this.Implementation.CellActivationMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="CellDataLoadedMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with newly loaded data. This will not be done for data in the initial load unless <see cref="GridSettings"/> <see cref="GridSettings"/>.<see cref="GridSettings.AnimateInitialDataLoad">AnimateInitialDataLoad</see> is enabled.
		/// </remarks>
		public GridAnimationPhaseSettings CellDataLoadedMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.CellDataLoadedMainPhase);
			}
			set
			{
				this.Implementation.CellDataLoadedMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		internal Infragistics.Controls.Grid.Implementation.GridAnimationSettings Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		/// <summary>
		/// Explicit, so it is reachable only through the interface. It returns the same object as
		/// Implementation.
		/// </summary>
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="RowSelectionMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation phase used when the state of a row's selection changes.
		/// </remarks>
		public GridAnimationPhaseSettings RowSelectionMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.RowSelectionMainPhase);
			}
			set
			{
				this.Implementation.RowSelectionMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Null or empty names are re-raised as "", meaning all properties. This class listens only
        /// to its own inner model, not to the phase wrappers. A change inside a phase is announced
        /// here only if the inner model itself raises that phase's property name.
        /// </summary>
        internal virtual void OnImplementation_PropertyChanged(System.String propertyName)
        {
            // This event handler is used when the .NET code underlying this platform-specific code
            // needs to raise a new change notification.
            if (System.String.IsNullOrEmpty(propertyName))
            {
                OnPropertyChanged("");
                return;
            }
            // Names must match the property names exactly, and any unlisted name is dropped. A new
            // phase property needs a case here.
            switch (propertyName)
            {
                case "CellActivationMainPhase":
                case "CellDataLoadedMainPhase":
                case "RowSelectionMainPhase":
                    OnPropertyChanged(propertyName);
                    break;
            }
        }

        /// <summary>
        /// Raises the <see cref="PropertyChanged"/>  event.
        /// </summary>
		/// <param name="propertyName">Name of the changed property.</param>
		protected virtual void OnPropertyChanged(string propertyName)
		{
            if (null != this.PropertyChanged)
            {
                // The sender is this wrapper, not the inner model. With no subscribers nothing is
                // raised.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
		}
		
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
}
