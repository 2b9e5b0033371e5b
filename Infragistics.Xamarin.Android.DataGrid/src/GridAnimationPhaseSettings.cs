using System;
using System.ComponentModel;
using Infragistics.Controls.Grids;
using Infragistics.Collections;
using Infragistics.Core;

namespace Infragistics.Controls.Grids {
    public partial class GridAnimationPhaseSettings : global::Infragistics.Portable.Runtime.IWidgetExternalObject, System.ComponentModel.INotifyPropertyChanged {
		
		/// <summary>
		/// Initializes a new instance of <see cref="GridAnimationPhaseSettings"/>.
		/// </summary>
		public GridAnimationPhaseSettings()
          : this(new Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings())
        {
		}
	
        /// <summary>
        /// Pairs this wrapper with an existing inner model. The back-reference set on the model
        /// lets code that holds only the inner model reach this wrapper.
        /// </summary>
        internal GridAnimationPhaseSettings(Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings impl)
        {
            this._implementation = impl;
            impl.ExternalObject = this;

            // The inner model does not have to implement INotifyPropertyChanged. When it does not,
            // nothing in this class raises PropertyChanged for changes made on the inner model.
            var inpc = impl as System.ComponentModel.INotifyPropertyChanged;
            if (null != inpc)
            {
                // This handler is not detached anywhere in this class. The inner model's event
                // therefore keeps a reference to this wrapper for as long as the model is
                // reachable.
                inpc.PropertyChanged += this.OnImplementation_PropertyChangedImpl;
            }
        }

        /// <summary>
        /// The static constructor runs once, before the first instance is created or any static
        /// member is used. This guarantees the registration has run before any wrapper of this type
        /// exists.
        /// </summary>
        static GridAnimationPhaseSettings()
        {
            DataGridExternalObjectRegistration.Init();
        }
		
        /// <summary>
        /// Readonly, so the wrapper stays bound to the same inner model for its whole life. Every
        /// property below reads and writes that model and stores no value of its own.
        /// </summary>
        internal readonly Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings _implementation;

		/// <summary>
		/// Gets or sets the <see cref="DesiredSubItemDurationMilliseconds"/> property.
		/// </summary>
		/// <remarks>
		/// If <see cref="ShouldItemsFinishSimultaneously"/> is <c>false</c>, the sub item duration is just the value of this property. Otherwise, the duration of the per subitem animation is set to be <see cref="DurationMilliseconds"/> minus <see cref="PerItemDelayMilliseconds"/>, as long as that value is not less than this value. If it is less than this value, then the value of this property is used and the duration of the entire phase has to be increased, as noted in the documentation for <see cref="DurationMilliseconds"/>.
		/// </remarks>
		public int DesiredSubItemDurationMilliseconds
		{
			get
			{
				return this.Implementation.DesiredSubItemDurationMilliseconds;
			}
			// The value goes straight to the inner model with no range check here. Zero, negative
			// or any other int is passed on unchanged, as in every setter of this class, and any
			// clamping or rejection is left to the inner model.
			set
			{
				this.Implementation.DesiredSubItemDurationMilliseconds = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="DurationMilliseconds"/> property.
		/// </summary>
		/// <remarks>
		/// The duration of the animation for this stage of the animation, not taking into account <see cref="HoldInitialMilliseconds"/>.
		/// </remarks>
		public int DurationMilliseconds
		{
			get
			{
				return this.Implementation.DurationMilliseconds;
			}
			set
			{
				this.Implementation.DurationMilliseconds = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="EasingFunctionType"/> property.
		/// </summary>
		public GridEasingFunctionType EasingFunctionType
		{
			get
			{
				return this.Implementation.EasingFunctionType;
			}
			set
			{
				this.Implementation.EasingFunctionType = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="HoldInitialMilliseconds"/> property.
		/// </summary>
		/// <remarks>
		/// The amount of time to wait before beginning this phase of the animation. Because this is part of the animation, when the user interacts with the grid this delay will be immediately cancelled when it becomes necessary.
		/// </remarks>
		public int HoldInitialMilliseconds
		{
			get
			{
				return this.Implementation.HoldInitialMilliseconds;
			}
			set
			{
				this.Implementation.HoldInitialMilliseconds = value;
			}
		}
		
		/// <summary>
		/// Returns the same instance as the field. A get always reflects the inner model's current
		/// value, including changes made to the model directly rather than through this wrapper.
		/// </summary>
		internal Infragistics.Controls.Grid.Implementation.GridAnimationPhaseSettings Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		
		/// <summary>
		/// Explicit interface implementation, so it is visible only through an
		/// IWidgetExternalObject reference. It hands out the same inner model as Implementation.
		/// </summary>
		object global::Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="PerItemDelayMilliseconds"/> property.
		/// </summary>
		/// <remarks>
		/// The per item delay is initial delay of each item in the main animation phase, if <see cref="ShouldItemsFinishSimultaneously"/> is set. Otherwise, it has no effect.
		/// </remarks>
		public int PerItemDelayMilliseconds
		{
			get
			{
				return this.Implementation.PerItemDelayMilliseconds;
			}
			set
			{
				this.Implementation.PerItemDelayMilliseconds = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="ShouldItemsFinishSimultaneously"/> property.
		/// </summary>
		/// <remarks>
		/// When the main animation phase of an animation is relevant to a collection of items, such as rows or cells, this property specifies how to approach the animations of the subitems. By default, it is false, and means that there will be an animation for each subitem starting at the same time, probably with <see cref="HoldInitialMilliseconds"/> as the same among the animations. If this is set, then the durations of each animation will differ based on <see cref="DurationMilliseconds"/>, <see cref="PerItemDelayMilliseconds"/>, and <see cref="DesiredSubItemDurationMilliseconds"/>.
		/// </remarks>
		public bool ShouldItemsFinishSimultaneously
		{
			get
			{
				return this.Implementation.ShouldItemsFinishSimultaneously;
			}
			set
			{
				this.Implementation.ShouldItemsFinishSimultaneously = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the <see cref="SubItemDurationMilliseconds"/> property.
		/// </summary>
		/// <remarks>
		/// The duration for each individual sub item animation in this phase of the animation. This is the duration for each row in a phase associated with rows, or the duration for each column
		/// in a phase associated with columns. This only applies when <see cref="ShouldItemsFinishSimultaneously"/> is set.
		/// </remarks>
		public int SubItemDurationMilliseconds
		{
			get
			{
				return this.Implementation.SubItemDurationMilliseconds;
			}
			set
			{
				this.Implementation.SubItemDurationMilliseconds = value;
			}
		}
		
        /// <summary>
        /// The inner sender is dropped and only the property name is passed on. The event is raised
        /// again with this wrapper as sender.
        /// </summary>
        private void OnImplementation_PropertyChangedImpl(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnImplementation_PropertyChanged(e.PropertyName);
        }

        /// <summary>
        /// Internal virtual, so a derived wrapper can extend the set of names it re-raises. Null
        /// and empty names are both re-raised as "", which under the INotifyPropertyChanged
        /// convention means all properties may have changed. Listeners here never receive a null
        /// name.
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
            // Only the names listed here are re-raised, and any other name from the inner model is
            // dropped. Each string must match the public property name exactly. A renamed or added
            // property needs its case updated here, or its changes go unannounced.
            switch (propertyName)
            {
                case "DesiredSubItemDurationMilliseconds":
                case "DurationMilliseconds":
                case "EasingFunctionType":
                case "HoldInitialMilliseconds":
                case "PerItemDelayMilliseconds":
                case "ShouldItemsFinishSimultaneously":
                case "SubItemDurationMilliseconds":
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
                // The wrapper, not the inner model, is the sender. Listeners can therefore compare
                // the sender against the object they subscribed to.
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
		}
		
		/// <summary>
		/// Occurs when a property value changes.
		/// </summary>
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
	}
}
