using Infragistics.Controls.Grid.Implementation;
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Graphics.Media;
using Infragistics;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Keeps no reference to a grid: every Start method receives the Grid and reads its model,
    /// column controller, data adapter and effect manager at call time, while this class holds only
    /// settings, the id counter, tracking state and the exchange queue.
    /// </summary>
    internal class GridAnimationManager
    {
        #region Cached Animation Settings

            /// <summary>
            /// Phase settings for StartRowDataChangeAnimations. The constructor fixes them at zero
            /// duration and zero per-item delay, and no grid or column setting replaces them.
            /// </summary>
            GridAnimationPhaseSettings _rowDataAnimationSettings;

            /// <summary>
            /// Phase settings for StartEnsureCellShownAnimations, set up the same way as the
            /// row-data settings: zero duration and zero per-item delay, never replaced by grid
            /// settings.
            /// </summary>
            GridAnimationPhaseSettings _ensureCellShownSettings;

        #endregion Cached Animation Settings

        #region State

            /// <summary>
            /// Static, so every manager instance draws from the same counter and ids keep rising
            /// across grids; the first id handed out is 0.
            /// </summary>
            static int _nextAnimationId;
            /// <summary>
            /// True between StartTrackingAnimations and EndTrackingAnimations; while it is set, the
            /// three OnAnimation methods keep _trackedAnimations in step with the ids that are
            /// still live.
            /// </summary>
            bool _tracking;

            /// <summary>
            /// Fallback column phase settings, used when neither the column nor the caller supplies
            /// a phase. DefaultSettings returns this same instance, so a phase changed through it
            /// changes every later fallback.
            /// </summary>
            GridColumnAnimationSettings _defaultColumnSettings = new GridColumnAnimationSettings();
            /// <summary>
            /// Both cached phase objects get zero duration, zero per-item delay and simultaneous
            /// finish, so the effects built from them have no time span; those effects do their
            /// real work in GetInitialValue, not in Tick.
            /// </summary>
            public GridAnimationManager()
            {
                _rowDataAnimationSettings = new GridAnimationPhaseSettings();
                _rowDataAnimationSettings.DurationMilliseconds = 0;
                _rowDataAnimationSettings.ShouldItemsFinishSimultaneously = true;
                _rowDataAnimationSettings.PerItemDelayMilliseconds = 0;

                _ensureCellShownSettings = new GridAnimationPhaseSettings();
                _ensureCellShownSettings.DurationMilliseconds = 0;
                _ensureCellShownSettings.ShouldItemsFinishSimultaneously = true;
                _ensureCellShownSettings.PerItemDelayMilliseconds = 0;
            }

            /// <summary>
            /// Grid-level defaults for the cell-data-loaded, row selection and cell activation
            /// phases, used when grid.AnimationSettings is null or leaves that phase null.
            /// </summary>
            GridAnimationSettings _defaultSettings = new GridAnimationSettings();

            // Exchanges waiting for the column with the given id to finish exchanging in.
            Dictionary<long, List<Action>> _exchangingIn = new Dictionary<long, List<Action>>();

            /// <summary>
            /// Returns the field itself, not a copy, so callers that set a phase on it change what
            /// every column Start method falls back to.
            /// </summary>
            internal GridColumnAnimationSettings DefaultSettings
            {
                get { return _defaultColumnSettings; }
            }

            /// <summary>
            /// Post-increment of the static counter: the first call returns 0, the next 1, and so
            /// on; an id is never handed out twice, even after its animation ends.
            /// </summary>
            protected int GetAnimationId()
            {
                int id = _nextAnimationId;
                _nextAnimationId++;

                return id;
            }

            /// <summary>
            /// Replaces the tracked list with a new empty one, so ids created before this call are
            /// not reported, and calling it again while tracking drops everything collected so far.
            /// </summary>
            internal void StartTrackingAnimations()
            {
                _tracking = true;
                _trackedAnimations = new List<int>();
            }

            /// <summary>
            /// Stops tracking and returns the list object itself. It holds ids created since the
            /// start that had not completed or been canceled by now; later completions no longer
            /// remove from it because _tracking is false.
            /// </summary>
            internal List<int> EndTrackingAnimations()
            {
                _tracking = false;
                return _trackedAnimations;
            }

            /// <summary>
            /// Each event is raised synchronously from its OnAnimation method, and its arguments
            /// carry only the animation id.
            /// </summary>
            internal event GridAnimationManagerAnimationCreatedEventHandler AnimationCreated;
            internal event GridAnimationManagerAnimationCompletedEventHandler AnimationCompleted;
            internal event GridAnimationManagerAnimationCanceledEventHandler AnimationCanceled;

            /// <summary>
            /// While tracking, List.Remove on completion or cancel simply returns false for ids
            /// that were created before tracking began, so such ids never disturb the list.
            /// </summary>
            List<int> _trackedAnimations = new List<int>();

            /// <summary>
            /// The id is added to the tracked list before AnimationCreated is raised, so a handler
            /// that calls EndTrackingAnimations already finds this id in the list.
            /// </summary>
            protected void OnAnimationCreated(int animationId)
            {
                if (_tracking)
                    _trackedAnimations.Add(animationId);

                if (this.AnimationCreated != null)
                    this.AnimationCreated(this, new GridAnimationManagerAnimationCreatedEventArgs() { AnimationId = animationId });
            }

            /// <summary>
            /// A cancel takes the id out of the tracked list just as a completion does, so at the
            /// end the list holds only animations still running or never reported back.
            /// </summary>
            protected void OnAnimationCanceled(int animationId)
            {
                if (_tracking)
                    _trackedAnimations.Remove(animationId);

                if (this.AnimationCanceled != null)
                    this.AnimationCanceled(this, new GridAnimationManagerAnimationCanceledEventArgs() { AnimationId = animationId });
            }

            /// <summary>
            /// Same bookkeeping as OnAnimationCanceled; listeners tell the two outcomes apart only
            /// by which event fires.
            /// </summary>
            protected void OnAnimationCompleted(int animationId)
            {
                if (_tracking)
                    _trackedAnimations.Remove(animationId);

                if (this.AnimationCompleted != null)
                    this.AnimationCompleted(this, new GridAnimationManagerAnimationCompletedEventArgs() { AnimationId = animationId });
            }

        #endregion State

        #region StartColumnShowingAnimation

            /// <summary>
            /// Brings a column into view, newly added (isAdding) or unhidden, with three effects in
            /// one group: the column's own horizontal offset over the pre phase, and its cells'
            /// position and content opacity over the main phase. previousState decides whether
            /// start positions are reset: a column that was Hidden or None starts off to one side
            /// or transparent, while any other state lets the effects start from the offsets the
            /// cells already have, so an interrupted hide is reversed from mid-flight.
            /// </summary>
            internal void StartShowingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, bool isAdding, ColumnStates previousState)
            {
                // When adding columns, the columns could be null.
                if (column == null)
                    return;

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                // ColumnInfo is the visual model's entry for the column and Column is the
                // controller's; both get their State set to Visible when the group finishes.
                Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);

                // When the adding animation method is called, we removed the real column from the collection already.
                if (actualColumn == null)
                    return;

                GridAnimationPhaseSettings prePhase;
                GridAnimationPhaseSettings mainPhase;

                // The group's finish handler marks both column objects Visible, turns off the clip
                // rect switched on further down, and refreshes layout before telling the grid and
                // this manager's listeners.
                GridEffectGroup effectGroup = new GridEffectGroup();
                effectGroup.EffectsFinished += (object sender, EventArgs e) =>
                    {
                        actualColumn.State = ColumnStates.Visible;
                        column.State = ColumnStates.Visible;

                        grid.Model.IsClipRectEnabled = false;
                        grid.RefreshLayout();

                        grid.OnColumnShowingAnimationCompleted(actualColumn);
                        this.OnAnimationCompleted(animationId);
                    };

                // On cancel only the clip rect is cleared; column State and layout are left alone,
                // so the column keeps whatever state and offsets the interrupted effects reached.
                effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
                {
                    grid.Model.IsClipRectEnabled = false;

                    grid.OnColumnShowingAnimationCanceled(actualColumn);
                    this.OnAnimationCanceled(animationId);
                };

                // Each phase falls back in three steps: the column's own AnimationSettings, then
                // the animationSettings argument, then _defaultColumnSettings. A column with only
                // ColumnAddingMainPhase set therefore takes its main phase from itself and its pre
                // phase from the argument or the defaults.
                if (isAdding)
                {
                    if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnAddingPrePhase != null)
                        prePhase = actualColumn.AnimationSettings.ColumnAddingPrePhase;

                    else if (animationSettings != null && animationSettings.ColumnAddingPrePhase != null)
                        prePhase = animationSettings.ColumnAddingPrePhase;

                    else
                        prePhase = _defaultColumnSettings.ColumnAddingPrePhase;

                    if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnAddingMainPhase != null)
                        mainPhase = actualColumn.AnimationSettings.ColumnAddingMainPhase;

                    else if (animationSettings != null && animationSettings.ColumnAddingMainPhase != null)
                        mainPhase = animationSettings.ColumnAddingMainPhase;

                    else
                        mainPhase = _defaultColumnSettings.ColumnAddingMainPhase;
                }
                else
                {
                    if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnShowingPrePhase != null)
                        prePhase = actualColumn.AnimationSettings.ColumnShowingPrePhase;

                    else if (animationSettings != null && animationSettings.ColumnShowingPrePhase != null)
                        prePhase = animationSettings.ColumnShowingPrePhase;

                    else
                        prePhase = _defaultColumnSettings.ColumnShowingPrePhase;

                    if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnShowingMainPhase != null)
                        mainPhase = actualColumn.AnimationSettings.ColumnShowingMainPhase;

                    else if (animationSettings != null && animationSettings.ColumnShowingMainPhase != null)
                        mainPhase = animationSettings.ColumnShowingMainPhase;

                    else
                        mainPhase = _defaultColumnSettings.ColumnShowingMainPhase;
                }

                // Adding and showing read different grid-level modes; a grid mode of None hands
                // the choice to the column's preferred showing mode.
                ColumnShowingAnimationMode showingStyle = grid.ColumnAddingAnimationMode;
                if (!isAdding)
                    showingStyle = grid.ColumnShowingAnimationMode;

                // Try to get the preferred value from the column.
                if (showingStyle == ColumnShowingAnimationMode.None)
                    showingStyle = actualColumn.GetPreferredShowingAnimationMode();

                // Only a column that was Hidden or None gets a start position. Left, top, bottom
                // and every fade mode place the column itself one column width to the left (-1);
                // the two right modes place it one width to the right (+1). Any mode not listed
                // leaves the offset as it is.
                if ( previousState == ColumnStates.Hidden || 
                        previousState == ColumnStates.None )
                {
                    switch (showingStyle)
                    {
                        case ColumnShowingAnimationMode.SlideFromLeft:
                        case ColumnShowingAnimationMode.SlideFromTop:
                        case ColumnShowingAnimationMode.SlideFromBottom:

                        // Account for the fade in and slide modes
                        case ColumnShowingAnimationMode.FadeIn:
                        case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:

                            // LeftPercentOffset is measured in column widths, so -1 shifts the
                            // column exactly its own width to the left.
                            column.LeftPercentOffset = -1;
                            break;

                        case ColumnShowingAnimationMode.SlideFromRight:

                        // Account for the fade in and slide modes
                        case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:

                            column.LeftPercentOffset = 1;
                            break;
                    }
                }

                // Clipping is turned on for the whole animation; both the finish and the cancel
                // handler turn it back off.
                grid.Model.IsClipRectEnabled = true;

                // Pre phase: the column's LeftPercentOffset runs from its current value to 0.
                // Starting from -1, p = 0.25 gives -1 + (0 - (-1)) × 0.25 = -0.75.
                ColumnEffect columnEffect = new ColumnEffect();
                columnEffect.PopulateFromSettings(prePhase);
                columnEffect.FromCurrentValue = true;
                columnEffect.ToValue = 0.0;
                columnEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;
                    ((ColumnInfo)target).LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                };
                // The start value is read from the captured ColumnInfo, while Tick writes to
                // whichever target the effect manager passes in.
                columnEffect.GetInitialValue = (target, model) => column.LeftPercentOffset;

                effectGroup.Add(columnEffect);

                grid.EffectManager.AddColumnEffect(column, columnEffect);

                // Main phase over the column's cells with Position intent; the target is 0 on
                // whichever axis the mode moves.
                ColumnCellsEffect cellsEffect = new ColumnCellsEffect();
                cellsEffect.Intent = GridEffectMainIntent.Position;
                cellsEffect.PopulateFromSettings(mainPhase);
                cellsEffect.FromCurrentValue = true;
                cellsEffect.ToValue = 0.0;
                cellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    CellModel cell = (CellModel)target;

                    // Horizontal slides and plain FadeIn move LeftPercentOffset, measured in
                    // column widths; vertical slides move TopOffset, which is in the same units as
                    // AvailableHeight. FadeIn starts at 0, so its position tick writes 0
                    // throughout. A mode missing from both lists writes nothing.
                    switch (showingStyle)
                    {
                        case ColumnShowingAnimationMode.SlideFromLeft:
                        case ColumnShowingAnimationMode.SlideFromRight:

                        case ColumnShowingAnimationMode.FadeIn:
                        case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:

                            // Standard linear interpolation, used by nearly every Tick in this
                            // class: from -1 to 0, p = 0.5 gives -0.5.
                            cell.LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;

                        case ColumnShowingAnimationMode.SlideFromTop:
                        case ColumnShowingAnimationMode.SlideFromBottom:

                        case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                        case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:

                            cell.TopOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;
                    }
                };
                // Reads the current offset on the axis the mode moves; for a column that was
                // Hidden or None it then overwrites it with the off-screen start and zeroes the
                // other three offsets, so nothing left over from an earlier animation survives.
                // With AvailableHeight 400 and FullHeaderHeight 40, SlideFromTop puts every cell
                // at TopOffset -440 and the tick brings it back to 0.
                cellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    double currentOffset = cell.LeftPercentOffset;
                    if (showingStyle == ColumnShowingAnimationMode.SlideFromTop ||
                        showingStyle == ColumnShowingAnimationMode.SlideFromBottom ||
                        showingStyle == ColumnShowingAnimationMode.SlideFromTopAndFadeIn ||
                        showingStyle == ColumnShowingAnimationMode.SlideFromBottomAndFadeIn)
                    {
                        currentOffset = cell.TopOffset;
                    }

                    if (previousState == ColumnStates.Hidden || previousState == ColumnStates.None)
                    {
                        switch (showingStyle)
                        {
                            case ColumnShowingAnimationMode.FadeIn:
                                currentOffset = 0;

                                cell.LeftPercentOffset = currentOffset;
                                cell.TopPercentOffset = currentOffset;

                                cell.LeftOffset = 0;
                                cell.TopOffset = 0;

                                break;

                            case ColumnShowingAnimationMode.SlideFromLeft:
                            case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                                currentOffset = -1;

                                cell.LeftPercentOffset = currentOffset;

                                cell.LeftOffset = 0;
                                cell.TopPercentOffset = 0;
                                cell.TopOffset = 0;

                                break;

                            case ColumnShowingAnimationMode.SlideFromRight:
                            case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:
                                currentOffset = 1;

                                cell.LeftPercentOffset = currentOffset;

                                cell.LeftOffset = 0;
                                cell.TopPercentOffset = 0;
                                cell.TopOffset = 0;

                                break;

                            case ColumnShowingAnimationMode.SlideFromTop:
                            case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                                // Vertical starts are one full grid height plus the header height
                                // away, the same distance the hiding and exchanging methods use
                                // for their vertical slides.
                                currentOffset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * -1;

                                cell.TopOffset = currentOffset;

                                cell.LeftOffset = 0;
                                cell.LeftPercentOffset = 0;
                                cell.TopPercentOffset = 0;

                                break;

                            case ColumnShowingAnimationMode.SlideFromBottom:
                            case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:
                                currentOffset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * 1;

                                cell.TopOffset = currentOffset;

                                cell.LeftOffset = 0;
                                cell.LeftPercentOffset = 0;
                                cell.TopPercentOffset = 0;

                                break;
                        }
                    }

                    return currentOffset;
                };

                // With a valid visible range the effect covers this column's cells from the top
                // visible row to the bottom visible row; without one, StartItem and LastItem stay
                // unset.
                if (grid.Model.IsRangeValid())
                {
                    cellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    cellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                effectGroup.Add(cellsEffect);

                // Top slides are the only showing modes that set IsItemDelayInverted on the
                // position effect; the opacity effect below gets the same flag for the same modes.
                if (showingStyle == ColumnShowingAnimationMode.SlideFromTop ||
                    showingStyle == ColumnShowingAnimationMode.SlideFromTopAndFadeIn)
                {
                    cellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);

                // Fades ContentOpacity toward 1. FadeIn starts at 0; slide-and-fade modes start at
                // -1 and the tick clamps negatives to 0, so content stays hidden for the first
                // half: from -1 to 1, p = 0.5 gives 0 and p = 0.75 gives 0.5.
                ColumnCellsEffect opacityCellsEffect = new ColumnCellsEffect();
                opacityCellsEffect.Intent = GridEffectMainIntent.Opacity;
                opacityCellsEffect.PopulateFromSettings(mainPhase);
                opacityCellsEffect.FromCurrentValue = true;
                opacityCellsEffect.ToValue = 1.0;
                opacityCellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    CellModel cell = (CellModel)target;

                    // The clamp matters only for the -1 start of slide-and-fade modes; a cell is
                    // never given negative ContentOpacity.
                    double currentOpacity = fromDouble + (toDouble - fromDouble) * p;
                    if (currentOpacity < 0)
                    {
                        currentOpacity = 0;
                    }
                    cell.ContentOpacity = currentOpacity;
                };
                // Plain slides, and any column whose previous state was not Hidden or None, keep
                // the current ContentOpacity as the start; a fully opaque cell then has nothing to
                // fade.
                opacityCellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    if (previousState == ColumnStates.Hidden || previousState == ColumnStates.None)
                    {
                        switch (showingStyle)
                        {
                            case ColumnShowingAnimationMode.FadeIn:
                                cell.ContentOpacity = 0;
                                break;

                            case ColumnShowingAnimationMode.SlideFromLeftAndFadeIn:
                            case ColumnShowingAnimationMode.SlideFromRightAndFadeIn:
                            case ColumnShowingAnimationMode.SlideFromTopAndFadeIn:
                            case ColumnShowingAnimationMode.SlideFromBottomAndFadeIn:
                                cell.ContentOpacity = -1;
                                break;
                        }
                    }

                    return cell.ContentOpacity;
                };

                if (grid.Model.IsRangeValid())
                {
                    opacityCellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    opacityCellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                effectGroup.Add(opacityCellsEffect);

                // Account for the fade in and slide modes
                if (showingStyle == ColumnShowingAnimationMode.SlideFromTop ||
                    showingStyle == ColumnShowingAnimationMode.SlideFromTopAndFadeIn)
                {
                    opacityCellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(column, opacityCellsEffect);
            }

        #endregion StartColumnShowingAnimation

        #region StartExchangingColumnAnimations

            /// <summary>
            /// Replaces oldColumn with newColumn in place: the old column's cells slide or fade out
            /// while the new column's cells come in, then a cleanup phase moves the old column off
            /// and settles the new one. Both ColumnInfo states are set to Hiding and Showing before
            /// the controller lookup, so they change even when a Column is missing and the method
            /// returns.
            /// </summary>
            internal void StartExchangingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo oldColumn, ColumnInfo newColumn, ColumnStates oldColumnPreviousState)
            {
                if (oldColumn == null || newColumn == null)
                    return;

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                // These states hold for the whole exchange; the cleanup finish handler is what
                // turns them into Hidden and Visible.
                oldColumn.State = ColumnStates.Hiding;
                newColumn.State = ColumnStates.Showing;

                Column actualNewColumn = grid.ColumnController.GetColumnById(newColumn.UniqueID);
                Column actualOldColumn = grid.ColumnController.GetColumnById(oldColumn.UniqueID);
                if (actualNewColumn == null || actualOldColumn == null)
                    return;

                // Four-step fallback: the new column's settings, then the old column's, then the
                // argument, then the defaults. The main phase below resolves in the same order.
                GridAnimationPhaseSettings postSettings;
                if (actualNewColumn.AnimationSettings != null && actualNewColumn.AnimationSettings.ColumnExchangingCleanupPhase != null)
                    postSettings = actualNewColumn.AnimationSettings.ColumnExchangingCleanupPhase;

                else if (actualOldColumn.AnimationSettings != null && actualOldColumn.AnimationSettings.ColumnExchangingCleanupPhase != null)
                    postSettings = actualOldColumn.AnimationSettings.ColumnExchangingCleanupPhase;

                else if (animationSettings != null && animationSettings.ColumnExchangingCleanupPhase != null)
                    postSettings = animationSettings.ColumnExchangingCleanupPhase;

                else
                    postSettings = _defaultColumnSettings.ColumnExchangingCleanupPhase;

                GridAnimationPhaseSettings mainSettings;
                if (actualNewColumn.AnimationSettings != null && actualNewColumn.AnimationSettings.ColumnExchangingMainPhase != null)
                    mainSettings = actualNewColumn.AnimationSettings.ColumnExchangingMainPhase;

                else if (actualOldColumn.AnimationSettings != null && actualOldColumn.AnimationSettings.ColumnExchangingMainPhase != null)
                    mainSettings = actualOldColumn.AnimationSettings.ColumnExchangingMainPhase;

                else if (animationSettings != null && animationSettings.ColumnExchangingMainPhase != null)
                    mainSettings = animationSettings.ColumnExchangingMainPhase;

                else
                    mainSettings = _defaultColumnSettings.ColumnExchangingMainPhase;

                // A grid mode of None hands the choice to the incoming column's preferred
                // exchanging mode.
                ColumnExchangingAnimationMode actualExchangeStyle = grid.ColumnExchangingAnimationMode;
                if (actualExchangeStyle == ColumnExchangingAnimationMode.None)
                    actualExchangeStyle = actualNewColumn.GetPreferredExchangingAnimationMode();

                // Slide-to-left modes push content leftward, so the incoming column waits on the
                // right. Every other mode, Crossfade and the vertical slides included, leaves
                // fromRight false.
                bool fromRight = false;
                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToLeft ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToLeftAndCrossfade)
                {
                    fromRight = true;
                }

                // The new column itself is parked one width to the right (+1) or left (-1); the
                // cleanup phase later brings it back to 0.
                if (fromRight)
                    newColumn.LeftPercentOffset = 1;
                else
                    newColumn.LeftPercentOffset = -1;

                // If the old column is itself still exchanging in, wait for it to finish before exchanging it out.
                if (_exchangingIn.ContainsKey(oldColumn.UniqueID))
                {
                    // The new column is marked as exchanging in at once, so a later exchange that
                    // swaps it out also queues. The real work is a deferred action on the old
                    // column's pending list, run by ReleaseExchangingIn when the old column's own
                    // exchange ends. Dictionary.Add throws if the new column's id is already a
                    // key, so a column must not be the incoming side of two overlapping exchanges.
                    _exchangingIn.Add(newColumn.UniqueID, new List<Action>());
                    // The deferred action re-reads both ColumnInfo objects from the model by id,
                    // since the model may hold other instances by the time it runs; the
                    // assignments change the variables captured here, and QueueExchange receives
                    // the new values.
                    _exchangingIn[oldColumn.UniqueID].Add(() =>
                    {
                        // The id is copied first because the lookup just below may set newColumn
                        // to null, and the release still needs the id.
                        long newColumnId = newColumn.UniqueID;
                        oldColumn = grid.Model.GetColumnById(oldColumn.UniqueID);
                        newColumn = grid.Model.GetColumnById(newColumn.UniqueID);
                        // If either column has left the model, this exchange is dropped, but the
                        // new column's queue is still released so exchanges waiting behind it are
                        // not stuck.
                        if (oldColumn == null || newColumn == null)
                        {
                            this.ReleaseExchangingIn(newColumnId);
                            return;
                        }

                        // States are set again because the old column's own exchange has just
                        // finished and its cleanup handler marked it Visible before releasing this
                        // action.
                        actualOldColumn.State = ColumnStates.Hiding;
                        oldColumn.State = ColumnStates.Hiding;
                        actualNewColumn.State = ColumnStates.Showing;
                        newColumn.State = ColumnStates.Showing;

                        this.QueueExchange(grid, oldColumn, newColumn, postSettings, mainSettings, actualNewColumn, actualOldColumn, actualExchangeStyle, fromRight, animationId);
                    });
                    // No effects are built now; they are built when the deferred action runs.
                    return;
                }

                // No wait needed: register the new column and start at once. Trace: A→B starts,
                // table {B: []}. B→C arrives while B is still coming in, table {B: [run B→C], C:
                // []}. A→B's cleanup releases B, which runs B→C; when that cleanup ends it
                // releases C, finds an empty list and removes C.
                _exchangingIn.Add(newColumn.UniqueID, new List<Action>());
                this.QueueExchange(grid, oldColumn, newColumn, postSettings, mainSettings, actualNewColumn, actualOldColumn, actualExchangeStyle, fromRight, animationId);
            }

            /// <summary>
            /// Builds an exchange's main phase as four cell effects in one group, position and
            /// opacity for each column. When the group finishes, a second group runs the cleanup
            /// phase built by DoExchangeOldColumnRemoval and DoExchangeCleanupAnimation; when it is
            /// canceled, only the old column's removal runs.
            /// </summary>
            private void QueueExchange(Grid grid, ColumnInfo oldColumn, ColumnInfo newColumn, GridAnimationPhaseSettings postSettings, GridAnimationPhaseSettings mainSettings, Column actualNewColumn, Column actualOldColumn, ColumnExchangingAnimationMode actualExchangeStyle, bool fromRight, int animationId)
            {
                if (oldColumn == null || newColumn == null)
                    return;

                GridEffectGroup effectGroup = new GridEffectGroup();
                // The finish handler re-reads both ColumnInfo objects by id so the cleanup effects
                // target what the model holds now; either may be null, which the two helpers treat
                // as nothing to animate.
                effectGroup.EffectsFinished += (object sender, EventArgs e) =>
                {
                    ColumnInfo currentOldColumn = grid.Model.GetColumnById(oldColumn.UniqueID);
                    ColumnInfo currentNewColumn = grid.Model.GetColumnById(newColumn.UniqueID);

                    GridEffectGroup cleanupGroup = new GridEffectGroup();
                    // Cleanup end state: the old column becomes Hidden on both objects and is
                    // removed from grid.Columns, and the new one becomes Visible. The queue
                    // release comes after the states are set, so an exchange waiting on the new
                    // column finds it Visible and sets it back to Hiding itself.
                    cleanupGroup.EffectsFinished += (object cleanupSender, EventArgs cleanupArgs) =>
                    {
                        actualOldColumn.State = ColumnStates.Hidden;
                        // The ColumnInfo captured here is the one passed into QueueExchange, not
                        // the one re-read at the start of the finish handler.
                        oldColumn.State = ColumnStates.Hidden;
                        grid.Columns.Remove(actualOldColumn);

                        actualNewColumn.State = ColumnStates.Visible;
                        newColumn.State = ColumnStates.Visible;

                        grid.Model.IsClipRectEnabled = false;
                        grid.RefreshLayout();

                        // Start the next exchange that was waiting for this column.
                        this.ReleaseExchangingIn(newColumn.UniqueID);

                        grid.OnColumnExchangingAnimationCompleted(actualNewColumn);
                        this.OnAnimationCompleted(animationId);
                    };
                    // A canceled cleanup leaves both columns in place with their Hiding and
                    // Showing states, but still releases the queue so waiting exchanges can run.
                    cleanupGroup.EffectsCanceled += (object cleanupSender, EventArgs cleanupArgs) =>
                    {
                        grid.Model.IsClipRectEnabled = false;
                        grid.OnColumnExchangingAnimationCanceled(actualNewColumn);
                        this.OnAnimationCanceled(animationId);
                        this.ReleaseExchangingIn(newColumn.UniqueID);
                    };

                    this.DoExchangeOldColumnRemoval(grid, currentOldColumn, currentNewColumn, postSettings, actualOldColumn, fromRight, cleanupGroup);
                    this.DoExchangeCleanupAnimation(grid, currentOldColumn, currentNewColumn, postSettings, actualNewColumn, actualOldColumn, fromRight, cleanupGroup);
                };

                // A canceled main phase tells the grid right away, then still removes the old
                // column through a removal-only group, and releases the new column's queue at once
                // instead of after that removal finishes.
                effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
                {
                    grid.OnColumnExchangingAnimationCanceled(actualNewColumn);

                    GridEffectGroup removalGroup = new GridEffectGroup();
                    removalGroup.EffectsFinished += (object removalSender, EventArgs removalArgs) =>
                    {
                        actualOldColumn.State = ColumnStates.Hidden;
                        oldColumn.State = ColumnStates.Hidden;
                        // Removal happens when the removal group finishes; if that group is
                        // canceled too, the old column stays in grid.Columns and only the clip
                        // rect is cleared.
                        grid.Columns.Remove(actualOldColumn);

                        grid.Model.IsClipRectEnabled = false;
                        grid.RefreshLayout();
                    };
                    removalGroup.EffectsCanceled += (object removalSender, EventArgs removalArgs) =>
                    {
                        grid.Model.IsClipRectEnabled = false;
                    };

                    ColumnInfo currentOldColumn = grid.Model.GetColumnById(oldColumn.UniqueID);
                    ColumnInfo currentNewColumn = grid.Model.GetColumnById(newColumn.UniqueID);
                    this.DoExchangeOldColumnRemoval(grid, currentOldColumn, currentNewColumn, postSettings, actualOldColumn, fromRight, removalGroup);
                    this.ReleaseExchangingIn(newColumn.UniqueID);
                };

                // Vertical slides move cells this far: the visible height plus the full header
                // height.
                double slideHeight = grid.AvailableHeight + grid.Model.FullHeaderHeight;

                ColumnCellsEffect oldColumnCellsEffect = new ColumnCellsEffect();
                oldColumnCellsEffect.Intent = GridEffectMainIntent.Position;
                oldColumnCellsEffect.PopulateFromSettings(mainSettings);
                oldColumnCellsEffect.FromCurrentValue = true;
                // The group is filled while the effects are configured; each effect is added to
                // the group before its Tick and range are set.
                effectGroup.Add(oldColumnCellsEffect);

                // Clipping is turned on only when the incoming column is pinned; the cleanup and
                // removal handlers turn it off in every case.
                if (newColumn.FixedPosition != PinnedPositions.None)
                    grid.Model.IsClipRectEnabled = true;

                // Old cells travel one width beyond their column's current offset in the slide
                // direction: with fromRight and an old column offset of 0.25 the target is -1.25;
                // without fromRight the same offset gives 1.25.
                if (fromRight)
                    oldColumnCellsEffect.ToValue = -1.0 - oldColumn.LeftPercentOffset;
                else
                    oldColumnCellsEffect.ToValue = 1.0 + oldColumn.LeftPercentOffset;

                // Vertical slides replace that target with minus or plus slideHeight and drop the
                // per-item delay, so the column's cells move without staggering.
                bool isVerticalSlide = false;
                switch (actualExchangeStyle)
                {
                    case ColumnExchangingAnimationMode.SlideToTop:
                    case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                        oldColumnCellsEffect.ToValue = slideHeight * -1;
                        isVerticalSlide = true;
                        break;

                    case ColumnExchangingAnimationMode.SlideToBottom:
                    case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                        oldColumnCellsEffect.ToValue = slideHeight * 1;
                        isVerticalSlide = true;
                        break;
                }

                if (isVerticalSlide)
                    oldColumnCellsEffect.PerItemDelayMilliseconds = 0;

                // Crossfade appears in neither list, so for it the position ticks write nothing
                // and only the opacity effects change what is seen.
                oldColumnCellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    CellModel cell = (CellModel)target;

                    switch (actualExchangeStyle)
                    {
                        case ColumnExchangingAnimationMode.SlideToLeft:
                        case ColumnExchangingAnimationMode.SlideToRight:
                        case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                            cell.LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;

                        case ColumnExchangingAnimationMode.SlideToTop:
                        case ColumnExchangingAnimationMode.SlideToBottom:
                        case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                            cell.TopOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;
                    }
                };
                // Horizontal modes start from the cell's current LeftPercentOffset and Crossfade
                // from 0, and both clear the other three offsets; vertical modes start from the
                // current TopOffset and clear the rest.
                oldColumnCellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    double currentOffset = cell.LeftPercentOffset;
                    if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTop ||
                        actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
                        actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade ||
                        actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
                    {
                        currentOffset = cell.TopOffset;
                    }

                    if (actualExchangeStyle == ColumnExchangingAnimationMode.Crossfade)
                        currentOffset = 0;

                    switch (actualExchangeStyle)
                    {
                        case ColumnExchangingAnimationMode.SlideToLeft:
                        case ColumnExchangingAnimationMode.Crossfade:
                        case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToRight:
                        case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                            cell.LeftPercentOffset = currentOffset;
                            cell.LeftOffset = 0;
                            cell.TopPercentOffset = 0;
                            cell.TopOffset = 0;
                            break;

                        case ColumnExchangingAnimationMode.SlideToTop:
                        case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToBottom:
                        case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                            currentOffset = cell.TopOffset;
                            cell.TopOffset = currentOffset;
                            cell.LeftOffset = 0;
                            cell.LeftPercentOffset = 0;
                            cell.TopPercentOffset = 0;
                            break;
                    }

                    return currentOffset;
                };

                // Both of the old column's effects cover its visible cells, addressed by
                // oldColumn.Index.
                if (grid.Model.IsRangeValid())
                {
                    oldColumnCellsEffect.StartItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    oldColumnCellsEffect.LastItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                // On the old cells the inverted item-delay flag is set for top slides, while the
                // new cells and both opacity effects set it for bottom slides.
                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTop ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade)
                {
                    oldColumnCellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(oldColumn, oldColumnCellsEffect);

                // Horizontal slides move the new cells from 0 to -1 (fromRight) or +1 while the
                // column itself was parked at +1 or -1 in StartExchangingColumnAnimations; the
                // cleanup phase later returns both the column and its cells to 0.
                ColumnCellsEffect newColumnCellsEffect = new ColumnCellsEffect();
                newColumnCellsEffect.Intent = GridEffectMainIntent.Position;
                newColumnCellsEffect.PopulateFromSettings(mainSettings);
                newColumnCellsEffect.FromCurrentValue = true;
                // Like the old cells, the new cells take the main phase settings and start from
                // their current value.
                effectGroup.Add(newColumnCellsEffect);

                if (fromRight)
                    newColumnCellsEffect.ToValue = -1.0;
                else
                    newColumnCellsEffect.ToValue = 1.0;

                // Vertical slides bring the new cells to 0, starting a full slideHeight away on
                // the side opposite to where the old cells go.
                if (isVerticalSlide)
                    newColumnCellsEffect.ToValue = 0.0;

                if (isVerticalSlide)
                    newColumnCellsEffect.PerItemDelayMilliseconds = 0;

                newColumnCellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    CellModel cell = (CellModel)target;

                    switch (actualExchangeStyle)
                    {
                        case ColumnExchangingAnimationMode.SlideToLeft:
                        case ColumnExchangingAnimationMode.SlideToRight:
                        case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                            cell.LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;

                        case ColumnExchangingAnimationMode.SlideToTop:
                        case ColumnExchangingAnimationMode.SlideToBottom:
                        case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                            cell.TopOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;
                    }
                };
                // Crossfade starts at the target value, so from equals to and the cells do not
                // move. Horizontal slides start at 0; SlideToTop starts at +slideHeight and
                // SlideToBottom at -slideHeight, with LeftPercentOffset set to 1 in both vertical
                // cases.
                newColumnCellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    double currentOffset;
                    if (actualExchangeStyle == ColumnExchangingAnimationMode.Crossfade)
                        currentOffset = (double)newColumnCellsEffect.ToValue;
                    else
                        currentOffset = 0;

                    switch (actualExchangeStyle)
                    {
                        case ColumnExchangingAnimationMode.SlideToLeft:
                        case ColumnExchangingAnimationMode.Crossfade:
                        case ColumnExchangingAnimationMode.SlideToLeftAndCrossfade:
                        case ColumnExchangingAnimationMode.SlideToRight:
                        case ColumnExchangingAnimationMode.SlideToRightAndCrossfade:
                            cell.LeftPercentOffset = currentOffset;
                            cell.LeftOffset = 0;
                            cell.TopPercentOffset = 0;
                            cell.TopOffset = 0;
                            break;

                        case ColumnExchangingAnimationMode.SlideToTop:
                        case ColumnExchangingAnimationMode.SlideToTopAndCrossfade:
                            currentOffset = slideHeight * 1;
                            cell.TopOffset = currentOffset;
                            cell.LeftOffset = 0;
                            cell.LeftPercentOffset = 1;
                            cell.TopPercentOffset = 0;
                            break;

                        case ColumnExchangingAnimationMode.SlideToBottom:
                        case ColumnExchangingAnimationMode.SlideToBottomAndCrossfade:
                            currentOffset = slideHeight * -1;
                            cell.TopOffset = currentOffset;
                            cell.LeftOffset = 0;
                            cell.LeftPercentOffset = 1;
                            cell.TopPercentOffset = 0;
                            break;
                    }

                    return currentOffset;
                };

                if (grid.Model.IsRangeValid())
                {
                    newColumnCellsEffect.StartItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    newColumnCellsEffect.LastItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
                {
                    newColumnCellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(newColumn, newColumnCellsEffect);

                // Five modes fade: Crossfade and the four slide-and-crossfade variants; the plain
                // slides only move.
                bool isCrossfade =
                    actualExchangeStyle == ColumnExchangingAnimationMode.Crossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToRightAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToLeftAndCrossfade ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToTopAndCrossfade;

                // The old cells fade to 0 only in crossfade modes; otherwise ToValue becomes 1 and
                // they stay opaque while they slide away.
                ColumnCellsEffect oldOpacityCellsEffect = new ColumnCellsEffect();
                oldOpacityCellsEffect.Intent = GridEffectMainIntent.Opacity;
                oldOpacityCellsEffect.PopulateFromSettings(mainSettings);
                oldOpacityCellsEffect.FromCurrentValue = true;
                oldOpacityCellsEffect.ToValue = 0.0;
                // The opacity effects also take the main phase settings, so fades and slides of
                // one exchange share the same timing values.
                effectGroup.Add(oldOpacityCellsEffect);

                if (!isCrossfade)
                    oldOpacityCellsEffect.ToValue = 1.0;

                oldOpacityCellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    ((CellModel)target).Opacity = fromDouble + (toDouble - fromDouble) * p;
                };
                // These effects use the cell's Opacity, not ContentOpacity as the showing and
                // hiding methods do, and the old cells start from whatever Opacity they have.
                oldOpacityCellsEffect.GetInitialValue = (target, model) => ((CellModel)target).Opacity;

                if (grid.Model.IsRangeValid())
                {
                    oldOpacityCellsEffect.StartItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    oldOpacityCellsEffect.LastItem = new CellPath(FixedCellPositions.None, oldColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
                {
                    oldOpacityCellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(oldColumn, oldOpacityCellsEffect);

                ColumnCellsEffect newOpacityCellsEffect = new ColumnCellsEffect();
                newOpacityCellsEffect.Intent = GridEffectMainIntent.Opacity;
                newOpacityCellsEffect.PopulateFromSettings(mainSettings);
                newOpacityCellsEffect.FromCurrentValue = true;
                newOpacityCellsEffect.ToValue = 1.0;
                // The new cells always end fully opaque, whatever mode is chosen.
                effectGroup.Add(newOpacityCellsEffect);

                newOpacityCellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    ((CellModel)target).Opacity = fromDouble + (toDouble - fromDouble) * p;
                };
                // Crossfade modes force the new cells to 0 before the fade so they appear from
                // transparent; other modes keep the current Opacity as the start.
                newOpacityCellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    double currentOpacity = cell.Opacity;
                    if (isCrossfade)
                        currentOpacity = 0;

                    cell.Opacity = currentOpacity;
                    return currentOpacity;
                };

                if (grid.Model.IsRangeValid())
                {
                    newOpacityCellsEffect.StartItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    newOpacityCellsEffect.LastItem = new CellPath(FixedCellPositions.None, newColumn.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                if (actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottom ||
                    actualExchangeStyle == ColumnExchangingAnimationMode.SlideToBottomAndCrossfade)
                {
                    newOpacityCellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(newColumn, newOpacityCellsEffect);
            }

            /// <summary>
            /// Called when the exchange that brought columnId in has ended. A missing key means
            /// nothing was registered; an empty list means nothing queued behind this column, so
            /// the key is removed and the column stops counting as exchanging in. Otherwise only
            /// the first pending action runs, and the key stays in the table.
            /// </summary>
            private void ReleaseExchangingIn(long columnId)
            {
                // Starts the next exchange waiting on the column, or drops an empty queue.
                List<Action> pendingExchanges;
                if (!_exchangingIn.TryGetValue(columnId, out pendingExchanges))
                    return;

                if (pendingExchanges.Count == 0)
                {
                    _exchangingIn.Remove(columnId);
                }
                else
                {
                    Action nextExchange = pendingExchanges[0];
                    pendingExchanges.RemoveAt(0);
                    // The action runs synchronously here, so it may add keys to _exchangingIn or
                    // call back into this method before this call returns.
                    nextExchange();
                }
            }

            /// <summary>
            /// Adds a cleanup-phase effect that moves the old column's LeftPercentOffset to -1 when
            /// the new column came from the right, else to +1. A null oldColumn, meaning it is no
            /// longer in the model, adds nothing, so the group then holds fewer effects.
            /// </summary>
            private void DoExchangeOldColumnRemoval(Grid grid, ColumnInfo oldColumn, ColumnInfo newColumn, GridAnimationPhaseSettings postSettings, Column actualOldColumn, bool fromRight, GridEffectGroup subGroup)
            {
                if (oldColumn == null)
                    return;

                ColumnEffect oldColumnEffect = new ColumnEffect();
                oldColumnEffect.PopulateFromSettings(postSettings);
                oldColumnEffect.FromCurrentValue = true;
                // The effect joins the caller's group, so its end takes part in the group's finish
                // or cancel handler that removes the old column.
                subGroup.Add(oldColumnEffect);

                if (fromRight)
                    oldColumnEffect.ToValue = -1.0;
                else
                    oldColumnEffect.ToValue = 1.0;

                oldColumnEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    ((ColumnInfo)target).LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                };
                // For same-size columns the start is set to the target itself, so from equals to
                // and the column sits at its end position from p = 0; otherwise it travels from
                // its current offset.
                oldColumnEffect.GetInitialValue = (target, model) =>
                {
                    // When both columns have the same size, jump straight to the end position.
                    if (this.ColumnsSameSize(oldColumn, newColumn))
                    {
                        oldColumn.LeftPercentOffset = (double)oldColumnEffect.ToValue;
                        return oldColumnEffect.ToValue;
                    }

                    return oldColumn.LeftPercentOffset;
                };

                grid.EffectManager.AddColumnEffect(oldColumn, oldColumnEffect);
            }

            /// <summary>
            /// Moves the new column and its cells' LeftPercentOffset to 0 over the cleanup phase.
            /// For same-size columns both start at 0 already, so the settle is invisible; for
            /// different widths they glide from wherever the main phase left them.
            /// </summary>
            private void DoExchangeCleanupAnimation(Grid grid, ColumnInfo oldColumn, ColumnInfo newColumn, GridAnimationPhaseSettings postSettings, Column actualNewColumn, Column actualOldColumn, bool fromRight, GridEffectGroup subGroup)
            {
                if (newColumn == null)
                    return;

                ColumnEffect newColumnEffect = new ColumnEffect();
                newColumnEffect.PopulateFromSettings(postSettings);
                newColumnEffect.FromCurrentValue = true;
                newColumnEffect.ToValue = 0.0;
                subGroup.Add(newColumnEffect);

                newColumnEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    ((ColumnInfo)target).LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                };
                newColumnEffect.GetInitialValue = (target, model) =>
                {
                    // Same shortcut as in DoExchangeOldColumnRemoval: equal sizes skip the glide
                    // by starting at the target.
                    if (this.ColumnsSameSize(oldColumn, newColumn))
                        newColumn.LeftPercentOffset = (double)newColumnEffect.ToValue;

                    return newColumn.LeftPercentOffset;
                };

                grid.EffectManager.AddColumnEffect(newColumn, newColumnEffect);

                // Unlike the main-phase cell effects, this one sets neither Intent nor StartItem
                // and LastItem.
                ColumnCellsEffect newColumnCellsPostEffect = new ColumnCellsEffect();
                newColumnCellsPostEffect.PopulateFromSettings(postSettings);
                newColumnCellsPostEffect.FromCurrentValue = true;
                newColumnCellsPostEffect.ToValue = 0.0;
                subGroup.Add(newColumnCellsPostEffect);

                newColumnCellsPostEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    ((CellModel)target).LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                };
                newColumnCellsPostEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    if (this.ColumnsSameSize(oldColumn, newColumn))
                        cell.LeftPercentOffset = (double)newColumnCellsPostEffect.ToValue;

                    return cell.LeftPercentOffset;
                };

                grid.EffectManager.AddColumnCellsEffect(newColumn, newColumnCellsPostEffect);
            }

            /// <summary>
            /// Compares declared widths, not measured ones. A missing column counts as the same
            /// size, and a null Width is treated like 1 star, so null matches null or 1*. Star
            /// widths match star widths of equal value, and fixed widths match fixed widths of
            /// equal value. Examples: 2* vs 2* is true, 100 vs 100* is false, null vs 120 is false.
            /// </summary>
            private bool ColumnsSameSize(ColumnInfo oldColumn, ColumnInfo newColumn)
            {
                if (oldColumn == null)
                    return true;

                if (newColumn == null)
                    return true;

                // Both widths unset counts as a match before any Value is read, so the null checks
                // below never dereference a null Width.
                if (oldColumn.Width == null && newColumn.Width == null)
                    return true;

                // A null old width against a new 1* counts as the same; reaching the next check
                // means the old width is null and the new one is anything else.
                if (oldColumn.Width == null && newColumn.Width.IsStarSized && newColumn.Width.Value == 1)
                    return true;

                if (oldColumn.Width == null)
                    return false;

                // The mirror case: an old 1* against a null new width.
                if (oldColumn.Width.IsStarSized && oldColumn.Width.Value == 1 && newColumn.Width == null)
                    return true;

                if (newColumn.Width == null)
                    return false;

                // Exact double equality, so 1.5* and 1.50001* count as different sizes.
                if (oldColumn.Width.IsStarSized && newColumn.Width.IsStarSized && oldColumn.Width.Value == newColumn.Width.Value)
                    return true;

                if (!oldColumn.Width.IsStarSized && !newColumn.Width.IsStarSized && oldColumn.Width.Value == newColumn.Width.Value)
                    return true;

                return false;
            }

        #endregion StartExchangingColumnAnimations

        #region StartColumnResizeAnimation

            /// <summary>
            /// Animates a column's Width from its measured ActualWidth to the given width. Unlike
            /// the show and hide methods, the id is taken only once both lookups have succeeded.
            /// </summary>
            internal void StartColumnResizeAnimation(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, double width)
            {
                if (column == null)
                    return;

                Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);
                if (actualColumn == null)
                    return;

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings mainPhase;
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnResizingMainPhase != null)
                    mainPhase = actualColumn.AnimationSettings.ColumnResizingMainPhase;

                else if (animationSettings != null && animationSettings.ColumnResizingMainPhase != null)
                    mainPhase = animationSettings.ColumnResizingMainPhase;

                else
                    mainPhase = _defaultColumnSettings.ColumnResizingMainPhase;

                ColumnEffect columnEffect = new ColumnEffect();
                columnEffect.PopulateFromSettings(mainPhase);
                columnEffect.FromCurrentValue = true;
                columnEffect.ToValue = width;
                // This effect is not in a group, so completion and cancel are reported through its
                // own OnFinished and OnCanceled.
                columnEffect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                columnEffect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };
                // Each tick writes a new fixed-size ColumnWidth to the controller's Column, so a
                // star-sized column becomes fixed for good. From 100 to 200, p = 0.3 gives 130.
                columnEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    double currentWidth = fromDouble + (toDouble - fromDouble) * p;
                    ColumnWidth columnWidth = new ColumnWidth() { Value = currentWidth, IsStarSized = false };
                    // A MinWidth of NaN means none is set, and then the new width carries no
                    // minimum.
                    if (!double.IsNaN(actualColumn.MinWidth))
                        columnWidth.MinimumWidth = actualColumn.MinWidth;

                    actualColumn.Width = columnWidth;
                };
                // Starts from ActualWidth on the ColumnInfo, the laid-out size, so a star column
                // starts from its current measured width.
                columnEffect.GetInitialValue = (target, model) => (double)column.ActualWidth;

                // When the grid disables resize animation for this column the same effect is still
                // registered, only with zero duration.
                if (!grid.IsColumnResizingAnimationEnabled(actualColumn))
                    columnEffect.DurationMilliseconds = 0;

                grid.EffectManager.AddColumnEffect(column, columnEffect);
            }

        #endregion StartColumnResizeAnimation

        #region StartActualizationAnimation

            /// <summary>
            /// Animates cells whose data has just been loaded. For every model column still known
            /// to the controller, a Virtualization effect over the visible rows moves
            /// VirtualizationPercentage toward 0, and its start step pushes the freshly resolved
            /// value into each cell. All column effects share one group, which reports completion
            /// or cancel for the single id.
            /// </summary>
            public void StartActualizationAnimations(Grid grid, int startIndex, int endIndex, bool forceZeroDuration)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                // Grid-level CellDataLoadedMainPhase wins when set; otherwise the built-in default
                // applies.
                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.CellDataLoadedMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.CellDataLoadedMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.CellDataLoadedMainPhase;

                CellDataLoadedAnimationMode animationMode = grid.CellDataLoadedAnimationMode;

                VisualModel model = grid.Model;

                GridEffectGroup effectGroup = new GridEffectGroup();
                effectGroup.EffectsFinished += (object sender, EventArgs e) =>
                    {
                        this.OnAnimationCompleted(animationId);
                    };

                effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                // One effect per model column, each limited to that column's visible rows;
                // startIndex and endIndex do not narrow the range.
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    ColumnInfo column = model.Columns[i];
                    // Columns the controller no longer knows are skipped, so the group can hold
                    // fewer effects than model.Columns has entries.
                    if (grid.ColumnController.GetColumnById(column.UniqueID) == null)
                        continue;

                    ColumnCellsEffect effect = new ColumnCellsEffect();
                    effectGroup.Add(effect);
                    effect.Intent = GridEffectMainIntent.Virtualization;
                    effect.PopulateFromSettings(animationPhaseSettings);
                    effect.FromCurrentValue = true;
                    effect.ToValue = 0.0;

                    if (animationMode == CellDataLoadedAnimationMode.None)
                        animationMode = CellDataLoadedAnimationMode.CrossFade;

                    effect.Tick = (p, from, to, target, m) =>
                    {
                        CellModel cell = (CellModel)target;
                        double fromDouble = (double)from;
                        double toDouble = (double)to;

                        // Placeholder cells, those showing the load-more text, have p forced to 0,
                        // so they keep their start value for the whole effect instead of moving
                        // toward 0.
                        if (cell.Path.IsContentCell)
                        {
                            Column containingColumn = grid.GetContainingColumn(cell.Path);

                            // If we are showing a placeholder cell, that is a cell that is displaying the LoadMoreText,
                            // then we need to set the progress to 0 because we just want to reanimate, not change the text.
                            if (grid.Adapter.IsPlaceholderValue(cell.Path))
                                p = 0.0;
                        }

                        cell.VirtualizationPercentage = fromDouble + (toDouble - fromDouble) * p;
                    };
                    // Runs as the effect starts for each cell. The cell is mapped to a data row;
                    // -1 means the row is not loaded yet, and the current percentage is kept.
                    // Otherwise the value is resolved and, when the row type fits the cell, the
                    // cell's model is refreshed with it.
                    effect.GetInitialValue = (target, m) =>
                    {
                        CellModel cell = (CellModel)target;

                        if (cell.Path.IsContentCell)
                        {
                            int dataIndex = grid.Adapter.GetDataRow(cell.Path);
                            cell.DataRow = dataIndex;

                            // There is no data to initialize object yet, so return the current values.
                            if (dataIndex == -1)
                                return cell.VirtualizationPercentage;

                            // The value is read through the adapter for the cell's path; null can
                            // mean either a real null or an unloaded placeholder, which is why the
                            // placeholder check follows.
                            object o = grid.Adapter.ResolveValueForPath(grid, cell.Path);

                            // For the virtualization animation we should not just check if the value is null, we 
                            // should also check if the cell value is a placeholder value.
                            bool isInLoadMoreCell = false;
                            if (o == null && grid.Adapter.IsPlaceholderValue(cell.Path))
                            {
                                isInLoadMoreCell = true;
                            }

                            // A cell whose row type does not fit keeps its old content; only the
                            // percentage logic below applies to it.
                            if (cell.IsRowTypeCompatible(grid.Adapter.GetRowType(cell.Path.Row)))
                            {
                                string styleKey = grid.GetStyleKey(cell.Path, grid, o, dataIndex);
                                grid.OnModelDataRefresh(cell, o, grid.Adapter.ResolveRow(dataIndex), styleKey);
                            }

                            // A placeholder starts at 1.0 and, with p held at 0 in Tick, stays at
                            // 1.0 throughout; a normal refreshed cell starts from the percentage
                            // the refresh left and moves to 0.
                            if (isInLoadMoreCell)
                            {
                                cell.VirtualizationPercentage = 1.0;
                            }
                        }

                        // When we get the value above, we are changing the render value and therefore the virtual percentage
                        // gets reset, so we just return the virtual percentage even if we didn't change it above.
                        return cell.VirtualizationPercentage;
                    };

                    if (grid.Model.IsRangeValid())
                    {
                        effect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                        effect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                    }

                    // Zero duration when cell-data animation is off for the grid or the caller
                    // forces it.
                    if (!grid.IsCellDataLoadedAnimationEnabled || forceZeroDuration)
                        effect.DurationMilliseconds = 0;

                    grid.EffectManager.AddColumnCellsEffect(column, effect);
                }
            }

            /// <summary>
            /// Single-column form of StartActualizationAnimations with the same Tick and start
            /// logic. columnIdx indexes model.Columns, and the effect reports its own finish and
            /// cancel because it has no group.
            /// </summary>
            public void StartColumnActualizationAnimation(Grid grid, int startIndex, int endIndex, int columnIdx, bool forceZeroDuration)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.CellDataLoadedMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.CellDataLoadedMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.CellDataLoadedMainPhase;

                CellDataLoadedAnimationMode animationMode = grid.CellDataLoadedAnimationMode;

                VisualModel model = grid.Model;
                // An index outside 0 to Count - 1 ends the call without adding any effect.
                if (columnIdx < 0 || columnIdx >= model.Columns.Count)
                    return; // Out of range index, unable to animate

                ColumnInfo column = model.Columns[columnIdx];
                if (grid.ColumnController.GetColumnById(column.UniqueID) == null)
                    return;

                ColumnCellsEffect effect = new ColumnCellsEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };

                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Virtualization;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 0.0;

                if (animationMode == CellDataLoadedAnimationMode.None)
                    animationMode = CellDataLoadedAnimationMode.CrossFade;

                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        Column containingColumn = grid.GetContainingColumn(cell.Path);

                        // If we are showing a placeholder cell, that is a cell that is displaying the LoadMoreText,
                        // then we need to set the progress to 0 because we just want to reanimate, not change the text.
                        if (grid.Adapter.IsPlaceholderValue(cell.Path))
                            p = 0.0;
                    }

                    cell.VirtualizationPercentage = fromDouble + (toDouble - fromDouble) * p;
                };
                effect.GetInitialValue = (target, m) =>
                {
                    CellModel cell = (CellModel)target;

                    if (cell.Path.IsContentCell)
                    {
                        int dataIndex = grid.Adapter.GetDataRow(cell.Path);
                        cell.DataRow = dataIndex;

                        if (dataIndex == -1)
                            return cell.VirtualizationPercentage;

                        object o = grid.Adapter.ResolveValueForPath(grid, cell.Path);

                        // For the virtualization animation we should not just check if the value is null, we 
                        // should also check if the cell value is a placeholder value.
                        bool isInLoadMoreCell = false;
                        if (o == null && grid.Adapter.IsPlaceholderValue(cell.Path))
                        {
                            isInLoadMoreCell = true;
                        }

                        if (cell.IsRowTypeCompatible(grid.Adapter.GetRowType(cell.Path.Row)))
                        {
                            string styleKey = grid.GetStyleKey(cell.Path, grid, o, dataIndex);
                            grid.OnModelDataRefresh(cell, o, grid.Adapter.ResolveRow(dataIndex), styleKey);
                        }

                        if (isInLoadMoreCell)
                        {
                            cell.VirtualizationPercentage = 1.0;
                        }
                    }

                    return cell.VirtualizationPercentage;
                };

                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                if (!grid.IsCellDataLoadedAnimationEnabled || forceZeroDuration)
                    effect.DurationMilliseconds = 0;

                grid.EffectManager.AddColumnCellsEffect(column, effect);
            }

        #endregion StartActualizationAnimation

        #region StartMovingColumnShowingAnimation

            /// <summary>
            /// Animates a column that has just moved to a new index. The column is first offset so
            /// it still appears at its old place, then the pre phase slides it to 0 while spacers
            /// at the old place shrink and a spacer at the new place grows. The column tick keeps
            /// the cells still until the cells effect, flagged ShouldWaitTillAfterHold, starts
            /// moving them to 0.
            /// </summary>
            internal void StartMovingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, ColumnStates previousState)
            {
                if (column == null)
                    return;

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);
                if (actualColumn == null)
                    return;

                GridAnimationPhaseSettings prePhase;
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnMovingPrePhase != null)
                    prePhase = actualColumn.AnimationSettings.ColumnMovingPrePhase;

                else if (animationSettings != null && animationSettings.ColumnMovingPrePhase != null)
                    prePhase = animationSettings.ColumnMovingPrePhase;

                else
                    prePhase = _defaultColumnSettings.ColumnMovingPrePhase;

                GridAnimationPhaseSettings mainPhase;
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnMovingMainPhase != null)
                    mainPhase = actualColumn.AnimationSettings.ColumnMovingMainPhase;

                else if (animationSettings != null && animationSettings.ColumnMovingMainPhase != null)
                    mainPhase = animationSettings.ColumnMovingMainPhase;

                else
                    mainPhase = _defaultColumnSettings.ColumnMovingMainPhase;

                ColumnMovingAnimationMode movingStyle = grid.ColumnMovingAnimationMode;

                GridEffectGroup effectGroup = new GridEffectGroup();
                // The finish handler looks the column up again by id and removes every spacer
                // attached to it, then marks the controller's Column Visible; the ColumnInfo's
                // Moving state is not changed here.
                effectGroup.EffectsFinished += (object sender, EventArgs e) =>
                    {
                        ColumnInfo ci = grid.Model.GetColumnById(column.UniqueID);
                        List<GridColumnSpacer> spacersForColumn = grid.Model.GetSpacersForColumn(ci);
                        for (int i = 0; i < spacersForColumn.Count; i++)
                        {
                            grid.Model.RemoveSpacer(spacersForColumn[i]);
                        }

                        actualColumn.State = ColumnStates.Visible;
                        // Instead of doing a full update after the animation finished, which had a delay, we just do a
                        // refresh layout. This prevents a delay from occuring when the animation finishes.
                        grid.RefreshLayout();

                        grid.OnColumnMovingAnimationCompleted(actualColumn);
                        this.OnAnimationCompleted(animationId);
                    };

                effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
                {
                    grid.OnColumnMovingAnimationCanceled(actualColumn);
                    this.OnAnimationCanceled(animationId);
                };

                // The layout offset is measured with LeftPercentOffset briefly set to 0 and then
                // restored, so oldColumnStartX is where the column sits at its new index with no
                // animation offset.
                int oldColumnStartX = 0;
                double leftPercentOffset = column.LeftPercentOffset;
                column.LeftPercentOffset = 0;

                oldColumnStartX = grid.SpatialEngine.GetColumnOffset(column.Index, grid, grid.Model);

                column.LeftPercentOffset = leftPercentOffset;

                // The result for the old rendered index is passed as CreateSpacer's first
                // argument, the same slot that later receives column.Index.
                int columnStartX = grid.SpatialEngine.GetColumnAtRenderedIndex(actualColumn.OldRenderedIndex, grid.Model);

                // A lower rendered index than before means the column moved left; the flag goes to
                // the old-place spacer and is inverted for the new-place spacer.
                bool isMovingLeft = false;
                if (column.RenderedIndex < actualColumn.OldRenderedIndex)
                    isMovingLeft = true;

                // A column already Moving kept its old-place spacer from the earlier move, so none
                // is added. The spacer's width is the column width plus column spacing less the
                // shift amount, for example 120 + 4 - 0 = 124.
                if (previousState != ColumnStates.Moving)
                    grid.Model.CreateSpacer(columnStartX, column, column.ActualWidth + grid.Model.ColumnSpacing - column.GetShiftAmount(grid.Model), column.Width == null || column.Width.IsStarSized, isMovingLeft);

                // Every spacer already belonging to this column is set to shrink, including any
                // left from earlier moves.
                List<GridColumnSpacer> spacerToShrink = grid.Model.GetSpacersForColumn(column);

                for (int i = 0; i < spacerToShrink.Count; i++)
                {
                    spacerToShrink[i].IsShrinking = true;
                }

                // At the column's new index, a spacer owned by this column is reused as the
                // growing one; otherwise a zero-width spacer is created there. Either way it is
                // set not to shrink, undoing the loop above for that spacer.
                int columnIndex = column.Index;
                GridColumnSpacer spacerToGrow = null;
                List<GridColumnSpacerCollection> spacers = grid.Model.Spacers;
                if (spacers[columnIndex].Count > 0)
                {
                    for (int i = 0; i < spacers[columnIndex].Count; i++)
                    {
                        if (spacers[columnIndex][i].OwningColumnId == column.UniqueID)
                        {
                            spacerToGrow = spacers[columnIndex][i];
                            break;
                        }
                    }
                }

                if (spacerToGrow != null)
                    spacerToGrow.IsShrinking = false;
                else
                    grid.Model.CreateSpacer(columnIndex, column, 0, column.Width == null || column.Width.IsStarSized, !isMovingLeft).IsShrinking = false;

                // Both the new start and the old left position are shifted for pinning before they
                // are compared.
                int oldLeft = actualColumn.OldLeftPosition;
                TransformOffsetsForPinnedColumns(grid.Model, column, actualColumn, ref oldColumnStartX, ref oldLeft);

                // displacement is the new start minus the old left, and the offset is its negative
                // over the column width. Old left 300, new start 100 and width 100 give
                // displacement -200 and LeftPercentOffset 2.0, so the column is drawn two widths
                // to the right, back at its old place.
                int displacement = oldColumnStartX - oldLeft;

                // Now, initially set the current offset to hide the newColumn under the old one.
                double percentDisplacementAmount = -1 * displacement;
                column.LeftPercentOffset = percentDisplacementAmount / column.ActualWidth;

                // A later call that passes previousState Moving skips creating the old-place
                // spacer.
                column.State = ColumnStates.Moving;

                ColumnEffect columnEffect = new ColumnEffect();
                columnEffect.PopulateFromSettings(prePhase);
                columnEffect.FromCurrentValue = true;
                columnEffect.ToValue = 0.0;

                double columnActualWidth = column.ActualWidth;

                // cellsTicking, prevOffset, prevIndex and prevLeft are captured by both ticks and
                // shared for the life of the animation; cellsTicking becomes true on the first
                // cells tick with p above 0 and is never reset.
                bool cellsTicking = false;
                double prevOffset = 0;
                int prevIndex = column.Index;

                // The spacers are updated once before any tick, so their sizes start from the
                // column's current overlap with its own zone.
                int prevLeft = grid.SpatialEngine.GetColumnOffset(column.Index, grid, grid.Model);
                double intersection = GetVisualIntersectionWithColumnZone(grid, column, column.Index);
                prevLeft = UpdateSpacersFromIntersection(grid, column, prevLeft, grid.Model.GetSpacersForColumn(column), intersection);

                effectGroup.Add(columnEffect);
                // After setting the offset, the tick checks whether layout has shifted under the
                // column, that is, whether its pinned-adjusted current left no longer differs from
                // the old left by the recorded displacement. If so, it rescales the rest of the
                // interpolation so the column still appears at its old place now and reaches 0 at
                // p = 1.
                columnEffect.Tick = (p, from, to, target, model) =>
                {
                    // The column in the effect may be a different instance than the captured one, so use the target.
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    ColumnInfo columnFromTick = (ColumnInfo)target;
                    columnFromTick.LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;

                    // A zero-width column skips the correction and spacer work, which also keeps
                    // the divisions by ActualWidth from dividing by zero.
                    if (columnFromTick.ActualWidth > 0)
                    {
                        int currentLeft = grid.SpatialEngine.GetColumnOffset(columnFromTick.Index, model, true);
                        oldLeft = actualColumn.OldLeftPosition;
                        TransformOffsetsForPinnedColumns(grid.Model, column, actualColumn, ref currentLeft, ref oldLeft);
                        if (currentLeft - oldLeft != displacement)
                        {
                            int currentDisplacementAmount = currentLeft - oldLeft;
                            int correctionOffset = displacement - currentDisplacementAmount;
                            double correctedLeftPercentOffset = prevOffset + (double)correctionOffset / (double)columnFromTick.ActualWidth;
                            // The corrected offset is the previous offset plus the pixel error
                            // over the width; a layout shift of 20 units to the right on a
                            // 100-wide column lowers it by 0.2. Dividing by (1 - p) gives a new
                            // from value whose interpolation toward 0 lands on that offset at the
                            // current p: corrected 0.5 at p = 0.75 gives 2.0, and 2.0 + (0 - 2.0)
                            // × 0.75 = 0.5.
                            double adjustedToPercentOffset = p < 1 ? correctedLeftPercentOffset / (1 - p) : correctedLeftPercentOffset;

                            // The adjusted value goes to the effect through UpdateFromValue for
                            // this column's id, and the new displacement becomes the reference for
                            // the next tick's check.
                            columnEffect.UpdateFromValue(adjustedToPercentOffset, model, columnFromTick.UniqueID);
                            columnFromTick.LeftPercentOffset = correctedLeftPercentOffset;
                            prevOffset = correctedLeftPercentOffset;
                            displacement = currentDisplacementAmount;

                            // With a target of 0 this recomputation equals the corrected offset
                            // set just above.
                            columnFromTick.LeftPercentOffset = adjustedToPercentOffset + (toDouble - adjustedToPercentOffset) * p;
                        }

                        // Until the cells' own effect starts, each cell's offset takes the
                        // opposite of the column's change this tick: the column going from 1.0 to
                        // 0.9 adds 0.1 to each cell's LeftPercentOffset.
                        if (!cellsTicking)
                        {
                            List<CellModel> cells = grid.Model.GetCellsForColumn(columnFromTick);
                            for (int i = 0; i < cells.Count; i++)
                            {
                                cells[i].LeftPercentOffset += prevOffset - columnFromTick.LeftPercentOffset;
                            }
                        }

                        prevOffset = columnFromTick.LeftPercentOffset;
                        prevIndex = columnFromTick.Index;

                        // Spacer sizes are refreshed every tick from the column's current overlap
                        // with its zone.
                        List<GridColumnSpacer> columnSpacers = grid.Model.GetSpacersForColumn(columnFromTick);
                        intersection = GetVisualIntersectionWithColumnZone(grid, columnFromTick, columnFromTick.Index);
                        prevLeft = UpdateSpacersFromIntersection(grid, columnFromTick, prevLeft, columnSpacers, intersection);
                    }
                };
                // Also seeds prevOffset, so the first tick's cell compensation is measured from
                // the start value.
                columnEffect.GetInitialValue = (target, model) =>
                {
                    prevOffset = column.LeftPercentOffset;
                    return column.LeftPercentOffset;
                };

                grid.EffectManager.AddColumnEffect(column, columnEffect);

                // Main phase for the cells; its tick ignores p = 0, so a waiting effect does not
                // overwrite the compensation done by the column tick.
                ColumnCellsEffect cellsEffect = new ColumnCellsEffect();
                cellsEffect.ShouldWaitTillAfterHold = true;
                cellsEffect.PopulateFromSettings(mainPhase);
                cellsEffect.FromCurrentValue = true;
                cellsEffect.ToValue = 0.0;
                effectGroup.Add(cellsEffect);
                cellsEffect.Tick = (p, from, to, target, model) =>
                {
                    // The first tick with progress above 0 hands the cells over to this effect and
                    // ends the column tick's compensation.
                    if (p > 0)
                        cellsTicking = true;

                    if (cellsTicking)
                    {
                        double toDouble = (double)to;
                        double fromDouble = (double)from;

                        CellModel cell = (CellModel)target;

                        double currentPercent = fromDouble + (toDouble - fromDouble) * p;
                        cell.LeftPercentOffset = currentPercent;
                    }
                };
                cellsEffect.GetInitialValue = (target, model) => ((CellModel)target).LeftPercentOffset;

                if (grid.Model.IsRangeValid())
                {
                    cellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    cellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);
            }

            /// <summary>
            /// Brings new and old left positions into one frame when pinned columns are involved.
            /// On the left, when model.Left exceeds InsetLeft, a left-pinned column's old position
            /// gets InsetLeft and its new one gets Left, and a column that was left-pinned but no
            /// longer is gets the reverse. With Left 500 and InsetLeft 0, a newly left-pinned
            /// column's newLeft rises by 500 and oldLeft stays.
            /// </summary>
            private static void TransformOffsetsForPinnedColumns(VisualModel model, ColumnInfo column, Column actualColumn, ref int newLeft, ref int oldLeft)
            {
                if (model.Left > model.InsetLeft)
                {
                    if (column.FixedPosition == PinnedPositions.Left)
                    {
                        oldLeft += (int)model.InsetLeft;
                        newLeft += (int)model.Left;
                    }
                    else if (column.FixedPosition == PinnedPositions.None && actualColumn.OldPinned == PinnedPositions.Left)
                    {
                        oldLeft += (int)model.Left;
                        newLeft += (int)model.InsetLeft;
                    }
                }

                // On the right, rightOffset is the gap between model.Right and AbsoluteWidth less
                // InsetRight; it comes off the new left of a right-pinned column, or the old left
                // of one that used to be right-pinned. The int casts truncate fractions.
                if (model.Right < (model.AbsoluteWidth - model.InsetRight))
                {
                    double rightOffset = (model.AbsoluteWidth - model.InsetRight) - model.Right;

                    if (column.FixedPosition == PinnedPositions.Right)
                    {
                        newLeft -= (int)rightOffset;
                    }
                    else if (column.FixedPosition == PinnedPositions.None && actualColumn.OldPinned == PinnedPositions.Right)
                    {
                        oldLeft -= (int)rightOffset;
                    }
                }
            }

            /// <summary>
            /// Resizes the column's spacers by how much the moving column overlaps its zone.
            /// Growing spacers are raised to the overlap when smaller, and shrinking ones are then
            /// scaled down by the amount grown. A growing spacer at 30 with overlap 50 grows by 20;
            /// shrinking spacers totalling 80 scale by 60/80 = 0.75, so the sum stays 110.
            /// </summary>
            private int UpdateSpacersFromIntersection(Grid grid, ColumnInfo col, int prevLeft, List<GridColumnSpacer> columnSpacers, double intersection)
            {
                if (intersection > 0)
                {
                    double overgrow = 0;
                    for (int i = 0; i < columnSpacers.Count; i++)
                    {
                        // A growing spacer is never made smaller here; one already wider than the
                        // overlap is left as it is.
                        if (!columnSpacers[i].IsShrinking && intersection > columnSpacers[i].ActualWidth)
                        {
                            // For the spacers we are growing, they are growing to much. We record how much we overgrow so we can compensate later.
                            overgrow = Math.Abs(columnSpacers[i].ActualWidth - intersection);
                            columnSpacers[i].ActualWidth = intersection;
                        }
                    }

                    double totalWidth = 0;
                    for (int i = 0; i < columnSpacers.Count; i++)
                    {
                        if (columnSpacers[i].IsShrinking)
                            totalWidth += columnSpacers[i].ActualWidth;
                    }

                    // When we overshoot our target, we need to shrink the other spacers more so they can compensate.
                    double widthPerSpacer = totalWidth - overgrow;
                    // The clamp keeps the ratio at 0 or above when growth exceeds what the
                    // shrinking spacers hold; with nothing shrinking the total is 0 and the ratio
                    // is set to 0, which leaves zero widths unchanged.
                    if (widthPerSpacer < 0)
                        widthPerSpacer = 0;

                    double ratio = 1;
                    if (totalWidth == 0)
                        ratio = 0;
                    else
                        ratio = widthPerSpacer / totalWidth;

                    for (int i = 0; i < columnSpacers.Count; i++)
                    {
                        if (columnSpacers[i].IsShrinking)
                        {
                            // Scaling keeps the shrinking spacers' proportions to one another
                            // while their sum falls by the growth.
                            columnSpacers[i].ActualWidth *= ratio;
                        }
                    }
                }

                // prevLeft is recomputed only for the column whose UniqueID is 0; for any other
                // column the value passed in is returned unchanged.
                if (col.UniqueID == 0)
                    prevLeft = grid.SpatialEngine.GetColumnOffset(col.Index, grid, grid.Model);

                return prevLeft;
            }

            /// <summary>
            /// Returns the horizontal overlap of two spans of the column's width: one starting at
            /// the zone's offset, read with the last flag true, the other at the column's offset,
            /// read with it false. Both callers pass the column's own index, so the spans differ
            /// only by that flag.
            /// </summary>
            private double GetVisualIntersectionWithColumnZone(Grid grid, ColumnInfo column, int zoneIndex)
            {
                // The column should be moved with the mouse, but not really accounted for in the spacers at this point.
                int columnStart = grid.SpatialEngine.GetColumnOffset(zoneIndex, grid.Model, true);

                double columnWidth = column.ActualWidth;
                int movingColumnStart = grid.SpatialEngine.GetColumnOffset(column.Index, grid.Model, false);

                // Overlap is the earlier start plus the width minus the later start, floored at 0:
                // starts 200 and 150 with width 100 give 50, starts 100 or more apart give 0.
                if (columnStart > movingColumnStart)
                    return Math.Max(0, (movingColumnStart + column.ActualWidth) - columnStart);
                else
                    return Math.Max(0, (columnStart + column.ActualWidth) - movingColumnStart);
            }

        #endregion StartMovingColumnShowingAnimation

        #region StartHidingColumnAnimation

            /// <summary>
            /// Animates a column leaving view: its cells slide and/or fade over the main phase
            /// while the column's own offset moves over the post phase, all in one group. The
            /// finish handler marks it Hidden and removes it from grid.Columns only when the
            /// Column's ActualShouldRemoveWhenHidden is true.
            /// </summary>
            internal void StartHidingColumnAnimations(Grid grid, GridColumnAnimationSettings animationSettings, ColumnInfo column, bool shouldRemove, ColumnStates previousState)
            {
                if (column == null)
                    return;

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                Column actualColumn = grid.ColumnController.GetColumnById(column.UniqueID);
                if (actualColumn == null)
                    return;

                GridAnimationPhaseSettings mainPhase;
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnHidingMainPhase != null)
                    mainPhase = actualColumn.AnimationSettings.ColumnHidingMainPhase;

                else if (animationSettings != null && animationSettings.ColumnHidingMainPhase != null)
                    mainPhase = animationSettings.ColumnHidingMainPhase;

                else
                    mainPhase = _defaultColumnSettings.ColumnHidingMainPhase;

                GridAnimationPhaseSettings postPhase;
                if (actualColumn.AnimationSettings != null && actualColumn.AnimationSettings.ColumnHidingPostPhase != null)
                    postPhase = actualColumn.AnimationSettings.ColumnHidingPostPhase;

                else if (animationSettings != null && animationSettings.ColumnHidingPostPhase != null)
                    postPhase = animationSettings.ColumnHidingPostPhase;

                else
                    postPhase = _defaultColumnSettings.ColumnHidingPostPhase;

                ColumnHidingAnimationMode hidingStyle = grid.ColumnHidingAnimationMode;

                GridEffectGroup effectGroup = new GridEffectGroup();
                effectGroup.EffectsFinished += (object sender, EventArgs e) =>
                    {
                        actualColumn.State = ColumnStates.Hidden;
                        column.State = ColumnStates.Hidden;

                        // Removal is decided by the Column's ActualShouldRemoveWhenHidden at
                        // finish time.
                        if (actualColumn.ActualShouldRemoveWhenHidden)
                        {
                            grid.Columns.Remove(actualColumn);
                        }

                        grid.Model.IsClipRectEnabled = false;
                        // Instead of doing a full update after the animation finished, which had a delay, we just do a
                        // refresh layout. This prevents a delay from occuring when the animation finishes.
                        grid.RefreshLayout();

                        grid.OnColumnHidingAnimationCompleted(actualColumn);
                        this.OnAnimationCompleted(animationId);
                    };

                effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
                {
                    grid.Model.IsClipRectEnabled = false;
                    grid.OnColumnHidingAnimationCanceled(actualColumn);
                    this.OnAnimationCanceled(animationId);
                };

                if (hidingStyle == ColumnHidingAnimationMode.None)
                    hidingStyle = actualColumn.GetPreferredHidingAnimationMode();

                // Target for the cells: -1 or +1 column widths for horizontal slides, minus or
                // plus the grid height plus header for vertical ones, and 0 for FadeOut or any
                // other mode.
                double leftOffset = 0;
                switch (hidingStyle)
                {
                    case ColumnHidingAnimationMode.SlideToLeft:

                    // Recognize the new slide and fade mode
                    case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:

                        leftOffset = -1;
                        break;

                    case ColumnHidingAnimationMode.SlideToRight:

                    // Recognize the new slide and fade mode
                    case ColumnHidingAnimationMode.SlideToRightAndFadeOut:

                        leftOffset = 1;
                        break;

                    case ColumnHidingAnimationMode.SlideToTop:
                    // Recognize the new slide and fade mode
                    case ColumnHidingAnimationMode.SlideToTopAndFadeOut:

                        // With AvailableHeight 400 and FullHeaderHeight 40, SlideToTop drives each
                        // cell's TopOffset to -440.
                        leftOffset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * -1;
                        break;

                    case ColumnHidingAnimationMode.SlideToBottom:
                    // Recognize the new slide and fade mode
                    case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:
                        leftOffset = (grid.AvailableHeight + grid.Model.FullHeaderHeight) * 1;
                        break;
                }

                // As when showing, clipping stays on until the group finishes or is canceled.
                grid.Model.IsClipRectEnabled = true;

                ColumnCellsEffect cellsEffect = new ColumnCellsEffect();
                cellsEffect.PopulateFromSettings(mainPhase);
                cellsEffect.Intent = GridEffectMainIntent.Position;
                cellsEffect.FromCurrentValue = true;
                cellsEffect.ToValue = leftOffset;
                effectGroup.Add(cellsEffect);
                cellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    CellModel cell = (CellModel)target;

                    switch (hidingStyle)
                    {
                        case ColumnHidingAnimationMode.SlideToLeft:
                        case ColumnHidingAnimationMode.SlideToRight:

                        case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                        case ColumnHidingAnimationMode.SlideToRightAndFadeOut:

                            cell.LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;

                        case ColumnHidingAnimationMode.SlideToTop:
                        case ColumnHidingAnimationMode.SlideToBottom:

                        case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                        case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:

                            cell.TopOffset = fromDouble + (toDouble - fromDouble) * p;
                            break;
                    }
                };
                // Only plain SlideToTop and SlideToBottom read the start from TopOffset; every
                // other mode reads LeftPercentOffset.
                cellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;
                    double currentOffset = cell.LeftPercentOffset;
                    if (hidingStyle == ColumnHidingAnimationMode.SlideToTop ||
                        hidingStyle == ColumnHidingAnimationMode.SlideToBottom)
                    {
                        currentOffset = cell.TopOffset;
                    }

                    return currentOffset;
                };

                if (grid.Model.IsRangeValid())
                {            
                    cellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    cellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                // Account for the new hide style
                if (hidingStyle == ColumnHidingAnimationMode.SlideToBottom ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut)
                {
                    cellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);

                // The column's own target: right slides go to +1, every other listed mode
                // including FadeOut goes to -1, and an unlisted mode keeps 0.
                double columnLeftOffset = 0;
                switch (hidingStyle)
                {
                    case ColumnHidingAnimationMode.SlideToLeft:
                    case ColumnHidingAnimationMode.SlideToTop:
                    case ColumnHidingAnimationMode.SlideToBottom:

                    case ColumnHidingAnimationMode.FadeOut:

                    case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                    case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                    case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:

                        columnLeftOffset = -1;
                        break;

                    case ColumnHidingAnimationMode.SlideToRight:

                    case ColumnHidingAnimationMode.SlideToRightAndFadeOut:

                        columnLeftOffset = 1;
                        break;
                }

                ColumnEffect columnEffect = new ColumnEffect();
                columnEffect.PopulateFromSettings(postPhase);
                columnEffect.FromCurrentValue = true;
                columnEffect.ToValue = columnLeftOffset;
                effectGroup.Add(columnEffect);
                columnEffect.Tick = (p, from, to, target, model) =>
                    {
                        double toDouble = (double)to;
                        double fromDouble = (double)from;

                        ((ColumnInfo)target).LeftPercentOffset = fromDouble + (toDouble - fromDouble) * p;
                    };
                columnEffect.GetInitialValue = (target, model) => column.LeftPercentOffset;

                grid.EffectManager.AddColumnEffect(column, columnEffect);

                ColumnCellsEffect opacityCellsEffect = new ColumnCellsEffect();
                opacityCellsEffect.Intent = GridEffectMainIntent.Opacity;
                opacityCellsEffect.PopulateFromSettings(mainPhase);
                opacityCellsEffect.FromCurrentValue = true;

                if (hidingStyle == ColumnHidingAnimationMode.FadeOut ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToLeftAndFadeOut ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToRightAndFadeOut ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToTopAndFadeOut)
                {
                    // Fade modes drive ContentOpacity to 0; the others target 1, so an opaque cell
                    // stays opaque while it slides.
                    opacityCellsEffect.ToValue = 0d;
                }
                else
                {
                    opacityCellsEffect.ToValue = 1d;
                }

                opacityCellsEffect.Tick = (p, from, to, target, model) =>
                {
                    double toDouble = (double)to;
                    double fromDouble = (double)from;

                    CellModel cell = (CellModel)target;

                    double currentOpacity = fromDouble + (toDouble - fromDouble) * p;

                    // Clamped at 0 as in the showing animation, although fading toward 0 from a
                    // non-negative start never goes below it.
                    if (currentOpacity < 0)
                    {
                        currentOpacity = 0;
                    }
                    cell.ContentOpacity = currentOpacity;
                };
                // A column that was Hidden or None starts fade modes at full ContentOpacity;
                // otherwise the current opacity is kept, so a fade-out that interrupts a fade-in
                // continues from its mid value.
                opacityCellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    if (previousState == ColumnStates.Hidden || previousState == ColumnStates.None)
                    {
                        switch (hidingStyle)
                        {
                            case ColumnHidingAnimationMode.FadeOut:
                                cell.ContentOpacity = 1;
                                break;

                            case ColumnHidingAnimationMode.SlideToLeftAndFadeOut:
                            case ColumnHidingAnimationMode.SlideToRightAndFadeOut:
                            case ColumnHidingAnimationMode.SlideToTopAndFadeOut:
                            case ColumnHidingAnimationMode.SlideToBottomAndFadeOut:
                                cell.ContentOpacity = 1;
                                break;
                        }
                    }

                    return cell.ContentOpacity;
                };

                if (grid.Model.IsRangeValid())
                {
                    opacityCellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                    opacityCellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                }

                effectGroup.Add(opacityCellsEffect);

                // Account for the new hide style
                if (hidingStyle == ColumnHidingAnimationMode.SlideToBottom ||
                    hidingStyle == ColumnHidingAnimationMode.SlideToBottomAndFadeOut)
                {
                    opacityCellsEffect.IsItemDelayInverted = true;
                }

                grid.EffectManager.AddColumnCellsEffect(column, opacityCellsEffect);
            }

        #endregion StartHidingColumnAnimation

        #region StartColumnPropertyUpdatingAnimations

            /// <summary>
            /// Animates one property of a column's visible cells, its header, its row separators or
            /// its section headers, from each cell's current value to newValue. The blending
            /// depends on propertyAnimationType and the grid's updating mode, and values that
            /// cannot be blended switch at the halfway point.
            /// </summary>
            internal void AnimateColumnCellsPropertyChange(Grid grid, ColumnInfo column, string propertyName, CellPropertyAnimationType propertyAnimationType,
                object oldValue, object newValue, bool isHeaderChange, bool isRowSeparatorChange, bool isSectionHeaderChange, bool isHeaderSeparatorChange)
            {
                // With no valid visible range there are no cells to animate, so the method returns
                // before creating an id.
                if (!grid.Model.IsRangeValid())
                    return; // no current cells to animate

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings mainPhase = _defaultColumnSettings.ColumnPropertyUpdatingMainPhase;
                // Only the grid's ColumnAnimationSettings can override the default; the column's
                // own settings are not consulted here.
                if (grid.ColumnAnimationSettings != null && grid.ColumnAnimationSettings.ColumnPropertyUpdatingMainPhase != null)
                    mainPhase = grid.ColumnAnimationSettings.ColumnPropertyUpdatingMainPhase;

                ColumnPropertyUpdatingAnimationMode propertyUpdateStyle = grid.ColumnPropertyUpdatingAnimationMode;

                ColumnCellsEffect cellsEffect = new ColumnCellsEffect();
                cellsEffect.PopulateFromSettings(mainPhase);
                cellsEffect.Intent = GridEffectMainIntent.ColumnPropertyChange;
                // Together with the ColumnPropertyChange intent, these settings identify the
                // effect by property name and by header versus body: header edits get their own
                // sub-intent, and SubIntentModifier carries the property name.
                cellsEffect.SubIntentMustMatchToCancel = true;

                // To mark an animating header cell we will give it a special intent so there is no confusion about whether to cancel the animation
                // if we change a cell in the same column.
                if (isHeaderChange)
                    cellsEffect.SubIntent = GridEffectSubIntent.HeaderPropertyChange;

                cellsEffect.SubIntentModifier = propertyName;

                cellsEffect.FromCurrentValue = true;
                cellsEffect.ToValue = newValue;

                cellsEffect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };

                cellsEffect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                // A grid mode of None means Interpolate; only InterpolateDeep changes how numbers
                // animate.
                if (propertyUpdateStyle == ColumnPropertyUpdatingAnimationMode.None)
                    propertyUpdateStyle = ColumnPropertyUpdatingAnimationMode.Interpolate;

                // The Tick blocks below are tested in order and each later match replaces an
                // earlier Tick. FontValue under Interpolate first gets the halfway switch from the
                // second block and then the font block replaces it, so fonts are always blended.
                if (propertyAnimationType == CellPropertyAnimationType.None)
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                    {
                        CellModel cell = (CellModel)target;

                        // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                        // Therefore, we must check the cell type as well.
                        if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                            return;

                        // A header separator change also requires a header separator cell; both
                        // checks return without writing, leaving that cell untouched.
                        if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                            return;

                        // Type None writes the new value on every tick; with the zero duration set
                        // further down, the change is applied without animation.
                        cell.SetPropertyValue(propertyName, to);
                    };

                }

                if (propertyAnimationType == CellPropertyAnimationType.BoolValue ||
                    propertyAnimationType == CellPropertyAnimationType.EnumValue ||
                    propertyAnimationType == CellPropertyAnimationType.ObjectValue ||
                    propertyAnimationType == CellPropertyAnimationType.StringValue ||
                    ((propertyUpdateStyle != ColumnPropertyUpdatingAnimationMode.InterpolateDeep) && 
                    ( propertyAnimationType == CellPropertyAnimationType.DateValue ||
                    propertyAnimationType == CellPropertyAnimationType.NumberValue ||
                    propertyAnimationType == CellPropertyAnimationType.FontValue
                    ))
                    )
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                        {
                            CellModel cell = (CellModel)target;

                            // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                            // Therefore, we must check the cell type as well.
                            if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                                return;

                            if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                                return;

                            // Halfway switch: up to p = 0.5 the cell shows the old value, above it
                            // the new one.
                            if (p > 0.5)
                            {
                                cell.SetPropertyValue(propertyName, to);
                            }
                            else
                            {
                                cell.SetPropertyValue(propertyName, from);
                            }
                        };
                }

                // Deep interpolation unboxes both values as double, so the cast throws for a boxed
                // int or decimal; NumberValue properties must hold doubles in this mode.
                if (propertyUpdateStyle == ColumnPropertyUpdatingAnimationMode.InterpolateDeep && 
                    propertyAnimationType == CellPropertyAnimationType.NumberValue)
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                    {
                        CellModel cell = (CellModel)target;

                        // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                        // Therefore, we must check the cell type as well.
                        if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                            return;

                        if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                            return;

                        double fromDouble = (double)from;
                        double toDouble = (double)to;
                        double interpolatedValue = fromDouble + ((toDouble - fromDouble) * p);

                        cell.SetPropertyValue(propertyName, interpolatedValue);
                    };
                }

                // Doubles always blend linearly, whatever the mode: from 10 to 20, p = 0.25 gives
                // 12.5.
                if (propertyAnimationType == CellPropertyAnimationType.DoubleValue)
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                        {
                            CellModel cell = (CellModel)target;

                            // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                            // Therefore, we must check the cell type as well.
                            if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                                return;

                            if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                                return;

                            double fromDouble = (double)from;
                            double toDouble = (double)to;
                            double interpolatedValue = fromDouble + ((toDouble - fromDouble) * p);

                            cell.SetPropertyValue(propertyName, interpolatedValue);
                        };
                }

                // Brushes are blended by BrushUtil.GetInterpolation at progress p, producing a
                // brush for every tick.
                if (propertyAnimationType == CellPropertyAnimationType.BrushValue)
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                        {
                            CellModel cell = (CellModel)target;

                            // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                            // Therefore, we must check the cell type as well.
                            if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                                return;

                            if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                                return;

                            Brush fromColor = (Brush)from;
                            Brush toColor = (Brush)to;
                            Brush animColor = BrushUtil.GetInterpolation(fromColor, p, toColor);

                            cell.SetPropertyValue(propertyName, animColor);
                        };
                }

                // A new FontInfo is filled on every tick and set on the cell, so no two ticks
                // share one font object.
                if (propertyAnimationType == CellPropertyAnimationType.FontValue)
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                        {
                            CellModel cell = (CellModel)target;

                            // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                            // Therefore, we must check the cell type as well.
                            if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                                return;

                            if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                                return;

                            FontInfo fromFontInfo = (FontInfo)from;
                            FontInfo toFontInfo = (FontInfo)to;

                            Infragistics.Portable.FontInfo animationFontInfo = new Infragistics.Portable.FontInfo();

                            FontUtil.InterpolateFont(animationFontInfo, p, fromFontInfo, toFontInfo);

                            cell.SetPropertyValue(propertyName, animationFontInfo);
                        };
                }

                // Integers are blended as doubles and rounded with Math.Round's default
                // round-half-to-even rule: from 3 to 8, p = 0.3 gives 4.5, which rounds to 4, and
                // p = 0.5 gives 5.5, which rounds to 6.
                if (propertyAnimationType == CellPropertyAnimationType.IntValue)
                {
                    cellsEffect.Tick = (p, from, to, target, model) =>
                        {
                            CellModel cell = (CellModel)target;

                            // Cells can be compressed now so cells belonging to different columns can potentially share the same spot.
                            // Therefore, we must check the cell type as well.
                            if (!isRowSeparatorChange && isHeaderChange != cell.Path.IsHeaderCell)
                                return;

                            if (isHeaderSeparatorChange && !cell.Path.IsHeaderSeparatorCell)
                                return;

                            int fromInt = (int)from;
                            int toInt = (int)to;

                            int interpolatedValue = (int)Math.Round(fromInt + ((toInt - fromInt) * p));

                            cell.SetPropertyValue(propertyName, interpolatedValue);
                        };
                }

                // The start is each cell's own current value, so cells that differ start from
                // different values and all end at newValue.
                cellsEffect.GetInitialValue = (target, model) =>
                {
                    CellModel cell = (CellModel)target;

                    return cell.GetPropertyValue(propertyName);
                };

                if (grid.Model.IsRangeValid())
                {
                    // Row separators and section headers are addressed through the fixed column
                    // indexes CellPath reserves for them, not the column's index.
                    if (isRowSeparatorChange)
                    {
                        cellsEffect.StartItem = new CellPath(FixedCellPositions.None, CellPath.ROW_SEPARATOR_COLUMN_INDEX, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                        cellsEffect.LastItem = new CellPath(FixedCellPositions.None, CellPath.ROW_SEPARATOR_COLUMN_INDEX, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                    }
                    else if (isSectionHeaderChange)
                    {
                        cellsEffect.StartItem = new CellPath(FixedCellPositions.None, CellPath.SPANNING_ELEMENT_COLUMN_INDEX, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                        cellsEffect.LastItem = new CellPath(FixedCellPositions.None, CellPath.SPANNING_ELEMENT_COLUMN_INDEX, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                    }
                    else
                    {
                        cellsEffect.StartItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.TopRow.Section, grid.Model.TopRow.Row);
                        cellsEffect.LastItem = new CellPath(FixedCellPositions.None, column.Index, grid.Model.BottomRow.Section, grid.Model.BottomRow.Row);
                    }
                }

                // Zero duration when property animation is off for the grid or the type is None.
                if (!grid.IsColumnPropertyUpdatingAnimationEnabled || propertyAnimationType == CellPropertyAnimationType.None)
                    cellsEffect.DurationMilliseconds = 0;

                // Each target kind has its own registration method on the effect manager: row
                // separators, section cells, or the column's cells.
                if (isRowSeparatorChange)
                {
                    grid.EffectManager.AddRowSeparatorsEffect(cellsEffect);
                }
                else if (isSectionHeaderChange)
                {
                    grid.EffectManager.AddSectionCellsEffect(cellsEffect);
                }
                else
                {
                    grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);
                }
            }

        #endregion StartColumnPropertyUpdatingAnimation

        #region StartRowDataChangeAnimations
        /// <summary>
        /// Animates creation of rows
        /// </summary>
        public void StartRowDataChangeAnimations(Grid grid, int startRow, int endRow)
        {
            // For each absolute row from startRow to endRow inclusive, none when endRow is below
            // startRow, adds a DataChange effect across the visible columns whose Tick does
            // nothing. Its start step reloads each content cell's value and style, so the refresh
            // itself is the work, done with the zero-duration settings from the constructor.
            int animationId = this.GetAnimationId();
            this.OnAnimationCreated(animationId);

            // These settings come from the constructor only; neither grid nor column settings are
            // read here.
            GridAnimationPhaseSettings animationPhaseSettings = _rowDataAnimationSettings;
            VisualModel model = grid.Model;

            GridEffectGroup effectGroup = new GridEffectGroup();
            effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
            {
                this.OnAnimationCanceled(animationId);
            };
            effectGroup.EffectsFinished += (object sender, EventArgs e) =>
            {
                this.OnAnimationCompleted(animationId);
            };
            // take only rows in range
            for (int row = startRow; row <= endRow; row++)
            {
                RowCellsEffect effect = new RowCellsEffect();
                effectGroup.Add(effect);
                effect.Intent = GridEffectMainIntent.DataChange;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                // ToValue has no visible effect because the Tick is empty; the returned start
                // value is the cell's RenderValue.
                effect.ToValue = 1.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                };
                effect.GetInitialValue = (target, m) =>
                {
                    CellModel cell = (CellModel)target;

                    // There are no data cells in unclassified columns
                    if (!cell.Path.IsContentCell)
                        return cell.RenderValue;

                    // When we are normally getting data, we should check the type data row type is the next row type so when we 
                    // binary change onto that data the styles will be correct.
                    int dataIndex = grid.Adapter.GetDataRow(cell.Path);
                    // The data row is stored on the cell even when it is -1, before the early
                    // return.
                    cell.DataRow = dataIndex;

                    if (dataIndex == -1)
                        return cell.RenderValue;

                    DataSourceRowType rowType = grid.Adapter.GetRowType(dataIndex);

                    // The value and style are pushed into the cell only when its row type fits the
                    // data row's type; otherwise the cell keeps its content.
                    if (cell.IsRowTypeCompatible(rowType))
                    {
                        object value = grid.Adapter.ResolveValueForPath(grid, cell.Path);
                        string styleKey = grid.GetStyleKey(cell.Path, grid, value, dataIndex);
                        grid.OnModelDataRefresh(cell, value, grid.Adapter.ResolveRow(dataIndex), styleKey);
                    }

                    return cell.RenderValue;
                };

                // The absolute row is turned into a section and row path, and the range spans
                // LeftColumn to RightColumn of the current model.
                RowPath rowPath = grid.GetRowPathForAbsoluteRow(row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, rowPath.Section, rowPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, rowPath.Section, rowPath.Row);
                }

                // This uses the row selection switch; with the constructor's settings the duration
                // is 0 already.
                if (!grid.IsRowSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                grid.EffectManager.AddRowCellsEffect(rowPath, effect);
            }
        }
        #endregion StartRowDataChangeAnimations

        #region StartEnsureCellShownAnimations

            /// <summary>
            /// Snaps a column and its cells back to their resting place. Both effects have empty
            /// ticks and zero-duration settings, and their start steps clear every offset, restore
            /// full ContentOpacity on the cells and refresh layout.
            /// </summary>
            public void StartEnsureCellShownAnimations(Grid grid, ColumnInfo column)
            {
                if (column == null)
                    return; // No column to animate

                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _ensureCellShownSettings;
                VisualModel model = grid.Model;

                GridEffectGroup effectGroup = new GridEffectGroup();
                effectGroup.EffectsFinished += (object sender, EventArgs e) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effectGroup.EffectsCanceled += (object sender, EventArgs e) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                // Since animations only work on multiple cells in the current model, if the column is not in
                // the model, we cannot animate it.
                if (grid.ColumnController.GetColumnById(column.UniqueID) == null)
                    return;

                ColumnEffect columnEffect = new ColumnEffect();
                effectGroup.Add(columnEffect);
                columnEffect.PopulateFromSettings(animationPhaseSettings);
                columnEffect.FromCurrentValue = true;
                // As with the cells below, ToValue is a fixed value because the tick is empty and
                // only the start step matters.
                columnEffect.ToValue = 1.0;
                columnEffect.Tick = (p, from, to, target, m) =>
                {

                };
                // RefreshLayout runs after the column's offsets are cleared, and the now zero
                // LeftOffset is returned as the start value.
                columnEffect.GetInitialValue = (target, m) =>
                {
                    ColumnInfo cell = (ColumnInfo)target;
                    cell.LeftOffset = 0;
                    cell.LeftPercentOffset = 0;
                    cell.TopOffset = 0;
                    grid.RefreshLayout();
                    return cell.LeftOffset;
                };

                grid.EffectManager.AddColumnEffect(column, columnEffect);

                ColumnCellsEffect cellsEffect = new ColumnCellsEffect();
                effectGroup.Add(cellsEffect);
                cellsEffect.Intent = GridEffectMainIntent.Position;
                cellsEffect.PopulateFromSettings(animationPhaseSettings);
                cellsEffect.FromCurrentValue = true;
                // The to value is expected to not change in between the array of effects in the effect list, so we need to set it
                // to some known value other than NaN.
                cellsEffect.ToValue = 1.0;
                cellsEffect.Tick = (p, from, to, target, m) =>
                {

                };
                // Besides the four offsets, ContentOpacity is reset to 1, undoing a fade left over
                // from a show or hide.
                cellsEffect.GetInitialValue = (target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    cell.LeftOffset = 0;
                    cell.LeftPercentOffset = 0;
                    cell.TopOffset = 0;
                    cell.TopPercentOffset = 0;
                    cell.ContentOpacity = 1;
                    return cell.LeftOffset;
                };

                grid.EffectManager.AddColumnCellsEffect(column, cellsEffect);
            }

        #endregion StartEnsureCellShownAnimations

            #region StartRowSelectionAnimation

            /// <summary>
            /// Animates SelectedStatus of the row's visible content cells from their current value
            /// to 1, while other cells in the row are held at 0. From 0.4 left by an interrupted
            /// unselect, p = 0.5 gives 0.7.
            /// </summary>
            public void StartRowSelectionAnimation(Grid grid, int row)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.RowSelectionMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.RowSelectionMainPhase;

                RowSelectionAnimationMode animationMode = grid.RowSelectionAnimationMode;
                VisualModel model = grid.Model;

                RowCellsEffect effect = new RowCellsEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Selection;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 1.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.SelectedStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        // We only want this animation to apply to cells.
                        cell.SelectedStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).SelectedStatus;

                RowPath rowPath = grid.GetRowPathForAbsoluteRow(row);
                // Each end of the range also takes the pinned position of the model's leftmost or
                // rightmost visible column.
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, rowPath.Section, rowPath.Row);
                    effect.StartItem.Pinned = grid.Model.Columns[grid.Model.LeftColumn].FixedPosition;

                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, rowPath.Section, rowPath.Row);
                    effect.LastItem.Pinned = grid.Model.Columns[grid.Model.RightColumn].FixedPosition;
                }

                // The grid's row selection switch sets the duration to 0 when off; the effect is
                // still registered.
                if (!grid.IsRowSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                grid.EffectManager.AddRowCellsEffect(rowPath, effect);
            }
            #endregion StartRowSelectionAnimation

            #region StartRowUnselectionAnimation

            /// <summary>
            /// Mirror of StartRowSelectionAnimation with a target of 0, using the same phase
            /// settings, pinned range ends and enable switch.
            /// </summary>
            public void StartRowUnselectionAnimation(Grid grid, int row)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.RowSelectionMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.RowSelectionMainPhase;

                RowSelectionAnimationMode animationMode = grid.RowSelectionAnimationMode;
                VisualModel model = grid.Model;

                RowCellsEffect effect = new RowCellsEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Selection;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 0.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.SelectedStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        // We only want this animation to apply to cells.
                        cell.SelectedStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).SelectedStatus;

                // The absolute row resolves to the same section and row path the selection
                // animation uses.
                RowPath rowPath = grid.GetRowPathForAbsoluteRow(row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, rowPath.Section, rowPath.Row);
                    effect.StartItem.Pinned = grid.Model.Columns[grid.Model.LeftColumn].FixedPosition;

                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, rowPath.Section, rowPath.Row);
                    effect.LastItem.Pinned = grid.Model.Columns[grid.Model.RightColumn].FixedPosition;
                }

                if (!grid.IsRowSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                grid.EffectManager.AddRowCellsEffect(rowPath, effect);
            }
            #endregion StartRowUnselectionAnimation

            #region StartCellSelectionAnimation

            /// <summary>
            /// Selects one cell. The effect is registered by cell path and columnId, but its
            /// StartItem and LastItem span the whole row from LeftColumn to RightColumn. It uses
            /// the row selection phase settings and the cell selection enable switch.
            /// </summary>
            public void StartCellSelectionAnimation(Grid grid, int row, int column, long columnId)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.RowSelectionMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.RowSelectionMainPhase;

                VisualModel model = grid.Model;

                CellEffect effect = new CellEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Selection;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 1.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.SelectedStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        cell.SelectedStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).SelectedStatus;

                // CellPath is built from the column, 0 and the row, and its Section and Row are
                // reused for the range.
                CellPath cellPath = new CellPath(column, 0, row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, cellPath.Section, cellPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, cellPath.Section, cellPath.Row);
                }

                if (!grid.IsCellSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                // Registration carries the column id as well as the path.
                grid.EffectManager.AddCellEffect(cellPath, effect, columnId);
            }
            #endregion StartCellSelectionAnimation

            #region StartCellActivationAnimation

            /// <summary>
            /// Drives ActivationStatus to 1 for one cell. Its range starts and ends on the same
            /// column, and there is no enable check, so the phase duration always applies.
            /// </summary>
            public void StartCellActivationAnimation(Grid grid, int row, int column, long columnId)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.CellActivationMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.CellActivationMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.CellActivationMainPhase;

                VisualModel model = grid.Model;

                CellEffect effect = new CellEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Activation;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 1.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.ActivationStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        cell.ActivationStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).ActivationStatus;

                CellPath cellPath = new CellPath(column, 0, row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, column, cellPath.Section, cellPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, column, cellPath.Section, cellPath.Row);
                }

                // Activation effects are registered with the column id, like cell selection.
                grid.EffectManager.AddCellEffect(cellPath, effect, columnId);
            }
            #endregion StartCellActivationAnimation

            #region StartCellUnselectionAnimation

            /// <summary>
            /// Mirror of StartCellSelectionAnimation with a target of 0, same row-wide range and
            /// same enable switch.
            /// </summary>
            public void StartCellUnselectionAnimation(Grid grid, int row, int column, long columnId)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.RowSelectionMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.RowSelectionMainPhase;

                VisualModel model = grid.Model;

                CellEffect effect = new CellEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Selection;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 0.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.SelectedStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        cell.SelectedStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).SelectedStatus;

                CellPath cellPath = new CellPath(column, 0, row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, cellPath.Section, cellPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, cellPath.Section, cellPath.Row);
                }

                if (!grid.IsCellSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                grid.EffectManager.AddCellEffect(cellPath, effect, columnId);
            }
            #endregion StartCellUnselectionAnimation

            #region StartCellDeactivationAnimation

            /// <summary>
            /// Mirror of StartCellActivationAnimation with a target of 0; it also has no enable
            /// check and covers only the one column.
            /// </summary>
            public void StartCellDeactivationAnimation(Grid grid, int row, int column, long columnId)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.CellActivationMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.CellActivationMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.CellActivationMainPhase;

                VisualModel model = grid.Model;

                CellEffect effect = new CellEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Activation;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 0.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.ActivationStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        cell.ActivationStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).ActivationStatus;

                CellPath cellPath = new CellPath(column, 0, row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, column, cellPath.Section, cellPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, column, cellPath.Section, cellPath.Row);
                }

                grid.EffectManager.AddCellEffect(cellPath, effect, columnId);
            }
            #endregion StartCellDeactivationAnimation

            #region StartCellPositionSelectionAnimation

            /// <summary>
            /// Like StartCellSelectionAnimation, but registered through AddCellPositionEffect by
            /// path alone, with no column id.
            /// </summary>
            public void StartCellPositionSelectionAnimation(Grid grid, int row, int column)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.RowSelectionMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.RowSelectionMainPhase;

                VisualModel model = grid.Model;

                CellPositionEffect effect = new CellPositionEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Selection;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 1.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.SelectedStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        cell.SelectedStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).SelectedStatus;

                CellPath cellPath = new CellPath(column, 0, row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, cellPath.Section, cellPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, cellPath.Section, cellPath.Row);
                }

                if (!grid.IsCellSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                // Position effects are registered by path only.
                grid.EffectManager.AddCellPositionEffect(cellPath, effect);
            }
            #endregion StartCellPositionSelectionAnimation

            #region StartCellPositionUnselectionAnimation

            /// <summary>
            /// Mirror of StartCellPositionSelectionAnimation with a target of 0, registered by path
            /// alone.
            /// </summary>
            public void StartCellPositionUnselectionAnimation(Grid grid, int row, int column)
            {
                int animationId = this.GetAnimationId();
                this.OnAnimationCreated(animationId);

                GridAnimationPhaseSettings animationPhaseSettings = _defaultSettings.RowSelectionMainPhase;
                if (grid.AnimationSettings != null && grid.AnimationSettings.RowSelectionMainPhase != null)
                    animationPhaseSettings = grid.AnimationSettings.RowSelectionMainPhase;

                VisualModel model = grid.Model;

                CellPositionEffect effect = new CellPositionEffect();
                effect.OnFinished += (object t) =>
                {
                    this.OnAnimationCompleted(animationId);
                };
                effect.OnCanceled += (object t, GridEffect c) =>
                {
                    this.OnAnimationCanceled(animationId);
                };

                effect.Intent = GridEffectMainIntent.Selection;
                effect.PopulateFromSettings(animationPhaseSettings);
                effect.FromCurrentValue = true;
                effect.ToValue = 0.0;
                effect.Tick = (p, from, to, target, m) =>
                {
                    CellModel cell = (CellModel)target;
                    double fromDouble = (double)from;
                    double toDouble = (double)to;

                    if (cell.Path.IsContentCell)
                    {
                        cell.SelectedStatus = fromDouble + (toDouble - fromDouble) * p;
                    }
                    else
                    {
                        cell.SelectedStatus = 0;
                    }
                };
                effect.GetInitialValue = (target, m) => ((CellModel)target).SelectedStatus;

                CellPath cellPath = new CellPath(column, 0, row);
                if (grid.Model.IsRangeValid())
                {
                    effect.StartItem = new CellPath(FixedCellPositions.None, grid.Model.LeftColumn, cellPath.Section, cellPath.Row);
                    effect.LastItem = new CellPath(FixedCellPositions.None, grid.Model.RightColumn, cellPath.Section, cellPath.Row);
                }

                if (!grid.IsCellSelectionAnimationEnabled)
                    effect.DurationMilliseconds = 0;

                grid.EffectManager.AddCellPositionEffect(cellPath, effect);
            }
            #endregion StartCellPositionUnselectionAnimation
    }
}
