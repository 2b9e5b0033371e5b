// Stands for the grid vendor's syncable observable collection: an observable list that can mirror itself, both ways, into a target collection (e.g. the grid's sort descriptions into the data source's).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;

namespace Infragistics.Core
{
    /// <summary>
    /// An observable list that, once given a <see cref="SyncTarget"/>, copies its items into the
    /// target and from then on applies every change of either side to the other, position by position.
    /// </summary>
    public class SyncableObservableCollection<T> : ObservableCollection<T>
    {
        private SyncableObservableCollection<T> _syncTarget;
        private bool _syncing;

        public SyncableObservableCollection() { }

        /// <summary>The items themselves, as a list.</summary>
        public IList<T> All { get { return this; } }

        public void AddListener(NotifyCollectionChangedEventHandler handler)
        {
            CollectionChanged += handler;
        }

        public void RemoveListener(NotifyCollectionChangedEventHandler handler)
        {
            CollectionChanged -= handler;
        }

        /// <summary>
        /// The collection this one is kept equal to. Setting it replaces the target's items with
        /// this collection's items; setting null stops the syncing.
        /// </summary>
        public SyncableObservableCollection<T> SyncTarget
        {
            get { return _syncTarget; }
            set
            {
                if (_syncTarget == value)
                    return;
                if (_syncTarget != null)
                    _syncTarget.CollectionChanged -= Target_CollectionChanged;
                _syncTarget = value;
                if (_syncTarget != null)
                {
                    _syncing = true;
                    try
                    {
                        if (!SyncHelper.SameItems(_syncTarget, this, x => x))
                        {
                            _syncTarget.Clear();
                            foreach (T item in this)
                                _syncTarget.Add(item);
                        }
                    }
                    finally { _syncing = false; }
                    _syncTarget.CollectionChanged += Target_CollectionChanged;
                }
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (_syncTarget != null && !_syncing)
            {
                _syncing = true;
                try { SyncHelper.Apply(e, _syncTarget, this, x => x); }
                finally { _syncing = false; }
            }
        }

        private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_syncing)
                return;
            _syncing = true;
            try { SyncHelper.Apply(e, this, _syncTarget, x => x); }
            finally { _syncing = false; }
        }
    }

    /// <summary>
    /// A syncable collection whose target holds another item type: each item is converted with
    /// <see cref="ToTarget"/> going out and <see cref="FromTarget"/> coming back.
    /// </summary>
    public class SyncableObservableCollection<T, TTarget> : SyncableObservableCollection<T>
    {
        private SyncableObservableCollection<TTarget> _syncTarget;
        private bool _syncing;
        private readonly Func<T, TTarget> _toTarget;
        private readonly Func<TTarget, T> _fromTarget;

        public SyncableObservableCollection(Func<T, TTarget> toTarget, Func<TTarget, T> fromTarget)
        {
            _toTarget = toTarget;
            _fromTarget = fromTarget;
        }

        protected virtual TTarget ToTarget(T item) { return _toTarget(item); }

        protected virtual T FromTarget(TTarget item) { return _fromTarget(item); }

        public new SyncableObservableCollection<TTarget> SyncTarget
        {
            get { return _syncTarget; }
            set
            {
                if (_syncTarget == value)
                    return;
                if (_syncTarget != null)
                    _syncTarget.CollectionChanged -= Target_CollectionChanged;
                _syncTarget = value;
                if (_syncTarget != null)
                {
                    _syncing = true;
                    try
                    {
                        if (!SyncHelper.SameItems(_syncTarget, this, ToTarget))
                        {
                            _syncTarget.Clear();
                            foreach (T item in this)
                                _syncTarget.Add(ToTarget(item));
                        }
                    }
                    finally { _syncing = false; }
                    _syncTarget.CollectionChanged += Target_CollectionChanged;
                }
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (_syncTarget != null && !_syncing)
            {
                _syncing = true;
                try { SyncHelper.Apply(e, _syncTarget, this, ToTarget); }
                finally { _syncing = false; }
            }
        }

        private void Target_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_syncing)
                return;
            _syncing = true;
            try { SyncHelper.Apply(e, this, _syncTarget, FromTarget); }
            finally { _syncing = false; }
        }
    }

    internal static class SyncHelper
    {
        /// <summary>Whether <paramref name="dest"/> already holds the converted items of <paramref name="source"/>, in order.</summary>
        internal static bool SameItems<TS, TD>(IList<TD> dest, IList<TS> source, Func<TS, TD> convert)
        {
            if (dest.Count != source.Count)
                return false;
            for (int i = 0; i < source.Count; i++)
                if (!Equals(dest[i], convert(source[i])))
                    return false;
            return true;
        }

        /// <summary>Applies a change seen on <paramref name="source"/> to <paramref name="dest"/>, converting new items.</summary>
        internal static void Apply<TS, TD>(NotifyCollectionChangedEventArgs e, IList<TD> dest, IList<TS> source, Func<TS, TD> convert)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewStartingIndex >= 0 && e.NewItems != null)
                    {
                        for (int i = 0; i < e.NewItems.Count; i++)
                            dest.Insert(e.NewStartingIndex + i, convert((TS)e.NewItems[i]));
                        return;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldStartingIndex >= 0 && e.OldItems != null)
                    {
                        for (int i = 0; i < e.OldItems.Count; i++)
                            dest.RemoveAt(e.OldStartingIndex);
                        return;
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.NewStartingIndex >= 0 && e.NewItems != null)
                    {
                        for (int i = 0; i < e.NewItems.Count; i++)
                            dest[e.NewStartingIndex + i] = convert((TS)e.NewItems[i]);
                        return;
                    }
                    break;
                case NotifyCollectionChangedAction.Move:
                    if (e.OldStartingIndex >= 0 && e.NewStartingIndex >= 0)
                    {
                        TD moved = dest[e.OldStartingIndex];
                        dest.RemoveAt(e.OldStartingIndex);
                        dest.Insert(e.NewStartingIndex, moved);
                        return;
                    }
                    break;
            }
            // Reset, or a change without positions: copy everything again.
            dest.Clear();
            foreach (TS item in source)
                dest.Add(convert(item));
        }
    }
}
