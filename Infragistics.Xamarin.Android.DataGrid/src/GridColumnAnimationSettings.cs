using System;
using System.ComponentModel;
using Infragistics.Controls.Grids;
using Infragistics.Collections;
using Infragistics.Core;

namespace Infragistics.Controls.Grids {
    public partial class GridColumnAnimationSettings : global::Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// Initializes a new instance of <see cref="GridColumnAnimationSettings"/>.
		/// </summary>
		public GridColumnAnimationSettings()
          : this(new Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings())
        {
		}
	
        /// <summary>
        /// Pairs this wrapper with an existing inner model. The model gets a back-reference to this
        /// wrapper, and its change notifications are forwarded only when it implements
        /// INotifyPropertyChanged. Otherwise nothing in this class raises PropertyChanged for model
        /// changes.
        /// </summary>
        internal GridColumnAnimationSettings(Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings impl)
        {
            this._implementation = impl;
            impl.ExternalObject = this;

            var inpc = impl as System.ComponentModel.INotifyPropertyChanged;
            if (null != inpc)
            {
                // This handler is not detached anywhere in this class, so the inner model keeps
                // this wrapper reachable for as long as the model lives.
                inpc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
            }
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used. This
        /// guarantees the registration has run before any wrapper of this type exists.
        /// </summary>
        static GridColumnAnimationSettings()
        {
            DataGridExternalObjectRegistration.Init();
        }
		
        /// <summary>
        /// Readonly, so the wrapper stays bound to one inner model. All twelve phase properties
        /// below read and write through it, and none keeps a value of its own.
        /// </summary>
        internal readonly Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings _implementation;

		/// <summary>
		/// Gets or sets the <see cref="ColumnAddingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being created.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnAddingMainPhase
		{
			get
			{
				// As in every phase getter of this class, the inner model holds an inner phase
				// object, and ToExternalObject converts it back to its wrapper on each get. The
				// cast throws InvalidCastException if that conversion yields a different type.
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnAddingMainPhase);
			}
			set
			{
				// As in every phase setter of this class, only the unwrapped inner model is
				// stored, and no reference to the wrapper passed in is kept here. The cast to
				// IWidgetExternalObject cannot fail for a non-null value, since
				// GridAnimationPhaseSettings implements that interface.
				this.Implementation.ColumnAddingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnAddingPrePhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being created. This will run before the positions of the components are computed.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnAddingPrePhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnAddingPrePhase);
			}
			set
			{
				this.Implementation.ColumnAddingPrePhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnExchangingCleanupPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with two columns being exchanged, that will act as the last step to smoothly move the columns to their final destinations. This will run after new components are computed due to the column exchange.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnExchangingCleanupPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnExchangingCleanupPhase);
			}
			set
			{
				this.Implementation.ColumnExchangingCleanupPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnExchangingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with two columns being exchanged. This will run after new components are created due to the column exchange.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnExchangingMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnExchangingMainPhase);
			}
			set
			{
				this.Implementation.ColumnExchangingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnHidingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being hidden.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnHidingMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnHidingMainPhase);
			}
			set
			{
				this.Implementation.ColumnHidingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnHidingPostPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being hidden, that will act as the last step to smoothly move ui to its final destinations. This will run after new components are computed due to the hidden column.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnHidingPostPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnHidingPostPhase);
			}
			set
			{
				this.Implementation.ColumnHidingPostPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnMovingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being moved. This will run after new components are computed due to the column move.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnMovingMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnMovingMainPhase);
			}
			set
			{
				this.Implementation.ColumnMovingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnMovingPrePhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being moved. This will execute before new components are computed, due to the column move.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnMovingPrePhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnMovingPrePhase);
			}
			set
			{
				this.Implementation.ColumnMovingPrePhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnPropertyUpdatingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with the properties of a column being changed, which can affect layout, potentially.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnPropertyUpdatingMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnPropertyUpdatingMainPhase);
			}
			set
			{
				this.Implementation.ColumnPropertyUpdatingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnResizingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being resized.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnResizingMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnResizingMainPhase);
			}
			set
			{
				this.Implementation.ColumnResizingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnShowingMainPhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being shown.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnShowingMainPhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnShowingMainPhase);
			}
			set
			{
				this.Implementation.ColumnShowingMainPhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ColumnShowingPrePhase"/> property.
		/// </summary>
		/// <remarks>
		/// The animation associated with a column being shown. This will occur before new components are computed, due to the column being shown.
		/// </remarks>
		public GridAnimationPhaseSettings ColumnShowingPrePhase
		{
			get
			{
				return (GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ColumnShowingPrePhase);
			}
			set
			{
				this.Implementation.ColumnShowingPrePhase = (Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject((global::Infragistics.Portable.Runtime.IWidgetExternalObject)value);
			}
		}
		
		/// <summary>
		/// Returns the same instance as the field, so each get reflects the inner model's current
		/// state.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.GridColumnAnimationSettings Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		/// <summary>
		/// Explicit, so it is visible only through an IWidgetExternalObject reference. It returns
		/// the same object as Implementation.
		/// </summary>
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
        /// <summary>
        /// The inner sender is discarded and only the name is passed on. The event is raised again
        /// with this wrapper as sender.
        /// </summary>
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Internal virtual, so a derived wrapper can add names. Null and empty names both become
        /// "", which under the INotifyPropertyChanged convention means all properties may have
        /// changed. Listeners never receive a null name.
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
            // One case per phase property, twelve in all. Each string must match the public
            // property name exactly, and their order has no effect on behavior. Any other name
            // from the inner model is dropped. A renamed or added phase property needs its case
            // updated here, or its changes go unannounced.
            switch (propertyName)
            {
                case "ColumnAddingMainPhase":
                case "ColumnAddingPrePhase":
                case "ColumnExchangingCleanupPhase":
                case "ColumnExchangingMainPhase":
                case "ColumnHidingMainPhase":
                case "ColumnHidingPostPhase":
                case "ColumnMovingMainPhase":
                case "ColumnMovingPrePhase":
                case "ColumnPropertyUpdatingMainPhase":
                case "ColumnResizingMainPhase":
                case "ColumnShowingMainPhase":
                case "ColumnShowingPrePhase":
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
            // With no subscribers nothing is raised and no event args are allocated.
            if (null != this.PropertyChanged)
            {
                // The sender is this wrapper, not the inner model, so listeners see the object
                // they subscribed to.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
		}
		
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
}
