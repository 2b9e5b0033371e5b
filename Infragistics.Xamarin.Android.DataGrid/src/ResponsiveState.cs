/*
 * Wraps a grid-implementation responsive state for the Android API, passing the name, the
 * manual-state flag and the width limits to the implementation and exposing its phases. Widths are
 * stored in pixels: the properties read and write dip, while the Set methods accept any Android
 * unit. The three state events are bridged lazily. The wrapper subscribes to an implementation
 * event only when its own handler list goes from empty to non-empty. Each bridged call converts
 * the implementation's event arguments to the public type and invokes the handlers with this
 * wrapper as sender.
 */
using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class ResponsiveState : Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        public ResponsiveState() : 
            this(new Infragistics.Controls.Grid.Implementation.ResponsiveState())
        {
        }
        
        /// <summary>
        /// Links the implementation back to this wrapper, so conversions that start from the
        /// implementation object can arrive at this instance.
        /// </summary>
        internal ResponsiveState(Infragistics.Controls.Grid.Implementation.ResponsiveState impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveState _implementation;
        
        static ResponsiveState()
        {
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ResponsiveState Implementation
        {
            get
            {
                return _implementation;
            }
        }
        
        public bool IsManualState { get { return this.Implementation.IsManualState; } set { this.Implementation.IsManualState = value; } }
        
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
        
        /// <summary>
        /// The getter always reports dip. Example: after SetMaximumWidth(ComplexUnitType.Px, 300),
        /// the converter receives 300 with unit Px. Reading MaximumWidth then converts the stored
        /// pixel value back as Dip, so the number read need not be 300.
        /// </summary>
        public double MaximumWidth { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MaximumWidth); } set { this.Implementation.MaximumWidth = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        /// <summary>
        /// Lets callers give the width in any Android unit; the value is converted to pixels before
        /// the implementation stores it.
        /// </summary>
        public void SetMaximumWidth(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.MaximumWidth = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        public double MinimumWidth { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.MinimumWidth); } set { this.Implementation.MinimumWidth = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        /// <summary>
        /// Stores the lower width bound, converted the same way as in SetMaximumWidth.
        /// </summary>
        public void SetMinimumWidth(Android.Util.ComplexUnitType unit, double value)
        {
            this.Implementation.MinimumWidth = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        public string Name { get { return this.Implementation.Name; } set { this.Implementation.Name = value; } }
        
        /// <summary>
        /// Looked up through WidgetUtilities on each read rather than held in a field of this
        /// wrapper.
        /// </summary>
        public ResponsivePhasesCollection ResponsivePhases { get { return (Infragistics.Controls.Grids.ResponsivePhasesCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.ResponsivePhases); } }
        
        /// <summary>
        /// Creates the phase on the implementation and returns its public wrapper.
        /// </summary>
        public Infragistics.Controls.Grids.ResponsivePhase AddResponsivePhase()
        {
            return (Infragistics.Controls.Grids.ResponsivePhase)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.AddResponsivePhase());
        }
        
        /// <summary>
        /// Unwraps the given phase to its implementation object before adding it, and returns what
        /// the implementation gives back, wrapped and cast to ResponsiveState.
        /// </summary>
        public Infragistics.Controls.Grids.ResponsiveState AddResponsivePhase(Infragistics.Controls.Grids.ResponsivePhase phase)
        {
            return (Infragistics.Controls.Grids.ResponsiveState)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(this.Implementation.AddResponsivePhase((Infragistics.Controls.Grid.Implementation.ResponsivePhase)Infragistics.Portable.Runtime.WidgetUtilities.FromExternalObject(phase)));
        }
        
        /// <summary>
        /// Target of the implementation event: converts the implementation arguments to the public
        /// type, then raises the public event through the overridable method.
        /// </summary>
        private void OnStateEntered(object sender, Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs eventArgs)
        {
            this.OnStateEntered((Infragistics.Controls.Grids.ResponsiveStateEnteredEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(eventArgs));
        }
        
        protected virtual void OnStateEntered(Infragistics.Controls.Grids.ResponsiveStateEnteredEventArgs e)
        {
            // Copying the delegate to a local first means that a handler removed on another thread
            // between the check and the call cannot cause a null invocation.
            var handler = _stateEntered;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private Infragistics.Controls.Grids.ResponsiveStateEnteredEventHandler _stateEntered;
        
        public event Infragistics.Controls.Grids.ResponsiveStateEnteredEventHandler StateEntered
        {
            // Example: the first add finds h null and a non-null list afterwards, so it subscribes
            // to the implementation once. A second add finds h already set and skips that step.
            // Adding null to an empty list leaves it null, so nothing is hooked.
            add
            {
                var h = _stateEntered;
                _stateEntered += value;
                if (_stateEntered != null && h == null)
                {
                    this.Implementation.StateEntered += this.OnStateEntered;
                }
                // Reported on every add, whether or not the implementation subscription changed.
                this.Implementation.OnEventChanged("StateEntered");
            }
            remove
            {
                var h = _stateEntered;
                _stateEntered -= value;
                // Unhooks only when the last handler goes. Removing a handler that was never added
                // leaves the list unchanged, so the implementation subscription stays as it was.
                if (_stateEntered == null && h != null)
                {
                    this.Implementation.StateEntered -= this.OnStateEntered;
                }
                this.Implementation.OnEventChanged("StateEntered");
            }
        }
        
        private void OnStateEntering(object sender, Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs eventArgs)
        {
            this.OnStateEntering((Infragistics.Controls.Grids.ResponsiveStateEnteringEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(eventArgs));
        }
        
        protected virtual void OnStateEntering(Infragistics.Controls.Grids.ResponsiveStateEnteringEventArgs e)
        {
            var handler = _stateEntering;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private Infragistics.Controls.Grids.ResponsiveStateEnteringEventHandler _stateEntering;
        
        /// <summary>
        /// Uses the same rule as StateEntered: subscribe on the first handler, unsubscribe on the
        /// last, and report every change to the implementation.
        /// </summary>
        public event Infragistics.Controls.Grids.ResponsiveStateEnteringEventHandler StateEntering
        {
            add
            {
                var h = _stateEntering;
                _stateEntering += value;
                if (_stateEntering != null && h == null)
                {
                    this.Implementation.StateEntering += this.OnStateEntering;
                }
                this.Implementation.OnEventChanged("StateEntering");
            }
            remove
            {
                var h = _stateEntering;
                _stateEntering -= value;
                if (_stateEntering == null && h != null)
                {
                    this.Implementation.StateEntering -= this.OnStateEntering;
                }
                this.Implementation.OnEventChanged("StateEntering");
            }
        }
        
        private void OnStateExited(object sender, Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs eventArgs)
        {
            this.OnStateExited((Infragistics.Controls.Grids.ResponsiveStateExitedEventArgs)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject(eventArgs));
        }
        
        protected virtual void OnStateExited(Infragistics.Controls.Grids.ResponsiveStateExitedEventArgs e)
        {
            var handler = _stateExited;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private Infragistics.Controls.Grids.ResponsiveStateExitedEventHandler _stateExited;
        
        /// <summary>
        /// Same bridging rule as the other two events, applied here to StateExited.
        /// </summary>
        public event Infragistics.Controls.Grids.ResponsiveStateExitedEventHandler StateExited
        {
            add
            {
                var h = _stateExited;
                _stateExited += value;
                if (_stateExited != null && h == null)
                {
                    this.Implementation.StateExited += this.OnStateExited;
                }
                this.Implementation.OnEventChanged("StateExited");
            }
            remove
            {
                var h = _stateExited;
                _stateExited -= value;
                if (_stateExited == null && h != null)
                {
                    this.Implementation.StateExited -= this.OnStateExited;
                }
                this.Implementation.OnEventChanged("StateExited");
            }
        }
    }
}
