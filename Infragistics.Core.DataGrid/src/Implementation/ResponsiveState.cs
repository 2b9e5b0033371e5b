using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Width-triggered state made of ordered phases, raising entering, entered and exited events.
    /// </summary>
    [WidgetDependencyProperty]
    [Widget]
	class ResponsiveState : IWidgetInternalObject, IXFWidgetInternalObject
	{
        #region External Object Support

        /// <summary>
        /// Held weakly so the state does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                    return null;

                return _xfExternalObject.Target;
            }
            set
            {
                if (value == null)
                {
                    _xfExternalObject = null;
                    return;
                }

                _xfExternalObject = new WeakReference(value);
            }
        }
        object IXFWidgetInternalObject.XFExternalObject
        {
            // Falls back to the factory when no live wrapper is held.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
        #endregion //External Object Support

        /// <summary>
        /// Empty hook that derived types may override; this class does not call it.
        /// </summary>
        internal virtual void OnEventChanged(string eventName)
        { 
        }

		private bool _isManualState;

		/// <summary>
		/// Created once and never replaced, so ResponsivePhases is never null.
		/// </summary>
		private ResponsivePhasesCollection _responsivePhases = new ResponsivePhasesCollection();

		public ResponsiveState()
		{
			this.MaximumWidth = double.MaxValue;
		}

        #region Public Properties
        /// <summary>
        /// MaximumWidth is set in the constructor, so it starts at double.MaxValue.
        /// </summary>
        public string Name { get; set; }

		/// <summary>
		/// Gets or sets the width to the data grid area where the state is to be triggered.
		/// </summary>
		/// <value>The default value is 0.</value>
		/// <remarks><para class="note"><b>Note:</b> If this value equals 0 and <see cref="MaximumWidth"/> equals <see cref="double.MaxValue"/> then the the state is not used.</para></remarks>
        [JAVASuppressWidgetMember]
        [TreatAsDP]
		public double MinimumWidth { get; set; }

		/// <summary>
		/// Gets or sets the width to the data grid area where the state is to be triggered.
		/// </summary>
		/// <value>The default value is <see cref="double.MaxValue"/>.</value>
		/// <remarks><para class="note"><b>Note:</b> If this value equals <see cref="double.MaxValue"/> and <see cref="MinimumWidth"/> equals 0 then the the state is not used.</para></remarks>
        [JAVASuppressWidgetMember]
        [TreatAsDP]
		public double MaximumWidth { get; set; }

        #endregion //Public Properties

        #region Public Events


		/// <summary>
		/// Entering of the state.
		/// </summary>
		public event ResponsiveStateEnteringEventHandler StateEntering;

		/// <summary>
		/// Entered the state.
		/// </summary>
		public event ResponsiveStateEnteredEventHandler StateEntered;

		/// <summary>
		/// Exited the state.
		/// </summary>
		public event ResponsiveStateExitedEventHandler StateExited;

        #endregion //Public Events

        #region Properties

		/// <summary>
		/// Gets or sets whether this state is used by the data grid. 
		/// </summary>
		/// <value>The default value is false.</value>
		/// <remarks><para class="note"><b>Note:</b> When IsManualState is false the state will be automatically detected each time the data grid area changes its width. </para></remarks>
		public bool IsManualState
		{
			get { return _isManualState; }
			// Only stores the flag; nothing in this class reacts to the change.
			set
			{
                _isManualState = value;
			}
		}
		
		/// <summary>
		/// Gets the index of the active phase in its collection.
		/// </summary>
		internal int ActivePhase { get; set; }

		/// <summary>
		/// Gets the collection of responsive phases.
		/// </summary>
		public ResponsivePhasesCollection ResponsivePhases
		{
			get 
			{ 
				return this._responsivePhases;
			}
		}
		#endregion //Properties

        #region Internal Methods

        #region Methods

        /// <summary>
        /// Add a responsive phase to this collection.
        /// </summary>
        /// <param name="phase">An instance of <see cref="ResponsivePhase"/> to be added to this collection.</param>
        /// <returns>the instance of the method caller</returns>
        public ResponsiveState AddResponsivePhase(ResponsivePhase phase)
	    {
	        // Returns this state for chaining; the phase is added without a null or duplicate
	        // check.
	        this.ResponsivePhases.Add(phase);
	        return this;
	    }
        
        /// <summary>
        /// Add a responsive phase to this collection.
        /// </summary>
        /// <returns>An instance of <see cref="ResponsivePhase"/> added to this collection.</returns>
        public ResponsivePhase AddResponsivePhase()
	    {
	        // Returns the new phase, not the state, so it can be configured directly.
	        ResponsivePhase phase = new ResponsivePhase();
            this.ResponsivePhases.Add(phase);
	        return phase;
	    }

		#endregion //Methods

        #region EventDispatcher

        /// <summary>
        /// The handler null check means nothing is allocated or raised when no one subscribes.
        /// </summary>
        internal void OnStateEntering()
        {
            // A new args object is created for each raise and carries no data.
            if (this.StateEntering != null)
            {
                this.StateEntering(this, new ResponsiveStateEnteringEventArgs());
            }
        }
        internal void OnStateEntered()
        {
            if (this.StateEntered != null)
            {
                this.StateEntered(this, new ResponsiveStateEnteredEventArgs());
            }
        }
        internal void OnStateExited()
        {
            if (this.StateExited != null)
            {
                this.StateExited(this, new ResponsiveStateExitedEventArgs());
            }
        }

        #endregion //EventDispatcher

        #endregion //Internal Methods
    }
}
