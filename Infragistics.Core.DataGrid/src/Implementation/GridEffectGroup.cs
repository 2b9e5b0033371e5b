/*
 * Groups GridEffect instances and raises a single event once every added effect has either
 * finished or been canceled. Each completion raises a counter that is compared with the list size.
 * EffectsCanceled fires if any member was canceled, otherwise EffectsFinished fires. With auto
 * reset, the default, the group then unsubscribes from its effects and empties itself for reuse.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridEffectGroup
    {
        #region EffectsFinished 

        public event EventHandler<EventArgs> EffectsFinished;

        #endregion // EffectsFinished 

        #region EffectsCanceled 

        public event EventHandler<EventArgs> EffectsCanceled;

        #endregion // EffectsCanceled 

        #region OnEffectsFinished 

        protected void OnEffectsFinished()
        {
            // A single canceled effect turns the whole group's outcome into EffectsCanceled, even
            // if every other effect finished.
            if (_hasOneCanceled)
            {
                // fire effects canceled event
                if (EffectsCanceled != null)
                {
                    EffectsCanceled(this, EventArgs.Empty);
                }
            }
            else
            {
                // fire effects finished event
                if (EffectsFinished != null)
                {
                    EffectsFinished(this, EventArgs.Empty);
                }
            }

            // Without auto reset the counter stays equal to the list size, so neither event fires
            // again until Reset is called or more effects are added.
            if (_autoReset)
            {
                Reset();
            }
        }

        #endregion // OnEffectsFinished 

        #region Members 
        
        List<GridEffect> _finishingGroup;

        /// <summary>
        /// Counts member effects that have finished or been canceled. The group fires when this
        /// equals _finishingGroup.Count.
        /// </summary>
        int _areFinished;
        bool _autoReset;
        bool _hasOneCanceled;

        #endregion // Members 

        #region Constructor 

        public GridEffectGroup(bool autoReset)
        {
            _autoReset = autoReset;
            _finishingGroup = new List<GridEffect>();
            _hasOneCanceled = false;
        }

        public GridEffectGroup()
            : this(true)
        {
        }

        #endregion // Constructor

        #region Reset 

        public void Reset()
        {
            _hasOneCanceled = false;

            for (int i = 0; i < _finishingGroup.Count; i++)
            {
                // Removing a new delegate for the same handler and target unsubscribes the one
                // added in Add, because delegate equality compares target and method.
                _finishingGroup[i].OnFinished -= new GridEffectAnimationOnFinishedHandler(Effect_OnFinished);
                _finishingGroup[i].OnCanceled -= new GridEffectAnimationOnCanceledHandler(Effect_OnCanceled);
            }
            _areFinished = 0;
            _finishingGroup.Clear();
        }

        #endregion // Reset

        #region Add 

        /// <summary>
        /// An empty group never raises either event, because only effect callbacks advance the
        /// counter.
        /// </summary>
        public void Add(GridEffect effect)
        {
            _finishingGroup.Add(effect);
            effect.OnFinished += new GridEffectAnimationOnFinishedHandler(Effect_OnFinished);
            effect.OnCanceled += new GridEffectAnimationOnCanceledHandler(Effect_OnCanceled);
        }

        #endregion // Add 

        #region Event handlers

        private void Effect_OnCanceled(object target, GridEffect canceledBy)
        {
            // A cancel counts toward completion like a finish, so the group still closes when its
            // last effect ends.
            _hasOneCanceled = true;
            _areFinished++;
            if (_areFinished == _finishingGroup.Count)
            {
                OnEffectsFinished();
            }
        }

        private void Effect_OnFinished(object target)
        {
            _areFinished++;
            if (_areFinished == _finishingGroup.Count)
            {
                OnEffectsFinished();
            }
        }

        #endregion // Event handlers

    }
}
