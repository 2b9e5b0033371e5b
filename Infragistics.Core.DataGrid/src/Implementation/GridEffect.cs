/*
 * Base for grid animations. It holds the timing settings, the target range from StartItem to
 * LastItem, from and to values, and a tick callback, and it turns a current time into an eased
 * progress ratio for that callback. Per-cell ticks stagger cells by the index that subclasses
 * supply through GetRelativeIndex, deriving a start delay and a duration for each item. Column,
 * spacer and section ticks use the plain duration. StartTime must be set before ticking, because
 * elapsed time is measured from it minus HoldInitialMilliseconds.
 */
using Infragistics.Core;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
	internal abstract class GridEffect
	{
		private GridEffectMainIntent _intent;
		private GridEffectSubIntent _subIntent;
		private bool _subIntentMustMatchToCancel;
		private bool _markFinished;
		private int _durationMilliseconds;
		/// <summary>
		/// Working copy of the duration that UpdateTimeExpansion rescales when cells beyond
		/// NumberOfItems are seen; DurationHasElapsed and the delay clamp read this value rather
		/// than the configured one.
		/// </summary>
		private int _adjustedDuration;
		private GridEffectAnimationDelayForItemHandler _animationDelayForItem;
		private GridEffectAnimationDurationForItemHandler _animationDurationForItem;
		private int _holdInitialMilliseconds;
		private CellPath _startItem;
		private CellPath _lastItem;
		private bool _shouldItemsFinishSimultaneously;
		private bool _isItemDelayInverted;
		private object _fromValue;
		private object _toValue;
		private GridEffectTickHandler _tick;
		private GridEffectEasingFunction _easingFunction;
		private bool _fromCurrentValue;
		private GridEffectCurrentValueHandler _getInitialValue;
		private bool _shouldWaitTillAfterHold;
		/// <summary>
		/// Starting values captured per item when FromCurrentValue is set, keyed by column id,
		/// spacer or cell path, so each item keeps the value read on its first tick.
		/// </summary>
		private Dictionary<object, object> _fromValues;
		private CellPath _maxSeenItem;
		private string _subIntentModifier = "";

		/// <summary>
		/// Here, for the subitem duration and for the item count, -1 means the value is derived
		/// from the item range rather than configured.
		/// </summary>
		private int _perItemDelayMilliseconds = -1;
		private int _subItemDurationMilliseconds = -1;
		private int _desiredSubItemDurationMilliseconds = 300;
		private int _numberOfItems = -1;

		private long _startTime = -1;

		/// <summary>
		/// Last expansion ratio applied; starting at 1 makes the first change scale the duration by
		/// the new ratio itself.
		/// </summary>
		private double _lastRatio = 1;
		private int _maxAbsoluteIndex = -1;
		/// <summary>
		/// Per cell, the max count in effect once that cell's delay had passed, so later growth of
		/// MaxSeenItem does not move a cell that is already animating.
		/// </summary>
		private Dictionary<CellPath, int> _cachedMaxCounts = new Dictionary<CellPath, int>();

		public GridEffect()
		{
		}

		public void NotifyFinished()
		{
			if (OnFinished != null)
			{
				OnFinished(this);
			}
		}

		public void NotifyCanceled(GridEffect canceledBy)
		{
			if (OnCanceled != null)
			{
				OnCanceled(this, canceledBy);
			}

		}
		public GridEffectMainIntent Intent
		{
			get
			{
				return _intent;
			}
			set
			{
				_intent = value;

			}
		}

		/// <summary>
		/// Only this effect's SubIntentMustMatchToCancel flag decides whether sub-intent and
		/// modifier must also match, so the result can differ depending on which effect is asked.
		/// </summary>
		public bool IntentsMatchForCancel(GridEffect other)
		{
			if (other == null)
				return false;
			if (other._intent != this._intent)
				return false;
			if (this._subIntentMustMatchToCancel == false)
				return true;
			if (other._subIntent != this._subIntent)
				return false;
			if (other._subIntentModifier != this._subIntentModifier)
				return false;
			return true;
		}

		public GridEffectSubIntent SubIntent
		{
			get
			{
				return _subIntent;
			}
			set
			{
				_subIntent = value;

			}
		}

		public string SubIntentModifier
		{
			get
			{
				return _subIntentModifier;
			}
			set
			{
				_subIntentModifier = value;

			}
		}

		public bool SubIntentMustMatchToCancel
		{
			get
			{
				return this._subIntentMustMatchToCancel;
			}
			set
			{
				this._subIntentMustMatchToCancel = value;

			}
		}
		public bool MarkFinished
		{
			get
			{
				return _markFinished;
			}
			set
			{
				_markFinished = value;

			}
		}

		public event GridEffectAnimationOnFinishedHandler OnFinished;
		public event GridEffectAnimationOnCanceledHandler OnCanceled;

		public int DurationMilliseconds
		{
			get
			{
				return _durationMilliseconds;
			}
			set
			{
				_durationMilliseconds = value;
				// Setting the duration discards any time expansion applied so far.
				this._adjustedDuration = value;
			}
		}

		public GridEffectAnimationDelayForItemHandler AnimationDelayForItem
		{
			get
			{
				return _animationDelayForItem;
			}
			set
			{
				_animationDelayForItem = value;
			}
		}

		public int PerItemDelayMilliseconds
		{
			get
			{
				return _perItemDelayMilliseconds;
			}
			set
			{
				_perItemDelayMilliseconds = value;
			}
		}

		public int SubItemDurationMilliseconds
		{
			get
			{
				return _subItemDurationMilliseconds;
			}
			set
			{
				_subItemDurationMilliseconds = value;
			}
		}

		public int DesiredSubItemDurationMilliseconds
		{
			get
			{
				return _desiredSubItemDurationMilliseconds;
			}
			set
			{
				_desiredSubItemDurationMilliseconds = value;
			}
		}
		public GridEffectAnimationDurationForItemHandler AnimationDurationForItem
		{
			get
			{
				return _animationDurationForItem;
			}
			set
			{
				_animationDurationForItem = value;

			}
		}
		
		public int HoldInitialMilliseconds
		{
			get
			{
				return _holdInitialMilliseconds;
			}
			set
			{
				_holdInitialMilliseconds = value;

			}
		}

		public CellPath StartItem
		{
			get
			{
				return this._startItem;
			}
			set
			{
				this._startItem = value;

			}
		}

		public CellPath LastItem
		{
			get
			{
				return this._lastItem;
			}
			set
			{
				this._lastItem = value;

			}
		}

		public int NumberOfItems
		{
			get
			{
				return this._numberOfItems;
			}
			set
			{
				this._numberOfItems = value;

			}
		}

		public bool ShouldItemsFinishSimultaneously
		{
			get
			{
				return this._shouldItemsFinishSimultaneously;
			}
			set
			{
				this._shouldItemsFinishSimultaneously = value;

			}
		}

		public bool IsItemDelayInverted
		{
			get
			{
				return this._isItemDelayInverted;
			}
			set
			{
				this._isItemDelayInverted = value;

			}
		}
		
		public long StartTime
		{
			get
			{
				return _startTime;
			}
			set
			{
				_startTime = value;

			}
		}

		public object FromValue
		{
			get
			{
				return _fromValue;
			}
			set
			{
				_fromValue = value;

			}
		}

		public object ToValue
		{
			get
			{
				return _toValue;
			}
			set
			{
				_toValue = value;

			}
		}

		public GridEffectTickHandler Tick
		{
			get
			{
				return _tick;
			}
			set
			{
				_tick = value;

			}
		}
		public GridEffectEasingFunction EasingFunction
		{
			get
			{
				return this._easingFunction;
			}
			set
			{
				this._easingFunction = value;

			}
		}
		
		public bool FromCurrentValue
		{
			get
			{
				return this._fromCurrentValue;
			}
			set
			{
				this._fromCurrentValue = value;

			}
		}

		public GridEffectCurrentValueHandler GetInitialValue
		{
			get
			{
				return this._getInitialValue;
			}
			set
			{
				this._getInitialValue = value;

			}
		}

		public bool ShouldWaitTillAfterHold
		{
			get
			{
				return this._shouldWaitTillAfterHold;
			}
			set
			{
				this._shouldWaitTillAfterHold = value;

			}
		}

		public void PopulateFromSettings(GridAnimationPhaseSettings settings)
		{
			this.DurationMilliseconds = settings.DurationMilliseconds;
			this.HoldInitialMilliseconds = settings.HoldInitialMilliseconds;
			this.PerItemDelayMilliseconds = settings.PerItemDelayMilliseconds;
			this.SubItemDurationMilliseconds = settings.SubItemDurationMilliseconds;
			this.ShouldItemsFinishSimultaneously = settings.ShouldItemsFinishSimultaneously;
			// Linear and unrecognised types map to null, which leaves the ratio unchanged in the
			// tick methods.
			this.EasingFunction = this.GetEasingFunction(settings.EasingFunctionType);
		}

		private GridEffectEasingFunction GetEasingFunction(GridEasingFunctionType gridEasingFunctionType)
		{
			switch (gridEasingFunctionType)
			{
				case GridEasingFunctionType.Linear:
					return null;
				case GridEasingFunctionType.CubicInOut:
					return new GridEffectEasingFunction(EasingFunctions.CubicEase);
				case GridEasingFunctionType.CircleInOut:
					return new GridEffectEasingFunction(EasingFunctions.CircleEase);
				case GridEasingFunctionType.ExponentialInOut:
					return new GridEffectEasingFunction(EasingFunctions.ExponentialEase);
				default:
					return null;

			}
		}

		/// <summary>
		/// Returns true when done: the ratio reached 1, or no tick callback is set. During a hold
		/// with ShouldWaitTillAfterHold the callback is skipped and false is returned. Example:
		/// duration 400 and 200 ms past the hold give the callback 0.5 before easing.
		/// </summary>
		public bool TickForColumn(ColumnInfo column, VisualModel model, GridLayerController controller, long currentTime)
		{
			if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
				return false;

			double elapsed = this.GetElapsedTime(currentTime);
			double ratio = 1;
			// A zero or negative duration jumps straight to the final value and finishes on the
			// first tick.
			if (this._durationMilliseconds > 0)
				ratio = elapsed / this._durationMilliseconds;

			bool finished = false;
			if (this._tick != null)
			{
				if (ratio >= 1)
				{
					ratio = 1;
					finished = true;
				}
				if (this._easingFunction != null)
					ratio = this._easingFunction(ratio);
				object fromValue = this.ResolveFromValue(_fromValue, model, column, column.UniqueID);
				this._tick(ratio, fromValue, this._toValue, column, model);
				return finished;
			}
			return true;
		}

		/// <summary>
		/// Same flow as TickForColumn, with the spacer object itself as the key for its captured
		/// from value.
		/// </summary>
		public bool TickForObject(object spacer, VisualModel model, GridLayerController controller, long currentTime)
		{
			if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
				return false;

			double elapsed = this.GetElapsedTime(currentTime);
			double ratio = 1;
			if (this._durationMilliseconds > 0)
				ratio = elapsed / this._durationMilliseconds;

			bool finished = false;
			if (this._tick != null)
			{
				if (ratio >= 1)
				{
					ratio = 1;
					finished = true;
				}
				if (this._easingFunction != null)
					ratio = this._easingFunction(ratio);
				object fromValue = this.ResolveFromValue(_fromValue, model, spacer, spacer);
				this._tick(ratio, fromValue, this._toValue, spacer, model);
				return finished;
			}
			return true;
		}

		private double GetElapsedTime(long currentTime)
		{
			// Example: start 1000, hold 300 and current time 1450 give 150; current time 1200
			// gives 0.
			int elapsed = (int)(currentTime - this._startTime);
			if (this._holdInitialMilliseconds > 0)
			{
				if (elapsed < this._holdInitialMilliseconds)
					elapsed = 0;
				else
					elapsed -= this._holdInitialMilliseconds;
			}
			return elapsed;
		}

		private bool IsDuringHold(long currentTime)
		{
			int elapsed = (int)(currentTime - this._startTime);
			if (this._holdInitialMilliseconds > 0)
			{
				if (elapsed < this._holdInitialMilliseconds)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Once cells are seen beyond the initial item count, stretches _adjustedDuration by the
		/// furthest seen index over NumberOfItems, capped at 5, dividing out the previous ratio so
		/// scaling does not compound. Example: 10 items, duration 500, furthest index 15 gives
		/// ratio 1.5 and duration 750; a later index of 20 gives scaler 2/1.5 and duration 1000.
		/// </summary>
		public void UpdateTimeExpansion(CellPath cellPath, VisualModel model, GridLayerController controller, long currentTime)
		{
			int thisIndex = this.GetAbsoluteIndex(model, cellPath);
			if (this.MaxSeenItem == null)
				return;
			double ratio = (double)this.GetAbsoluteIndex(model, this.MaxSeenItem) / (double)this._numberOfItems;
			if (ratio > 5)
				ratio = 5;
			if (ratio == this._lastRatio)
				return;
			double scaler = ratio / this._lastRatio;
			this._lastRatio = ratio;
			int newADuration = (int)Math.Round(this._adjustedDuration * scaler);
			this._adjustedDuration = newADuration;
		}

		/// <summary>
		/// Expansion is updated first so the delay and duration below see the current
		/// _adjustedDuration. Each cell's progress runs from its own start delay over its own
		/// duration. Example: elapsed 300, delay 100 and duration 400 give ratio 0.5.
		/// </summary>
		public bool TickForCell(CellModel cell, VisualModel model, GridLayerController controller, long currentTime)
		{
			bool finished = false;

			this.UpdateTimeExpansion(cell.Path, model, controller, currentTime);

			if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
				return false;

			double elapsed = this.GetElapsedTime(currentTime);
			double cellStartTime = this.GetStartDelayForItem(model, controller, cell.Path, currentTime);
			double durationForItem = this.GetDurationForItem(model, controller, cell.Path, currentTime);
			double adjustedElapsedTime = elapsed - cellStartTime;
			if (adjustedElapsedTime < 0)
				adjustedElapsedTime = 0;
			double ratio = 1;
			if (durationForItem > 0)
				ratio = adjustedElapsedTime / durationForItem;
			if (ratio >= 1)
			{
				ratio = 1;
				finished = true;
			}
			if (this._easingFunction != null)
				ratio = this._easingFunction(ratio);
			object fromValue = this.ResolveFromValue(_fromValue, model, cell, cell.Path);
			_tick(ratio, fromValue, _toValue, cell, model);
			return finished;
		}

		/// <summary>
		/// Overwrites an item's captured starting value, which ResolveFromValue then returns
		/// instead of calling GetInitialValue; the key must match the one the tick methods use
		/// (column id, spacer or cell path).
		/// </summary>
		public void UpdateFromValue(object fromValue, VisualModel model, object item)
		{
			if (this._fromValues == null)
				this._fromValues = new Dictionary<object, object>();
			this._fromValues[item] = fromValue;
		}

		/// <summary>
		/// With FromCurrentValue set, the first call for each key reads the value through
		/// GetInitialValue and caches it, so later ticks start from that fixed value; otherwise the
		/// shared FromValue is returned.
		/// </summary>
		private object ResolveFromValue(object fromValue, VisualModel model, object item, object key)
		{
			if (this.FromCurrentValue)
			{
				if (_fromValues == null)
					_fromValues = new Dictionary<object, object>();
				if (_fromValues.ContainsKey(key))
					return _fromValues[key];

				object value = this.GetInitialValue(item, model);
				_fromValues[key] = value;
				return value;
			}
			return this._fromValue;
		}

		/// <summary>
		/// Section ticks pass FromValue directly; no per-section value is captured.
		/// </summary>
		public bool TickForRowSection(SectionInfo sectionInfo, VisualModel model, GridLayerController controller, long currentTime)
		{
			if (this.ShouldWaitTillAfterHold && this.IsDuringHold(currentTime))
				return false;

			double elapsed = this.GetElapsedTime(currentTime);
			double ratio = 1;
			if (this._durationMilliseconds > 0)
				ratio = elapsed / this._durationMilliseconds;

			bool finished = false;
			if (this._tick != null)
			{
				if (ratio >= 1)
				{
					ratio = 1;
					finished = true;
				}
				if (this._easingFunction != null)
					ratio = this._easingFunction(ratio);
				this._tick(ratio, this._fromValue, this._toValue, sectionInfo, model);
				return finished;
			}
			return true;
		}

		/// <summary>
		/// Subclasses override the Applies checks for the targets they handle; the base matches
		/// nothing.
		/// </summary>
		public virtual bool AppliesToCell(CellPath path, VisualModel model)
		{
			return false;
		}

		public virtual bool AppliesToColumn(ColumnInfo column, VisualModel model)
		{
			return false;
		}

		public virtual bool AppliesToRow(RowPath path, VisualModel model)
		{
			return false;
		}

		public virtual bool AppliesToSpacer(GridColumnSpacer spacer, VisualModel model)
		{
			return false;
		}

		public virtual void OnRowInsertedAt(RowPath path)
		{

		}

		public virtual void OnRowRemovedAt(RowPath path)
		{

		}

		protected CellPath MaxSeenItem
		{
			get
			{
				return this._maxSeenItem;
			}
		}

		/// <summary>
		/// Without a configured per-item delay, the step is the duration divided by the item count,
		/// reduced so the last item still gets DesiredSubItemDurationMilliseconds. Example:
		/// duration 1000 and 10 items give step 100, which leaves 0 ms, under 300, so the step
		/// becomes (1000 - 300) / 10 = 70 and item 4 starts at 280. AnimationDelayForItem, when
		/// set, replaces the result.
		/// </summary>
		public int GetStartDelayForItem(VisualModel model, GridLayerController controller, CellPath item, long currentTime)
		{
			if (item == null)
				return 0;

			int thisIndex = this.GetAbsoluteIndex(model, item);

			int maxAbsoluteIndex = this.GetMaxCountForItem(model, controller, item, currentTime);

			int animationDuration = this._durationMilliseconds;

			// When items finish together, the duration is scaled by max count over NumberOfItems,
			// so extra seen items stretch the schedule proportionally.
			if (this._shouldItemsFinishSimultaneously)
			{
				animationDuration = (int)((double)maxAbsoluteIndex / (double)this._numberOfItems * (double)animationDuration);
			}

			int perItemDelayMilliseconds = this._perItemDelayMilliseconds;
			if (perItemDelayMilliseconds == -1)
			{
				perItemDelayMilliseconds = (int)((double)animationDuration / (double)maxAbsoluteIndex);
				if (animationDuration - ((int)((double)maxAbsoluteIndex * (double)perItemDelayMilliseconds)) < _desiredSubItemDurationMilliseconds)
				{
					perItemDelayMilliseconds = (int)((double)(animationDuration - _desiredSubItemDurationMilliseconds) / (double)maxAbsoluteIndex);
				}
				if (perItemDelayMilliseconds < 0)
					perItemDelayMilliseconds = 0;
			}

			int delay = perItemDelayMilliseconds * thisIndex;
			if (this._animationDelayForItem != null)
				delay = this._animationDelayForItem(this._startItem, this._numberOfItems, item);

			int actualDuration = this._adjustedDuration;

			// Negative delays, which only a custom handler can produce here, are limited to minus
			// the adjusted duration.
			if (delay < (actualDuration * -1))
				delay = actualDuration * -1;

			//	delay can never be larger than duration
			if (delay > actualDuration)
				delay = actualDuration - this._desiredSubItemDurationMilliseconds;
		
			// Once the item has begun, its max count is frozen in the cache so GetMaxCountForItem
			// keeps returning it for that item.
			if(this._shouldItemsFinishSimultaneously && GetElapsedTime(currentTime) > delay && item != null && !this._cachedMaxCounts.ContainsKey(item))
				this._cachedMaxCounts.Add(item, maxAbsoluteIndex);

			return delay;
		}

		/// <summary>
		/// Uses NumberOfItems unless items finish together and an item beyond that count has been
		/// seen; in that case it returns the item's cached count or the index of the furthest seen
		/// item.
		/// </summary>
		private int GetMaxCountForItem(VisualModel model, GridLayerController controller, CellPath item, long currentTime)
		{
			if (this.MaxSeenItem == null || this._shouldItemsFinishSimultaneously == false)
				return this._numberOfItems;
			if (_cachedMaxCounts.ContainsKey(item))
				return _cachedMaxCounts[item];
			return this.GetAbsoluteIndex(model, this.MaxSeenItem);
		}

		/// <summary>
		/// Sets NumberOfItems lazily from LastItem's relative index plus one. When delays are
		/// inverted it mirrors the index, so index 0 of 10 becomes 9. It records the item as
		/// MaxSeenItem when its index exceeds both the count and the previous maximum.
		/// </summary>
		private int GetAbsoluteIndex(VisualModel model, CellPath item)
		{
			if (item == null)
				return 0;
			int thisIndex = this.GetRelativeIndex(model, item);
			if(this._numberOfItems == -1)
			{
				this._numberOfItems = this.GetRelativeIndex(model, this._lastItem) + 1;
			}

			if (this._isItemDelayInverted)
			{
				thisIndex = this._numberOfItems - 1 - thisIndex;
			}
			int thisAbsoluteIndex = thisIndex;
			if (thisAbsoluteIndex > this._numberOfItems && thisAbsoluteIndex > this._maxAbsoluteIndex)
			{
				this._maxAbsoluteIndex = thisAbsoluteIndex;
				this._maxSeenItem = item;
			}

			return thisAbsoluteIndex;
		}

		/// <summary>
		/// Position of an item in the effect's ordering; the base puts every item at 0, so without
		/// an override all items share one delay.
		/// </summary>
		public virtual int GetRelativeIndex(VisualModel model, CellPath item)
		{
			return 0;
		}

		/// <summary>
		/// Priority: a custom duration handler first, then a derived duration when
		/// SubItemDurationMilliseconds is -1, otherwise the fixed subitem duration. Derived
		/// durations make items end together at the schedule end. Example: duration 1000 with the
		/// last item starting at 630 gives 370.
		/// </summary>
		public int GetDurationForItem(VisualModel model, GridLayerController controller, CellPath item, long currentTime)
		{
			int duration = this._adjustedDuration;
			if (this._animationDurationForItem != null)
			{
				if (this._numberOfItems == -1)
					this._numberOfItems = this.GetRelativeIndex(model, this._lastItem) + 1;
				duration = this._animationDurationForItem(this._startItem, this._numberOfItems, item);
			}
			else if (this._subItemDurationMilliseconds == -1)
			{
				if (this._shouldItemsFinishSimultaneously)
				{
					int maxAbsoluteIndex = this.GetMaxCountForItem(model, controller, item, currentTime);
					duration = this._durationMilliseconds;
					duration = (int)((double)maxAbsoluteIndex / (double)this._numberOfItems * (double)duration);
					duration -= this.GetStartDelayForItem(model, controller, item, currentTime);
				}
				else if (this._isItemDelayInverted)
				{
					duration = this._durationMilliseconds - this.GetStartDelayForItem(model, controller, this.GetTrueStart(model), currentTime);
				}
				else
				{
					duration = this._durationMilliseconds - this.GetStartDelayForItem(model, controller, this._lastItem, currentTime);
				}
			}
			else
			{
				duration = this._subItemDurationMilliseconds;
			}
			return duration;
		}

		protected virtual CellPath GetTrueStart(VisualModel model)
		{
			return this._startItem;
		}

		/// <summary>
		/// Insertion at or above the row pushes it down one, applied to a clone rather than the
		/// passed path. Example: row 5 with an insert at row 5 of the same section becomes 6.
		/// </summary>
		protected RowPath ModifyRowForInsertion(RowPath toModify, RowPath insertedRow)
		{
			if (insertedRow.Section == toModify.Section && insertedRow.Row <= toModify.Row)
			{
				toModify = (RowPath)toModify.Clone();
				toModify.Row = toModify.Row + 1;
			}
			return toModify;
		}

		/// <summary>
		/// Only removals strictly above the row shift it up; removing the row itself leaves the
		/// path as is. Example: row 5 with row 2 removed becomes 4.
		/// </summary>
		protected RowPath ModifyRowForRemoval(RowPath toModify, RowPath removedRow)
		{
			if (removedRow.Section == toModify.Section && removedRow.Row < toModify.Row)
			{
				toModify = (RowPath)toModify.Clone();
				toModify.Row = toModify.Row - 1;
			}
			return toModify;
		}
		/// <summary>
		/// Compares against the adjusted duration, so time expansion lengthens the effect.
		/// </summary>
		public bool DurationHasElapsed(VisualModel model, GridLayerController controller, long currentTime)
		{
			return this.GetElapsedTime(currentTime) >= this._adjustedDuration;
		}
	}
}
