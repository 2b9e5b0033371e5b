using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// class that handles how the grid will act when its size changes
    /// </summary>
    class ResponsiveEngine
    {
        /// <summary>
        /// Holds the state whose phases were last started; it is cleared only when a different
        /// non-null state is found, so re-finding it makes ExecuteResponsiveHandler return early.
        /// </summary>
        ResponsiveState _lastExecutedState;
        /// <summary>
        /// Stays true until the first SizeChanged has run its handler, so phases of that first run
        /// are applied synchronously without waiting for animations.
        /// </summary>
        bool _isFirstTime;
        /// <summary>
        /// True while a delayed execution is queued; further requests are dropped until that
        /// callback runs, so size changes coalesce into one execution.
        /// </summary>
        bool _isPending;
        List<int> _pendingAnimationIds;

        Grid _grid;
        ResponsiveStatesCollection _responsiveStates;
        /// <summary>
        /// Non-null while a state is working through its phases; any execution request arriving
        /// then is ignored and re-requested once the last phase ends.
        /// </summary>
        ResponsiveState _enteringState;
        ResponsiveState _manualStateRequested;
        /// <summary>
        /// Not read by ResolveRemainingDelayInMS in its computation; only the size-changed delay
        /// affects timing.
        /// </summary>
        int _orientationDelayMS = 500;
        int _sizeChangedDelayMS = 200;
        DateTime _lastSizeChange = DateTime.MinValue;

        internal ResponsiveEngine(Grid grid)
        {
            _grid = grid;

            ResponsiveStates = new ResponsiveStatesCollection();

            _pendingAnimationIds = new List<int>();

            _isFirstTime = true;
            _manualStateRequested = null;
        }

        internal ResponsiveStatesCollection ResponsiveStates {
            get { return _responsiveStates; }
            set { _responsiveStates = value; } 
        }

        /// <summary>
        /// request to set a specific state
        /// </summary>
        /// <param name="state"></param>
        internal void SetManualState(ResponsiveState state)
        {
            // setting the same state as the current
            if (this._enteringState == state)
            {
                return;
            }

            this._manualStateRequested = state;
            // Before the first size change the request is only stored, and the first SizeChanged
            // picks it up through FindProperState.
            if (!this._isFirstTime)
            {
                this.RequestResponsiveExecute();
            }
        }

        /// <summary>
        /// called when the size or orientation changes
        /// </summary>
        internal void SizeChanged(double width, double height)
        {
            // Recorded before scheduling so the debounce measures from the most recent resize.
            _lastSizeChange = DateTime.Now;
            if (this._isFirstTime)
            {
                this.ExecuteResponsiveHandler();
                this._isFirstTime = false;
            }
            else
            {
                this.RequestResponsiveExecute();
            }
        }

        /// <summary>
        /// requests the engine to wait for the proper time to invoke the response
        /// </summary>
        private void RequestResponsiveExecute()
        {
            // when execution is pending, don't queue another
            if (this._isPending)
            {
                return;
            }

            // Computed before the pending flag is set; with a 200 ms delay and a resize 50 ms ago
            // this yields 150.
            int remaining = this.ResolveRemainingDelayInMS();

            // set the pending to true to prevent handling of this event multiple times
            _isPending = true;
            // wait for the time to invoke the logic
            this._grid.DelayedExecutionManager.ExecuteIn(() => {
                // a new request has been made since the execute was started
                if (!this._isPending)
                {
                    return;
                }

                // set pending to false so new events can be received
                this._isPending = false;

                // check to see if we have to wait longer to apply responses
                if (this.ResolveRemainingDelayInMS() < 1)
                {
                    // we can invoke the code to execute now
                    this.ExecuteResponsiveHandler();
                }
                else
                {
                    //we need to wait some more
                    //we need to call this method again since the execute time was received from
                    // a specific time and it might have changed if a new event has been received.
                    this.RequestResponsiveExecute();
                }
            }, remaining);
        }

        private void ExecuteResponsiveHandler()
        {
            // check to see if the state has been changing
            if (this._enteringState != null)
            {
                return;
            }

            ResponsiveState properState = null;

            // we have to be sure the internal responsive states is populated
            // the actual widths collection may have the widths none of them are added in the
            // internal ResponsiveStates up to this point
            // this will happen when responsive engine is disabled and enabled again
            if (this.ResponsiveStates.Count > 0)
            {
                // With no registered states nothing is looked up, so even a manual request is not
                // applied until states exist.
                properState = this.FindProperState(this._grid.AvailableWidth);
            }
            
            if (properState == this._lastExecutedState)
            {
                return;
            }

            // The old state is exited only when a replacement exists; if no state matches the
            // width the last one stays active.
            if (this._lastExecutedState != null
                && properState != null)
            {
                this._lastExecutedState.OnStateExited();
                this._lastExecutedState = null;
            }

            if (properState != null)
            {
                // A manual request is consumed once a state is entered, so the next resize falls
                // back to width-based selection.
                if (this._manualStateRequested != null)
                {
                    this._manualStateRequested = null;
                }
            }

            if (properState != null)
            {
                this._enteringState = properState;
                this._lastExecutedState = properState;

                // Phases always restart from the first one, even when re-entering a state used
                // before.
                this._lastExecutedState.ActivePhase = 0;
                this._lastExecutedState.OnStateEntering();
                // OnStateEntered runs right after ProcessPhases returns, which outside the first
                // run is before the delayed phases have actually executed.
                this.ProcessPhases(this._lastExecutedState);                
                this._lastExecutedState.OnStateEntered();
            }
        }

        private void ProcessPhases(ResponsiveState state)
        {
            // After the last phase the width is checked again, because resizes during phase
            // processing were ignored while _enteringState was set.
            if (state.ResponsivePhases.Count == state.ActivePhase)
            {
                _enteringState = null;
                ResponsiveState properState = this.FindProperState(this._grid.AvailableWidth);
                if (properState != this._lastExecutedState)
                {
                    this.RequestResponsiveExecute();
                }
                return;
            }
            if (this._isFirstTime)
            {
                this.ProcessPhasesCore(state);                
                this._lastExecutedState.ActivePhase++;                
                this.ProcessPhases(state);
            }            
            else
            {
                // Every phase waits for its own configured delay.
                _grid.DelayedExecutionManager.ExecuteIn(() =>
                    {
                        // hook events to animationManager for if there is phase to take care of there
                        this._grid.AnimationManager.AnimationCompleted += new GridAnimationManagerAnimationCompletedEventHandler(AnimationManager_AnimationCompleted);
                        this._grid.AnimationManager.AnimationCanceled += new GridAnimationManagerAnimationCanceledEventHandler(AnimationManager_AnimationCanceled);

                        // track all the animations started as zones changing
                        this._grid.AnimationManager.StartTrackingAnimations();
                        this.ProcessPhasesCore(state);

                        // get the pending animations waiting ti finish
                        this._pendingAnimationIds = this._grid.AnimationManager.EndTrackingAnimations();

                        // animation manager doesn't always trigger when there is no changes
                        // in other words, this is a hack to make no animation runs proceed
                        if (this._pendingAnimationIds.Count == 0)
                        {
                            // With no animations started, -1 is passed so the phase advances
                            // straight away.
                            this.HandleAnimationCompleted(-1);
                        }
                    }, state.ResponsivePhases[state.ActivePhase].DelayMilliseconds);
            }
        }

        private void ProcessPhasesCore(ResponsiveState state )
        {
            ResponsivePhase phase = state.ResponsivePhases[state.ActivePhase];
            // iterate through the property settings
            this.ProcessPropertySetters(phase.ColumnPropertySetters);

            // process the column exchanges
            this.ProcessColumnExchangers(phase.ColumnExchangers);
        }

        void AnimationManager_AnimationCanceled(object sender, GridAnimationManagerAnimationCanceledEventArgs args)
        {
            this.HandleAnimationCompleted(args.AnimationId);
        }

        void AnimationManager_AnimationCompleted(object sender, GridAnimationManagerAnimationCompletedEventArgs args)
        {
            this.HandleAnimationCompleted(args.AnimationId);
        }

        private void HandleAnimationCompleted(int id)
        {
            // remove it from the waiting list
            if (this._pendingAnimationIds.Contains(id))
            {
                this._pendingAnimationIds.Remove(id);
            }

            // if waiting list is empty proceed on the states' phases
            if (this._pendingAnimationIds.Count == 0)
            {
                // detach from events
                this._grid.AnimationManager.AnimationCompleted -=
                    new GridAnimationManagerAnimationCompletedEventHandler(AnimationManager_AnimationCompleted);
                this._grid.AnimationManager.AnimationCanceled -=
                        new GridAnimationManagerAnimationCanceledEventHandler(AnimationManager_AnimationCanceled);

                // Advances the phase of _lastExecutedState, which is the same object passed to
                // ProcessPhases.
                this._lastExecutedState.ActivePhase++;
                this.ProcessPhases(this._lastExecutedState);
            }
        }

        private void ProcessPropertySetters(ColumnPropertySettersCollection propSetters)
        {
            for (int i = 0; i < propSetters.Count; i++)
            {
                ColumnPropertySetter setter = propSetters[i];
                // The first column whose Name matches wins; PropertyPath is tried only when no
                // Name matches, and setters with no match are skipped.
                Column col = this._grid.ActualColumns.Where(c => c.Name == setter.ColumnName).FirstOrDefault();

                // if search by name didn't work
                // search by propertypath as well
                if (col == null)
                {
                    col = this._grid.ActualColumns.Where(c => c.PropertyPath == setter.ColumnName).FirstOrDefault();
                }

                if (col != null)
                {       
                    object theObject = col.ExternalObject;
                    // XfExternalObject, when present, takes precedence over ExternalObject as the
                    // target of the property.
                    if (col.XfExternalObject != null)
                    {
                        theObject = col.XfExternalObject;
                    }

                    // setting the property on the column settings
                    this._grid.PropertySetter.SetProperty(theObject, setter.PropertyName, setter.Value);
                }
            }
        }

        private void ProcessColumnExchangers(ColumnExchangersCollection columnExchangers)
        {
            for (int i = 0; i < columnExchangers.Count; i++)
            {
                ColumnExchanger exchanger = columnExchangers[i];

                if (exchanger.Column == null )
                {
                    // it's possible for the column to be null
                    //if the ColumnName was not set on the ColumnExchanger
                    continue;
                }
                
                // Target indices past the end are skipped; a negative index is not checked here.
                if (exchanger.TargetIndex >= this._grid.ActualColumns.Count)
                {
                    // no index found for the target
                    continue;
                }

                // get the targetColumn based on the TargetIndex
                Column targetColumn = this._grid.ActualColumns[exchanger.TargetIndex];

                this._grid.ExchangeColumn(exchanger.Column, targetColumn);
            }
        }

        private ResponsiveState FindProperState(double width)
        {
            // A manual request overrides width matching entirely, even if the width lies outside
            // its range.
            if (this._manualStateRequested != null)
            {
                return this._manualStateRequested;
            }

            for (int i = 0; i < this.ResponsiveStates.Count; i++)
            {
                ResponsiveState state = this.ResponsiveStates[i];
                // Both bounds are inclusive and the first matching state in collection order wins,
                // so overlapping ranges favour earlier states; manual states are never chosen by
                // width.
                if (width >= state.MinimumWidth
                    && width <= state.MaximumWidth 
                    && !state.IsManualState)
                {
                    return state;
                }
            }

            return null;
        }

        /// <summary>
        /// resolves the remaining time before executing the response
        /// </summary>
        /// <returns></returns>
        private int ResolveRemainingDelayInMS()
        {
            TimeSpan mindDelayTimeSpan = TimeSpan.FromMilliseconds(this._sizeChangedDelayMS);
            TimeSpan orientationDelayTimeSpan = TimeSpan.FromMilliseconds(this._orientationDelayMS);
            
            if (_lastSizeChange != DateTime.MinValue)
            {
                // Elapsed time since the last resize replaces the default, so the remainder falls
                // as time passes; before any resize, elapsed equals the delay and the result is 0.
                mindDelayTimeSpan = DateTime.Now - _lastSizeChange;
            }

            long totalTicks = (long)mindDelayTimeSpan.TotalMilliseconds;
            int remaining = (int)(this._sizeChangedDelayMS - totalTicks);

            if (remaining < 1)
            {
                remaining = 0;
            }
            
            return remaining;
        }
    }
}
