/*
 * Holds the animation phase settings a grid uses for column changes: adding, showing, property
 * updating, resizing, moving, hiding and exchanging, each with main, pre, post or cleanup phases.
 * The constructor builds a default GridAnimationPhaseSettings for each phase and subscribes to the
 * change events of all of them except the property updating one. Replacing a phase through its
 * setter, or editing a subscribed phase object, goes through OnPropertyChanged. That raises
 * PropertyChanged with the outer property's name and then runs PropertyUpdatedOverride, which
 * moves the subscription from the old phase object to the new one.
 */
using System;
using Infragistics.Portable.Runtime;
using System.ComponentModel;

namespace Infragistics.Controls.Grid.Implementation
{
[Widget]
internal class GridColumnAnimationSettings : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
{

        /// <summary>
        /// Held weakly so that this settings object does not keep its external wrapper alive; once
        /// the wrapper is collected, the Target read in XfExternalObject yields null.
        /// </summary>
        private System.WeakReference _xfExternalObject;
/// <summary>
/// Unlike _xfExternalObject this is a strong reference, so an assigned wrapper stays alive as long
/// as these settings do.
/// </summary>
internal object ExternalObject;

        /// <summary>
        /// Wraps _xfExternalObject so that callers assign and read a plain object while storage
        /// stays weak.
        /// </summary>
        internal object XfExternalObject
        {
            get
            {
                // Covers the never-assigned case and an explicit null assignment, since the setter
                // stores null rather than a WeakReference to null.
                if (this._xfExternalObject == null)
                {
                    return null;
                }
                return this._xfExternalObject.Target;
            }
            set
            {
                // A new WeakReference is created on every non-null assignment, so reassigning the
                // same object simply replaces the old reference.
                this._xfExternalObject = value == null ? null : new System.WeakReference(value);
            }
        }

        /// <summary>
        /// Falls back to ExternalObjectFactory.XfFromInternal when no wrapper is stored or the
        /// weakly held one has been collected. The result is returned but not written back to
        /// XfExternalObject here.
        /// </summary>
        System.Object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        /// <summary>
        /// Same fallback pattern as the XF property, using ExternalObjectFactory.NativeFromInternal
        /// when the ExternalObject field is null. Nothing is stored back into the field.
        /// </summary>
        System.Object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        #region Members

        /// <summary>
        /// Initializes a new instance of the <see cref="GridColumnAnimationSettings"/> class. 
        /// </summary>
        public GridColumnAnimationSettings()
        {
            #region Create Columns Adding Main Phase Default

            // The constructor writes the backing fields directly rather than through the setters,
            // so no PropertyChanged is raised and PropertyUpdatedOverride never runs during
            // construction. That is why the subscriptions are added by hand at the end.
            _columnAddingMainPhase = new GridAnimationPhaseSettings();

            // Adding main defaults: 1000 ms duration, CubicInOut easing, a 500 ms initial hold,
            // and items not required to finish together. The showing, hiding and exchanging main
            // phases are cloned from this object, so these assignments must stay ahead of those
            // Clone calls.
            _columnAddingMainPhase.DurationMilliseconds = 1000;
            _columnAddingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnAddingMainPhase.HoldInitialMilliseconds = 500;
            _columnAddingMainPhase.ShouldItemsFinishSimultaneously = false;

            #endregion

            #region Create Columns Showing Main Phase Default

            // Cloned only after the four adding main values are assigned, so it starts from 1000
            // ms, CubicInOut, a 500 ms hold and non-simultaneous finishing rather than from a
            // fresh object's values.
            _columnShowingMainPhase = _columnAddingMainPhase.Clone();

            #endregion

            #region Create Columns Property Updating Main Phase Default

            // Built separately rather than cloned. It sets no HoldInitialMilliseconds, so that
            // value stays whatever a new GridAnimationPhaseSettings has.
            _columnPropertyUpdatingMainPhase = new GridAnimationPhaseSettings();

            _columnPropertyUpdatingMainPhase.DurationMilliseconds = 1000;
            _columnPropertyUpdatingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnPropertyUpdatingMainPhase.ShouldItemsFinishSimultaneously = false;

            #endregion

            #region Create Columns Adding Pre Phase Default

            // Pre phase for adding: 300 ms with CubicInOut. Its hold and simultaneous-finish
            // values are left at the class's own defaults.
            _columnAddingPrePhase = new GridAnimationPhaseSettings();

            _columnAddingPrePhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnAddingPrePhase.DurationMilliseconds = 300;

            #endregion

            #region Create Columns Showing Pre Phase Default

            // Cloned from the adding pre phase after its easing and 300 ms duration are set, so
            // the two pre phases start alike.
            _columnShowingPrePhase = _columnAddingPrePhase.Clone();

            #endregion

            #region Create Columns Hiding Main Phase Default

            // Starts as a clone of the adding main phase, then has its hold overridden. The result
            // is 1000 ms, CubicInOut, no simultaneous finish and a 0 ms hold instead of 500.
            _columnHidingMainPhase = _columnAddingMainPhase.Clone();
            // The override must come after Clone, or the copied 500 ms hold would replace it.
            _columnHidingMainPhase.HoldInitialMilliseconds = 0;

            #endregion
            #region Create Columns Hiding Post Phase Default

            // Post phase for hiding: a 1200 ms initial hold followed by a 300 ms CubicInOut run.
            _columnHidingPostPhase = new GridAnimationPhaseSettings();

            _columnHidingPostPhase.HoldInitialMilliseconds = 1200;
            _columnHidingPostPhase.DurationMilliseconds = 300;
            _columnHidingPostPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;

            #endregion
            #region Create Columns Moving Main Phase Default

            // Built from scratch with the same four values as the adding main phase (1000 ms,
            // CubicInOut, 500 ms hold, not simultaneous) rather than cloned from it.
            _columnMovingMainPhase = new GridAnimationPhaseSettings();

            _columnMovingMainPhase.DurationMilliseconds = 1000;
            _columnMovingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnMovingMainPhase.HoldInitialMilliseconds = 500;
            _columnMovingMainPhase.ShouldItemsFinishSimultaneously = false;

            #endregion
            #region Create Columns Moving Pre Phase Default

            // Moving pre phase: 800 ms with CubicInOut, longer than the 300 ms used by the adding
            // and showing pre phases.
            _columnMovingPrePhase = new GridAnimationPhaseSettings();

            _columnMovingPrePhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnMovingPrePhase.DurationMilliseconds = 800;

            #endregion
            #region Create Columns Exchanging Main Phase Default

            // Like the hiding main phase, a clone of adding main with the hold reset to 0, leaving
            // 1000 ms CubicInOut with no initial delay.
            _columnExchangingMainPhase = _columnAddingMainPhase.Clone();
            _columnExchangingMainPhase.HoldInitialMilliseconds = 0;

            #endregion
            #region Create Columns Exchanging Cleanup Phase Default

            // The cleanup phase is the only default here using Linear easing; it runs 300 ms with
            // an explicit 0 ms hold.
            _columnExchangingCleanupPhase = new GridAnimationPhaseSettings();

            _columnExchangingCleanupPhase.HoldInitialMilliseconds = 0;
            _columnExchangingCleanupPhase.DurationMilliseconds = 300;
            _columnExchangingCleanupPhase.EasingFunctionType = GridEasingFunctionType.Linear;
            #endregion

            #region Create Columns Resizing Main Phase Default

            // The shortest default here at 200 ms with CubicInOut. Hold and simultaneous finishing
            // are not set.
            _columnResizingMainPhase = new GridAnimationPhaseSettings();

            _columnResizingMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            _columnResizingMainPhase.DurationMilliseconds = 200;
            #endregion

            // Subscribes eleven of the twelve phases so that edits inside a phase object are
            // re-raised as changes of this object. _columnPropertyUpdatingMainPhase gets no
            // handler here or in PropertyUpdatedOverride. For that phase only replacing the whole
            // object raises a notification.
            _columnAddingMainPhase.PropertyChanged += this.ColumnAddingMainPhasePropertyChanged;
            _columnAddingPrePhase.PropertyChanged += this.ColumnAddingPrePhasePropertyChanged;
            _columnShowingMainPhase.PropertyChanged += this.ColumnShowingMainPhasePropertyChanged;
            _columnShowingPrePhase.PropertyChanged += this.ColumnShowingPrePhasePropertyChanged;
            _columnResizingMainPhase.PropertyChanged += this.ColumnResizingMainPhasePropertyChanged;
            _columnMovingMainPhase.PropertyChanged += this.ColumnMovingMainPhasePropertyChanged;
            _columnMovingPrePhase.PropertyChanged += this.ColumnMovingPrePhasePropertyChanged;
            _columnHidingMainPhase.PropertyChanged += this.ColumnHidingMainPhasePropertyChanged;
            _columnHidingPostPhase.PropertyChanged += this.ColumnHidingPostPhasePropertyChanged;
            _columnExchangingMainPhase.PropertyChanged += this.ColumnExchangingMainPhasePropertyChanged;
            _columnExchangingCleanupPhase.PropertyChanged += this.ColumnExchangingCleanupPhasePropertyChanged;
        }






        #region ColumnPropertyUpdatingMainPhase

        /// <summary>
        /// Default instance created in the constructor. It may be replaced by the setter, including
        /// with null.
        /// </summary>
        private GridAnimationPhaseSettings _columnPropertyUpdatingMainPhase;

        /// <summary>
        /// Used both as the name given to PropertyChanged listeners and as a switch label in
        /// PropertyUpdatedOverride. Every such constant must stay distinct so each case can be told
        /// apart.
        /// </summary>
        internal const string ColumnPropertyUpdatingMainPhasePropertyName = "ColumnPropertyUpdatingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnPropertyUpdatingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnPropertyUpdatingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnPropertyUpdatingMainPhase
        {
            get
            {
                return this._columnPropertyUpdatingMainPhase;
            }
            set
            {
                // There is no equality check, so assigning the current instance again still raises
                // PropertyChanged. Null is accepted and stored as is.
                var oldValue = _columnPropertyUpdatingMainPhase;
                _columnPropertyUpdatingMainPhase = value;
                OnPropertyChanged(ColumnPropertyUpdatingMainPhasePropertyName, oldValue, _columnPropertyUpdatingMainPhase);
            }
        }

        #endregion
        #region ColumnAddingMainPhase

        private GridAnimationPhaseSettings _columnAddingMainPhase;

        internal const string ColumnAddingMainPhasePropertyName = "ColumnAddingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnAddingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnAddingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnAddingMainPhase
        {
            get
            {
                return this._columnAddingMainPhase;
            }
            set
            {
                // The old value is captured before the field is overwritten so
                // PropertyUpdatedOverride can unsubscribe from it. Without that step the replaced
                // phase object would keep forwarding its changes here.
                var oldValue = _columnAddingMainPhase;
                _columnAddingMainPhase = value;
                OnPropertyChanged(ColumnAddingMainPhasePropertyName, oldValue, _columnAddingMainPhase);
            }
        }

        #endregion
        #region ColumnAddingPrePhase

        private GridAnimationPhaseSettings _columnAddingPrePhase;

        internal const string ColumnAddingPrePhasePropertyName = "ColumnAddingPrePhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnAddingPrePhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnAddingPrePhase"/>
        
        public GridAnimationPhaseSettings ColumnAddingPrePhase
        {
            get
            {
                return this._columnAddingPrePhase;
            }
            set
            {
                // Same replace-and-notify pattern as the other phase setters; the
                // ColumnAddingPrePhase case in PropertyUpdatedOverride moves the handler to the
                // new value.
                var oldValue = _columnAddingPrePhase;
                _columnAddingPrePhase = value;
                OnPropertyChanged(ColumnAddingPrePhasePropertyName, oldValue, _columnAddingPrePhase);
            }
        }

        #endregion
        #region ColumnShowingMainPhase

        private GridAnimationPhaseSettings _columnShowingMainPhase;

        internal const string ColumnShowingMainPhasePropertyName = "ColumnShowingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnShowingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnShowingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnShowingMainPhase
        {
            get
            {
                return this._columnShowingMainPhase;
            }
            set
            {
                // Assigning a shared phase object here, such as the same instance used for another
                // property, would subscribe that object under this property too, so one edit would
                // raise both names.
                var oldValue = _columnShowingMainPhase;
                _columnShowingMainPhase = value;
                OnPropertyChanged(ColumnShowingMainPhasePropertyName, oldValue, _columnShowingMainPhase);
            }
        }

        #endregion
        #region ColumnShowingPrePhase

        private GridAnimationPhaseSettings _columnShowingPrePhase;

        internal const string ColumnShowingPrePhasePropertyName = "ColumnShowingPrePhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnShowingPrePhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnShowingPrePhase"/>
        
        public GridAnimationPhaseSettings ColumnShowingPrePhase
        {
            get
            {
                return this._columnShowingPrePhase;
            }
            set
            {
                var oldValue = _columnShowingPrePhase;
                _columnShowingPrePhase = value;
                OnPropertyChanged(ColumnShowingPrePhasePropertyName, oldValue, _columnShowingPrePhase);
            }
        }

        #endregion
        #region ColumnResizingMainPhase

        private GridAnimationPhaseSettings _columnResizingMainPhase;

        internal const string ColumnResizingMainPhasePropertyName = "ColumnResizingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnResizingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnResizingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnResizingMainPhase
        {
            get
            {
                return this._columnResizingMainPhase;
            }
            set
            {
                // Setting null removes the old subscription and adds none, so the getter then
                // returns null to anything reading the resizing phase.
                var oldValue = _columnResizingMainPhase;
                _columnResizingMainPhase = value;
                OnPropertyChanged(ColumnResizingMainPhasePropertyName, oldValue, _columnResizingMainPhase);
            }
        }

        #endregion
        #region ColumnMovingMainPhase

        private GridAnimationPhaseSettings _columnMovingMainPhase;

        internal const string ColumnMovingMainPhasePropertyName = "ColumnMovingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnMovingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnMovingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnMovingMainPhase
        {
            get
            {
                return this._columnMovingMainPhase;
            }
            set
            {
                // Replacement notifies listeners first and only then swaps the handler, as set by
                // the order inside OnPropertyChanged.
                var oldValue = _columnMovingMainPhase;
                _columnMovingMainPhase = value;
                OnPropertyChanged(ColumnMovingMainPhasePropertyName, oldValue, _columnMovingMainPhase);
            }
        }

        #endregion
        #region ColumnMovingPrePhase

        private GridAnimationPhaseSettings _columnMovingPrePhase;

        internal const string ColumnMovingPrePhasePropertyName = "ColumnMovingPrePhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnMovingPrePhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnMovingPrePhase"/>
        
        public GridAnimationPhaseSettings ColumnMovingPrePhase
        {
            get
            {
                return this._columnMovingPrePhase;
            }
            set
            {
                var oldValue = _columnMovingPrePhase;
                _columnMovingPrePhase = value;
                OnPropertyChanged(ColumnMovingPrePhasePropertyName, oldValue, _columnMovingPrePhase);
            }
        }

        #endregion
        #region ColumnHidingMainPhase

        private GridAnimationPhaseSettings _columnHidingMainPhase;

        internal const string ColumnHidingMainPhasePropertyName = "ColumnHidingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnHidingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnHidingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnHidingMainPhase
        {
            get
            {
                return this._columnHidingMainPhase;
            }
            set
            {
                // Like every phase setter, this forwards to OnPropertyChanged with the old and new
                // objects; only PropertyUpdatedOverride sees them, since the raised event carries
                // just the name.
                var oldValue = _columnHidingMainPhase;
                _columnHidingMainPhase = value;
                OnPropertyChanged(ColumnHidingMainPhasePropertyName, oldValue, _columnHidingMainPhase);
            }
        }

        #endregion
        #region ColumnHidingPostPhase

        private GridAnimationPhaseSettings _columnHidingPostPhase;

        internal const string ColumnHidingPostPhasePropertyName = "ColumnHidingPostPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnHidingPostPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnHidingPostPhase"/>
        
        public GridAnimationPhaseSettings ColumnHidingPostPhase
        {
            get
            {
                return this._columnHidingPostPhase;
            }
            set
            {
                // Reassigning the instance already stored runs an unsubscribe followed by a
                // subscribe on that object, leaving exactly one handler attached.
                var oldValue = _columnHidingPostPhase;
                _columnHidingPostPhase = value;
                OnPropertyChanged(ColumnHidingPostPhasePropertyName, oldValue, _columnHidingPostPhase);
            }
        }

        #endregion
        #region ColumnExchangingMainPhase

        private GridAnimationPhaseSettings _columnExchangingMainPhase;

        internal const string ColumnExchangingMainPhasePropertyName = "ColumnExchangingMainPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnExchangingMainPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnExchangingMainPhase"/>
        
        public GridAnimationPhaseSettings ColumnExchangingMainPhase
        {
            get
            {
                return this._columnExchangingMainPhase;
            }
            set
            {
                // A new value without a handler yet is picked up by the ColumnExchangingMainPhase
                // case, which attaches ColumnExchangingMainPhasePropertyChanged.
                var oldValue = _columnExchangingMainPhase;
                _columnExchangingMainPhase = value;
                OnPropertyChanged(ColumnExchangingMainPhasePropertyName, oldValue, _columnExchangingMainPhase);
            }
        }

        #endregion
        #region ColumnExchangingCleanupPhase

        private GridAnimationPhaseSettings _columnExchangingCleanupPhase;

        internal const string ColumnExchangingCleanupPhasePropertyName = "ColumnExchangingCleanupPhase";

        /// <summary>
        /// Gets/Sets the <see cref="GridColumnAnimationSettings.ColumnExchangingCleanupPhase"/> property value.
        /// </summary>
        /// <seealso cref="GridColumnAnimationSettings.ColumnExchangingCleanupPhase"/>
        
        public GridAnimationPhaseSettings ColumnExchangingCleanupPhase
        {
            get
            {
                return this._columnExchangingCleanupPhase;
            }
            set
            {
                // The last of the replaceable phases; its case in PropertyUpdatedOverride keeps
                // the cleanup handler on whichever object is current.
                var oldValue = _columnExchangingCleanupPhase;
                _columnExchangingCleanupPhase = value;
                OnPropertyChanged(ColumnExchangingCleanupPhasePropertyName, oldValue, _columnExchangingCleanupPhase);
            }
        }

        #endregion

        

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared path for both whole-property replacement and forwarded inner edits. Listeners get
        /// only the property name, and the old and new values go only to PropertyUpdatedOverride.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            // With no subscribers the event is skipped, but PropertyUpdatedOverride still runs
            // below, so subscription bookkeeping never depends on anyone listening.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
            // Runs after listeners are notified, so a listener that reads the new phase object
            // during the event sees it before this object has subscribed to its changes.
            this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// Keeps each phase object's change handler attached to the current value only. A derived
        /// override that does not call this base version would leave replaced objects subscribed
        /// and new ones unsubscribed.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            switch (propertyName)
            {
                    // Deliberately does nothing, matching the constructor, which also never
                    // subscribes this phase.
                    case ColumnPropertyUpdatingMainPhasePropertyName:
                        break;
                    // Example: ColumnAddingMainPhase.DurationMilliseconds changes on the current
                    // object X. X raises PropertyChanged, ColumnAddingMainPhasePropertyChanged
                    // calls OnPropertyChanged with X as both old and new, listeners get
                    // "ColumnAddingMainPhase", and this case removes then re-adds the handler on
                    // X. The handler count stays at one. Removing it during X's own event does not
                    // cut that dispatch short, because a multicast delegate invokes a fixed list.
                    case ColumnAddingMainPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnAddingMainPhasePropertyChanged;
                        }
                        // Checked separately from oldValue, so replacing with null only
                        // unsubscribes and replacing null with an object only subscribes.
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnAddingMainPhasePropertyChanged;
                        }
                        break;
                    case ColumnAddingPrePhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnAddingPrePhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnAddingPrePhasePropertyChanged;
                        }
                        break;
                    case ColumnShowingMainPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnShowingMainPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnShowingMainPhasePropertyChanged;
                        }
                        break;
                    case ColumnShowingPrePhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnShowingPrePhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnShowingPrePhasePropertyChanged;
                        }
                        break;
                    // The moving cases follow the same remove-then-add order as the others;
                    // swapping the order for the same-object case would briefly add a second
                    // handler before removing one.
                    case ColumnMovingMainPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnMovingMainPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnMovingMainPhasePropertyChanged;
                        }
                        break;
                    case ColumnMovingPrePhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnMovingPrePhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnMovingPrePhasePropertyChanged;
                        }
                        break;
                    case ColumnHidingMainPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnHidingMainPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnHidingMainPhasePropertyChanged;
                        }
                        break;
                    case ColumnHidingPostPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnHidingPostPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnHidingPostPhasePropertyChanged;
                        }
                        break;
                    case ColumnExchangingMainPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnExchangingMainPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnExchangingMainPhasePropertyChanged;
                        }
                        break;
                    case ColumnExchangingCleanupPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnExchangingCleanupPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnExchangingCleanupPhasePropertyChanged;
                        }
                        break;
                    // Listed last although declared earlier; case order in a switch on distinct
                    // constant strings does not affect which branch runs.
                    case ColumnResizingMainPhasePropertyName:
                        if (oldValue != null)
                        {
                            ((GridAnimationPhaseSettings) oldValue).PropertyChanged -= this.ColumnResizingMainPhasePropertyChanged;
                        }
                        if (newValue != null)
                        {
                            ((GridAnimationPhaseSettings) newValue).PropertyChanged += this.ColumnResizingMainPhasePropertyChanged;
                        }
                        break;
            }
        }

        /// <summary>
        /// Turns any inner change of the adding main phase into a change of this object's
        /// ColumnAddingMainPhase. The sender and the inner property name are ignored, so listeners
        /// cannot tell which inner value changed.
        /// </summary>
        private void ColumnAddingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Passes the current value as both old and new, which leads PropertyUpdatedOverride
            // into its remove-and-re-add path on the same object.
            OnPropertyChanged(ColumnAddingMainPhasePropertyName, this.ColumnAddingMainPhase, this.ColumnAddingMainPhase);
        }
        private void ColumnAddingPrePhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnAddingPrePhasePropertyName, this.ColumnAddingPrePhase, this.ColumnAddingPrePhase);
        }
        private void ColumnShowingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnShowingMainPhasePropertyName, this.ColumnShowingMainPhase, this.ColumnShowingMainPhase);
        }
        private void ColumnShowingPrePhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnShowingPrePhasePropertyName, this.ColumnShowingPrePhase, this.ColumnShowingPrePhase);
        }
        /// <summary>
        /// Reads the property rather than the sender, so if this handler were still attached to a
        /// replaced object it would report the current resizing phase instead.
        /// </summary>
        private void ColumnResizingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnResizingMainPhasePropertyName, this.ColumnResizingMainPhase, this.ColumnResizingMainPhase);
        }
        private void ColumnMovingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnMovingMainPhasePropertyName, this.ColumnMovingMainPhase, this.ColumnMovingMainPhase);
        }
        private void ColumnMovingPrePhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnMovingPrePhasePropertyName, this.ColumnMovingPrePhase, this.ColumnMovingPrePhase);
        }
        private void ColumnHidingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnHidingMainPhasePropertyName, this.ColumnHidingMainPhase, this.ColumnHidingMainPhase);
        }
        private void ColumnHidingPostPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnHidingPostPhasePropertyName, this.ColumnHidingPostPhase, this.ColumnHidingPostPhase);
        }
        private void ColumnExchangingMainPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnExchangingMainPhasePropertyName, this.ColumnExchangingMainPhase, this.ColumnExchangingMainPhase);
        }
        /// <summary>
        /// The same forwarding as the other handlers, completing the set of eleven that mirror the
        /// constructor's subscriptions.
        /// </summary>
        private void ColumnExchangingCleanupPhasePropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnPropertyChanged(ColumnExchangingCleanupPhasePropertyName, this.ColumnExchangingCleanupPhase, this.ColumnExchangingCleanupPhase);
        }

        #endregion // Members
    }
}
