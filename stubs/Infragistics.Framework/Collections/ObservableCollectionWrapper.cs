// Stands for the grid vendor's collection wrappers: a public list over an engine list, and an adapter that converts items both ways between the two.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Infragistics.Collections
{
    /// <summary>A list that hands every call to the list it wraps and repeats that list's change notifications.</summary>
    public class ObservableCollectionWrapper<T> : IList<T>, IList, INotifyCollectionChanged
    {
        private readonly IList<T> _inner;

        public ObservableCollectionWrapper(IList<T> inner)
        {
            if (inner == null)
                throw new ArgumentNullException("inner");
            _inner = inner;
            INotifyCollectionChanged notifier = inner as INotifyCollectionChanged;
            if (notifier != null)
                notifier.CollectionChanged += (s, e) => OnCollectionChanged(e);
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler handler = CollectionChanged;
            if (handler != null)
                handler(this, e);
        }

        protected IList<T> Inner { get { return _inner; } }

        public T this[int index] { get { return _inner[index]; } set { _inner[index] = value; } }
        public int Count { get { return _inner.Count; } }
        public bool IsReadOnly { get { return _inner.IsReadOnly; } }
        public void Add(T item) { _inner.Add(item); }
        public void Clear() { _inner.Clear(); }
        public bool Contains(T item) { return _inner.Contains(item); }
        public void CopyTo(T[] array, int arrayIndex) { _inner.CopyTo(array, arrayIndex); }
        public IEnumerator<T> GetEnumerator() { return _inner.GetEnumerator(); }
        public int IndexOf(T item) { return _inner.IndexOf(item); }
        public void Insert(int index, T item) { _inner.Insert(index, item); }
        public bool Remove(T item) { return _inner.Remove(item); }
        public void RemoveAt(int index) { _inner.RemoveAt(index); }
        IEnumerator IEnumerable.GetEnumerator() { return _inner.GetEnumerator(); }

        object IList.this[int index] { get { return _inner[index]; } set { _inner[index] = (T)value; } }
        bool IList.IsFixedSize { get { return false; } }
        bool ICollection.IsSynchronized { get { return false; } }
        object ICollection.SyncRoot { get { return this; } }
        int IList.Add(object value) { _inner.Add((T)value); return _inner.Count - 1; }
        bool IList.Contains(object value) { return value is T && _inner.Contains((T)value); }
        int IList.IndexOf(object value) { return value is T ? _inner.IndexOf((T)value) : -1; }
        void IList.Insert(int index, object value) { _inner.Insert(index, (T)value); }
        void IList.Remove(object value) { if (value is T) _inner.Remove((T)value); }
        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < _inner.Count; i++)
                array.SetValue(_inner[i], index + i);
        }
    }

    /// <summary>
    /// A list of <typeparamref name="TExternal"/> over a list of <typeparamref name="TInternal"/>:
    /// reads convert with the first function, writes with the second, and the source's change
    /// notifications are repeated with converted items.
    /// </summary>
    public class AdapterNotifyCollection<TExternal, TInternal> : IList<TExternal>, INotifyCollectionChanged
    {
        private readonly IList<TInternal> _source;
        private readonly Func<TInternal, TExternal> _toExternal;
        private readonly Func<TExternal, TInternal> _toInternal;

        public AdapterNotifyCollection(IList<TInternal> source, Func<TInternal, TExternal> toExternal, Func<TExternal, TInternal> toInternal)
        {
            if (source == null)
                throw new ArgumentNullException("source");
            _source = source;
            _toExternal = toExternal;
            _toInternal = toInternal;
            INotifyCollectionChanged notifier = source as INotifyCollectionChanged;
            if (notifier != null)
                notifier.CollectionChanged += Source_CollectionChanged;
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        private IList ConvertAll(IList items)
        {
            if (items == null)
                return null;
            List<TExternal> converted = new List<TExternal>(items.Count);
            foreach (object item in items)
                converted.Add(_toExternal((TInternal)item));
            return converted;
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            NotifyCollectionChangedEventHandler handler = CollectionChanged;
            if (handler == null)
                return;
            NotifyCollectionChangedEventArgs args;
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    args = new NotifyCollectionChangedEventArgs(e.Action, ConvertAll(e.NewItems), e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Remove:
                    args = new NotifyCollectionChangedEventArgs(e.Action, ConvertAll(e.OldItems), e.OldStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Replace:
                    args = new NotifyCollectionChangedEventArgs(e.Action, ConvertAll(e.NewItems), ConvertAll(e.OldItems), e.NewStartingIndex);
                    break;
                case NotifyCollectionChangedAction.Move:
                    args = new NotifyCollectionChangedEventArgs(e.Action, ConvertAll(e.NewItems), e.NewStartingIndex, e.OldStartingIndex);
                    break;
                default:
                    args = new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset);
                    break;
            }
            handler(this, args);
        }

        public TExternal this[int index] { get { return _toExternal(_source[index]); } set { _source[index] = _toInternal(value); } }
        public int Count { get { return _source.Count; } }
        public bool IsReadOnly { get { return _source.IsReadOnly; } }
        public void Add(TExternal item) { _source.Add(_toInternal(item)); }
        public void Clear() { _source.Clear(); }
        public bool Contains(TExternal item) { return _source.Contains(_toInternal(item)); }
        public void CopyTo(TExternal[] array, int arrayIndex)
        {
            for (int i = 0; i < _source.Count; i++)
                array[arrayIndex + i] = _toExternal(_source[i]);
        }
        public IEnumerator<TExternal> GetEnumerator()
        {
            for (int i = 0; i < _source.Count; i++)
                yield return _toExternal(_source[i]);
        }
        public int IndexOf(TExternal item) { return _source.IndexOf(_toInternal(item)); }
        public void Insert(int index, TExternal item) { _source.Insert(index, _toInternal(item)); }
        public bool Remove(TExternal item) { return _source.Remove(_toInternal(item)); }
        public void RemoveAt(int index) { _source.RemoveAt(index); }
        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
