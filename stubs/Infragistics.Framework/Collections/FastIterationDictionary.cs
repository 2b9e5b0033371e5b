// Stands for the grid vendor's portable fast-iteration dictionary: a keyed map whose entries also sit in parallel lists that can be walked by index while the map is edited.
using System;
using System.Collections.Generic;

namespace Infragistics.Portable
{
    /// <summary>
    /// A dictionary that keeps its entries in three parallel lists (keys, values, removed flags).
    /// A removal made while <see cref="SuspendCleaning"/> is set only flags the slot, so indexes
    /// stay valid for a walk in progress; the flagged slots are dropped once cleaning resumes.
    /// Without suspension a removal drops its slot at once, so the lists hold only live entries.
    /// </summary>
    public class FastIterationDictionary<TKey, TValue>
    {
        private readonly Dictionary<TKey, int> _index = new Dictionary<TKey, int>();
        private readonly List<TKey> _keyList = new List<TKey>();
        private readonly List<TValue> _valueList = new List<TValue>();
        private readonly List<bool> _removedList = new List<bool>();
        private bool _suspendCleaning;
        private int _removedCount;

        public FastIterationDictionary() { }

        public List<TKey> KeyList { get { return _keyList; } }

        public List<TValue> ValueList { get { return _valueList; } }

        public List<bool> RemovedList { get { return _removedList; } }

        /// <summary>Number of live entries.</summary>
        public int Count { get { return _index.Count; } }

        public bool SuspendCleaning
        {
            get { return _suspendCleaning; }
            set
            {
                _suspendCleaning = value;
                if (!value)
                    Clean();
            }
        }

        public TValue this[TKey key]
        {
            get
            {
                int i;
                if (!_index.TryGetValue(key, out i))
                    throw new KeyNotFoundException("The key was not present in the dictionary.");
                return _valueList[i];
            }
            set
            {
                int i;
                if (_index.TryGetValue(key, out i))
                    _valueList[i] = value;
                else
                    Append(key, value);
            }
        }

        public IEnumerable<TKey> Keys
        {
            get
            {
                for (int i = 0; i < _keyList.Count; i++)
                    if (!_removedList[i])
                        yield return _keyList[i];
            }
        }

        /// <summary>The live values, in insertion order.</summary>
        public IEnumerable<TValue> Values
        {
            get
            {
                for (int i = 0; i < _valueList.Count; i++)
                    if (!_removedList[i])
                        yield return _valueList[i];
            }
        }

        public void Add(TKey key, TValue value)
        {
            if (_index.ContainsKey(key))
                throw new ArgumentException("An item with the same key has already been added.");
            Append(key, value);
        }

        public bool ContainsKey(TKey key)
        {
            return _index.ContainsKey(key);
        }

        public bool TryGetValue(TKey key, out TValue value)
        {
            int i;
            if (_index.TryGetValue(key, out i))
            {
                value = _valueList[i];
                return true;
            }
            value = default(TValue);
            return false;
        }

        public bool Remove(TKey key)
        {
            int i;
            if (!_index.TryGetValue(key, out i))
                return false;
            _index.Remove(key);
            if (_suspendCleaning)
            {
                _removedList[i] = true;
                _valueList[i] = default(TValue);
                _removedCount++;
            }
            else
            {
                _keyList.RemoveAt(i);
                _valueList.RemoveAt(i);
                _removedList.RemoveAt(i);
                Reindex(i);
            }
            return true;
        }

        /// <summary>Removes every entry. While cleaning is suspended the slots are only flagged.</summary>
        public void Clear()
        {
            if (_suspendCleaning)
            {
                for (int i = 0; i < _removedList.Count; i++)
                {
                    if (!_removedList[i])
                    {
                        _removedList[i] = true;
                        _valueList[i] = default(TValue);
                        _removedCount++;
                    }
                }
                _index.Clear();
                return;
            }
            _index.Clear();
            _keyList.Clear();
            _valueList.Clear();
            _removedList.Clear();
            _removedCount = 0;
        }

        private void Append(TKey key, TValue value)
        {
            _index[key] = _keyList.Count;
            _keyList.Add(key);
            _valueList.Add(value);
            _removedList.Add(false);
        }

        private void Clean()
        {
            if (_removedCount == 0)
                return;
            int w = 0;
            for (int r = 0; r < _keyList.Count; r++)
            {
                if (_removedList[r])
                    continue;
                _keyList[w] = _keyList[r];
                _valueList[w] = _valueList[r];
                _removedList[w] = false;
                w++;
            }
            int extra = _keyList.Count - w;
            _keyList.RemoveRange(w, extra);
            _valueList.RemoveRange(w, extra);
            _removedList.RemoveRange(w, extra);
            _removedCount = 0;
            Reindex(0);
        }

        private void Reindex(int from)
        {
            for (int i = from; i < _keyList.Count; i++)
                if (!_removedList[i])
                    _index[_keyList[i]] = i;
        }
    }
}
