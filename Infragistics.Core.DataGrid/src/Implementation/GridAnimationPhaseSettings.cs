namespace Infragistics.Controls.Grid.Implementation
{
	using System;
	using Infragistics.Portable.Runtime;
	using System.ComponentModel;



    /// <summary>
    /// Describes the desired animation characteristics for a single animation phase.
    /// </summary>
    [Widget]
	internal class GridAnimationPhaseSettings : IWidgetInternalObject, IXFWidgetInternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Held weakly, so this object never keeps its external wrapper alive. Once the wrapper is
		/// collected, the getter yields null.
		/// </summary>
		private WeakReference _xfExternalObject;
        /// <summary>
        /// Unlike the weak reference above, this field holds its external object strongly.
        /// </summary>
        internal Object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                return this._xfExternalObject == null ? null : this._xfExternalObject.Target;
            }
            set
            {
                this._xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        #region Explicit InternalObject implementation

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                // Falls back to the factory when no wrapper was set or when the weak target has
                // already been collected.
                return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        #endregion

        internal const string DurationMillisecondsPropertyName = "DurationMilliseconds";
		private int _durationMilliseconds = 300;

		/// <summary>
		/// Gets or sets the time that the main phase of the animation should take to execute.
		/// </summary>
		public int DurationMilliseconds
		{
			get
			{
				return this._durationMilliseconds;
			}
            // Every setter in this class raises PropertyChanged only when the value actually
            // differs, so assigning the current value is silent.
            set
            {
                int old = this._durationMilliseconds;
                this._durationMilliseconds = value;
                if (old != this._durationMilliseconds)
                    this.OnPropertyChanged(DurationMillisecondsPropertyName, old, this._durationMilliseconds);
            }
		}

        internal const string HoldInitialMillisecondsPropertyName = "HoldInitialMilliseconds";
		private int _holdInitialMilliseconds = 0;

		/// <summary>
		/// Gets or sets the time to hold the initial state if this is the first phase to execute.
		/// </summary>
		public int HoldInitialMilliseconds
		{
			get
			{
				return this._holdInitialMilliseconds;
			}
            set
            {
                int old = this._holdInitialMilliseconds;
                this._holdInitialMilliseconds = value;
                if (old != this._holdInitialMilliseconds)
                    this.OnPropertyChanged(HoldInitialMillisecondsPropertyName, old, this._holdInitialMilliseconds);
            }
		}

        internal const string PerItemDelayMillisecondsPropertyName = "PerItemDelayMilliseconds";
		/// <summary>
		/// The -1 here must match the WidgetDefaultNumber attribute below; change both together.
		/// </summary>
		private int _perItemDelayMilliseconds = -1;

		/// <summary>
		/// Gets or sets the delay to add between the start of each sequential item. This is used with ShouldItemsFinishSimultaneously to create a staggered effect.
		/// </summary>
		[WidgetDefaultNumber(-1)]
		public int PerItemDelayMilliseconds
		{
			get
			{
				return this._perItemDelayMilliseconds;
			}
			set
			{
				int old = this._perItemDelayMilliseconds;
				this._perItemDelayMilliseconds = value;
				if (old != this._perItemDelayMilliseconds)
					this.OnPropertyChanged(PerItemDelayMillisecondsPropertyName, old, this._perItemDelayMilliseconds);
			}
		}

        internal const string SubItemDurationMillisecondsPropertyName = "SubItemDurationMilliseconds";
		/// <summary>
		/// The -1 here must match the WidgetDefaultNumber attribute below; change both together.
		/// </summary>
		private int _subItemDurationMilliseconds = -1;

		/// <summary>
		/// Gets or sets the exact duration that should be used for each of the sub-items being animated. This will always take precedence over DesiredSubItemDurationMilliseconds when > 0.
		/// </summary>
		[WidgetDefaultNumber(-1)]
		public int SubItemDurationMilliseconds
		{
			get
			{
				return this._subItemDurationMilliseconds;
			}
			set
			{
				int old = this._subItemDurationMilliseconds;
				this._subItemDurationMilliseconds = value;
				if (old != this._subItemDurationMilliseconds)
                    this.OnPropertyChanged(SubItemDurationMillisecondsPropertyName, old, this._subItemDurationMilliseconds);
			}
		}

        internal const string DesiredSubItemDurationMillisecondsPropertyName = "DesiredSubItemDurationMilliseconds";
		private int _desiredSubItemDurationMilliseconds = 300;

		/// <summary>
		/// Gets or sets the duration that each individual sub-item animation should have if possible.This will be disregarded if SubItemDurationMilliseconds > 0 or if the total allowable duration is less than the desired duration per item, and all items must animate.
		/// </summary>
		public int DesiredSubItemDurationMilliseconds
		{
			get
			{
				return this._desiredSubItemDurationMilliseconds;
			}
			set
			{
				int old = this._desiredSubItemDurationMilliseconds;
				this._desiredSubItemDurationMilliseconds = value;
				if (old != this._desiredSubItemDurationMilliseconds)
                    this.OnPropertyChanged(DesiredSubItemDurationMillisecondsPropertyName, old, this._desiredSubItemDurationMilliseconds);
			}
		}

        internal const string ShouldItemsFinishSimultaneouslyPropertyName = "ShouldItemsFinishSimultaneously";
		private bool _shouldItemsFinishSimultaneously = false;

		/// <summary>
		/// Gets or sets a value indicating whether all necessary items should be given enough time to finish the animation by disabling wider usage of available time.
		/// </summary>
		public bool ShouldItemsFinishSimultaneously
		{
			get
			{
				return this._shouldItemsFinishSimultaneously;
			}
			set
			{
				bool old = this._shouldItemsFinishSimultaneously;
				this._shouldItemsFinishSimultaneously = value;
				if (old != this._shouldItemsFinishSimultaneously)
                    this.OnPropertyChanged(ShouldItemsFinishSimultaneouslyPropertyName, old, this._shouldItemsFinishSimultaneously);
			}
		}

        internal const string EasingFunctionTypePropertyName = "EasingFunctionType";
		private GridEasingFunctionType _easingFunctionType = GridEasingFunctionType.CubicInOut;

		/// <summary>
		/// Gets or sets the type of the easing function to use for this animation. This is used when animating values linearly (through time).
		/// </summary>
		public GridEasingFunctionType EasingFunctionType
		{
			get
			{
				return this._easingFunctionType;
			}
			set
			{
				GridEasingFunctionType old = this._easingFunctionType;
				this._easingFunctionType = value;
				if (old != this._easingFunctionType)
                    this.OnPropertyChanged(EasingFunctionTypePropertyName, old, this._easingFunctionType);
			}
		}

        #region IDependencyPropertyChangeListener

        /// <summary>
        /// Only the property name reaches listeners. oldValue and newValue are not passed on, so a
        /// listener must read the current value back from the sender.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion IDependencyPropertyChangeListener

		/// <summary>
		/// Creates a clone of this instance.
		/// </summary>
        [SuppressWidgetMember]
		public GridAnimationPhaseSettings Clone()
		{
			// Every settable property must be listed here, or the clone silently keeps that
			// field's initializer value. The copy starts with no PropertyChanged subscribers and
			// no external objects. The initializer runs the setters, but nothing can be listening
			// yet.
			return new GridAnimationPhaseSettings()
			{
				DurationMilliseconds = this.DurationMilliseconds,
				EasingFunctionType = this.EasingFunctionType,
				HoldInitialMilliseconds = this.HoldInitialMilliseconds,
				PerItemDelayMilliseconds = this.PerItemDelayMilliseconds,
				ShouldItemsFinishSimultaneously = this.ShouldItemsFinishSimultaneously,
				SubItemDurationMilliseconds = this.SubItemDurationMilliseconds,
				DesiredSubItemDurationMilliseconds = this.DesiredSubItemDurationMilliseconds
			};
		}
	}
}
