// Stands for the grid vendor's local data source: serves any in-memory list to the grid (schema by reflection, indexed access, keys, sorting, change notifications).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Reflection;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// A data source over an in-memory list. Rows are the list's items, in list order or, when
    /// sort descriptions are set, ordered by them (stable). The schema is read from the public
    /// properties of the item type. Filtering, grouping, summaries, pinned and sticky rows are
    /// not served: every row is a data row and those answers are "none".
    /// </summary>
    public class LocalDataSource : IDataSource, IDataSourceSupportsIndexedAccess
    {
        private object _itemsSource;
        private IList _list;
        private Type _itemType;
        private DataSourceSchemaPropertyCollection _schema;
        private string[] _primaryKey;
        private IDataSourceUpdateNotifier _updateNotifier;
        // view position -> item; equals the list order unless sorted
        private List<object> _view = new List<object>();
        private readonly SortDescriptionCollection _sortDescriptions = new SortDescriptionCollection();
        private readonly SortDescriptionCollection _groupDescriptions = new SortDescriptionCollection();
        private readonly FilterExpressionCollection _filterExpressions = new FilterExpressionCollection();
        private readonly SummaryDescriptionCollection _summaryDescriptions = new SummaryDescriptionCollection();
        private readonly Dictionary<string, Func<object, object>> _getters = new Dictionary<string, Func<object, object>>();
        private readonly List<object[]> _pinnedKeys = new List<object[]>();

        public LocalDataSource()
        {
            _sortDescriptions.CollectionChanged += SortDescriptions_CollectionChanged;
            FirstVisibleIndexRequested = -1;
            LastVisibleIndexRequested = -1;
            IsSectionExpandedDefault = true;
            IsSectionContentVisible = true;
        }

        public LocalDataSource(object itemsSource) : this()
        {
            ItemsSource = itemsSource;
        }

        public event DataSourceSchemaChangedEventHandler SchemaChanged;

        /// <summary>The list served; any IEnumerable is accepted, IList sources are read live.</summary>
        public object ItemsSource
        {
            get { return _itemsSource; }
            set
            {
                if (_itemsSource == value)
                    return;
                INotifyCollectionChanged oldNotifier = _itemsSource as INotifyCollectionChanged;
                if (oldNotifier != null)
                    oldNotifier.CollectionChanged -= Items_CollectionChanged;
                _itemsSource = value;
                _list = value as IList;
                if (_list == null && value is IEnumerable)
                {
                    List<object> copy = new List<object>();
                    foreach (object o in (IEnumerable)value)
                        copy.Add(o);
                    _list = copy;
                }
                INotifyCollectionChanged newNotifier = value as INotifyCollectionChanged;
                if (newNotifier != null)
                    newNotifier.CollectionChanged += Items_CollectionChanged;
                _itemType = null;
                _getters.Clear();
                RebuildView();
                UpdateSchema();
                if (_updateNotifier != null)
                    _updateNotifier.NotifyClearItems();
            }
        }

        #region Schema

        private static Type FindItemType(object source, IList list)
        {
            if (source != null)
            {
                foreach (Type it in source.GetType().GetInterfaces())
                {
                    if (it.IsGenericType && it.GetGenericTypeDefinition() == typeof(IEnumerable<>))
                    {
                        Type t = it.GetGenericArguments()[0];
                        if (t != typeof(object))
                            return t;
                    }
                }
            }
            if (list != null)
                foreach (object o in list)
                    if (o != null)
                        return o.GetType();
            return null;
        }

        private static DataSourceSchemaPropertyType ToSchemaType(Type t)
        {
            Type u = Nullable.GetUnderlyingType(t) ?? t;
            if (u == typeof(string) || u == typeof(char)) return DataSourceSchemaPropertyType.StringValue;
            if (u == typeof(int) || u == typeof(uint)) return DataSourceSchemaPropertyType.IntValue;
            if (u == typeof(long) || u == typeof(ulong)) return DataSourceSchemaPropertyType.LongValue;
            if (u == typeof(short) || u == typeof(ushort)) return DataSourceSchemaPropertyType.ShortValue;
            if (u == typeof(byte) || u == typeof(sbyte)) return DataSourceSchemaPropertyType.ByteValue;
            if (u == typeof(bool)) return DataSourceSchemaPropertyType.BooleanValue;
            if (u == typeof(float)) return DataSourceSchemaPropertyType.SingleValue;
            if (u == typeof(double)) return DataSourceSchemaPropertyType.DoubleValue;
            if (u == typeof(decimal)) return DataSourceSchemaPropertyType.DecimalValue;
            if (u == typeof(DateTime)) return DataSourceSchemaPropertyType.DateTimeValue;
            if (u == typeof(DateTimeOffset)) return DataSourceSchemaPropertyType.DateTimeOffsetValue;
            if (u.IsEnum) return DataSourceSchemaPropertyType.IntValue;
            return DataSourceSchemaPropertyType.ObjectValue;
        }

        private void UpdateSchema()
        {
            DataSourceSchemaPropertyCollection old = _schema;
            _itemType = FindItemType(_itemsSource, _list);
            if (_itemType == null)
            {
                _schema = null;
            }
            else
            {
                List<string> names = new List<string>();
                List<DataSourceSchemaPropertyType> types = new List<DataSourceSchemaPropertyType>();
                foreach (PropertyInfo p in _itemType.GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (!p.CanRead || p.GetIndexParameters().Length > 0)
                        continue;
                    names.Add(p.Name);
                    types.Add(ToSchemaType(p.PropertyType));
                }
                _schema = new DataSourceSchemaPropertyCollection(names.ToArray(), types.ToArray(), _primaryKey);
            }
            if (old != _schema && !(old == null && _schema == null))
            {
                DataSourceSchemaChangedEventHandler handler = SchemaChanged;
                if (handler != null)
                    handler(this, new DataSourceSchemaChangedEventArgs(old, _schema));
            }
        }

        public DataSourceSchemaPropertyCollection ActualSchema { get { return _schema; } }

        public DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath)
        {
            if (_schema == null || propertyPath == null)
                return DataSourceSchemaPropertyType.Unknown;
            int i = Array.IndexOf(_schema.PropertyNames, propertyPath);
            if (i >= 0)
                return _schema.PropertyTypes[i];
            // A dotted path is typed from the property it ends at.
            Type t = _itemType;
            foreach (string part in propertyPath.Split('.'))
            {
                PropertyInfo p = t == null ? null : t.GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                if (p == null)
                    return DataSourceSchemaPropertyType.Unknown;
                t = p.PropertyType;
            }
            return ToSchemaType(t);
        }

        #endregion

        #region Items and values

        public int ActualCount { get { return _view.Count; } }

        public object GetItemAtIndex(int index)
        {
            if (index < 0 || index >= _view.Count)
                return null;
            return _view[index];
        }

        private Func<object, object> GetGetter(Type type, string path)
        {
            string cacheKey = type.FullName + "|" + path;
            Func<object, object> getter;
            lock (_getters)
            {
                if (_getters.TryGetValue(cacheKey, out getter))
                    return getter;
            }
            string[] parts = path.Split('.');
            getter = item =>
            {
                object current = item;
                foreach (string part in parts)
                {
                    if (current == null)
                        return null;
                    PropertyInfo p = current.GetType().GetProperty(part, BindingFlags.Public | BindingFlags.Instance);
                    if (p != null)
                    {
                        current = p.GetValue(current, null);
                        continue;
                    }
                    FieldInfo f = current.GetType().GetField(part, BindingFlags.Public | BindingFlags.Instance);
                    if (f == null)
                        return null;
                    current = f.GetValue(current);
                }
                return current;
            };
            lock (_getters)
                _getters[cacheKey] = getter;
            return getter;
        }

        /// <summary>The value of a property (or dotted property path) of an item; null when it has none.</summary>
        public object GetItemProperty(object item, string propertyName)
        {
            if (item == null || string.IsNullOrEmpty(propertyName))
                return null;
            IDictionary dict = item as IDictionary;
            if (dict != null)
                return dict.Contains(propertyName) ? dict[propertyName] : null;
            return GetGetter(item.GetType(), propertyName)(item);
        }

        public object GetItemPropertyAtIndex(int index, string propertyName)
        {
            return GetItemProperty(GetItemAtIndex(index), propertyName);
        }

        /// <summary>A data row has no single main value to show.</summary>
        public string GetMainValuePath(DataSourceRowType rowType)
        {
            return null;
        }

        public int IndexOfItem(object item)
        {
            for (int i = 0; i < _view.Count; i++)
                if (Equals(_view[i], item))
                    return i;
            return -1;
        }

        /// <summary>
        /// The position of the row whose primary-key values equal <paramref name="key"/>; without a
        /// primary key, a one-value key is taken as the item itself.
        /// </summary>
        public int IndexOfKey(object[] key)
        {
            if (key == null)
                return -1;
            string[] pk = ActualPrimaryKey;
            if (pk == null || pk.Length == 0)
                return key.Length == 1 ? IndexOfItem(key[0]) : -1;
            if (key.Length != pk.Length)
                return -1;
            for (int i = 0; i < _view.Count; i++)
            {
                bool match = true;
                for (int k = 0; k < pk.Length && match; k++)
                    match = Equals(GetItemProperty(_view[i], pk[k]), key[k]);
                if (match)
                    return i;
            }
            return -1;
        }

        public string[] PrimaryKey
        {
            get { return _primaryKey; }
            set
            {
                _primaryKey = value;
                if (_schema != null)
                    _schema = new DataSourceSchemaPropertyCollection(_schema.PropertyNames, _schema.PropertyTypes, value);
            }
        }

        public string[] ActualPrimaryKey { get { return _primaryKey; } }

        public bool IsKeyIndexLookupSupported { get { return true; } }

        public bool IsItemIndexLookupSupported { get { return true; } }

        public bool IsVirtual { get { return false; } }

        public string[] PropertiesRequested { get; set; }

        public int FirstVisibleIndexRequested { get; set; }

        public int LastVisibleIndexRequested { get; set; }

        public IDataSourceUpdateNotifier UpdateNotifier
        {
            get { return _updateNotifier; }
            set { _updateNotifier = value; }
        }

        #endregion

        #region Sorting

        public SortDescriptionCollection SortDescriptions { get { return _sortDescriptions; } }

        private void SortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RebuildView();
            if (_updateNotifier != null)
                _updateNotifier.NotifyClearItems();
        }

        private int CompareItems(object a, object b)
        {
            foreach (SortDescription sd in _sortDescriptions)
            {
                if (sd == null || string.IsNullOrEmpty(sd.PropertyName))
                    continue;
                int c = CompareValues(GetItemProperty(a, sd.PropertyName), GetItemProperty(b, sd.PropertyName));
                if (c != 0)
                    return sd.Direction == ListSortDirection.Descending ? -c : c;
            }
            return 0;
        }

        private static int CompareValues(object x, object y)
        {
            if (x == null)
                return y == null ? 0 : -1;
            if (y == null)
                return 1;
            string sx = x as string;
            if (sx != null && y is string)
                return string.Compare(sx, (string)y, StringComparison.CurrentCulture);
            IComparable cx = x as IComparable;
            if (cx != null && x.GetType() == y.GetType())
                return cx.CompareTo(y);
            if (IsNumber(x) && IsNumber(y))
                return Convert.ToDouble(x).CompareTo(Convert.ToDouble(y));
            return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
        }

        private static bool IsNumber(object o)
        {
            return o is int || o is long || o is short || o is byte || o is float || o is double || o is decimal || o is uint || o is ulong || o is ushort || o is sbyte;
        }

        /// <summary>Reads the list again and orders it by the sort descriptions (stable: equal rows keep list order).</summary>
        private void RebuildView()
        {
            List<object> items = new List<object>();
            if (_list != null)
                foreach (object o in _list)
                    items.Add(o);
            if (_sortDescriptions.Count > 0)
            {
                List<KeyValuePair<int, object>> indexed = new List<KeyValuePair<int, object>>(items.Count);
                for (int i = 0; i < items.Count; i++)
                    indexed.Add(new KeyValuePair<int, object>(i, items[i]));
                indexed.Sort((p, q) =>
                {
                    int c = CompareItems(p.Value, q.Value);
                    return c != 0 ? c : p.Key.CompareTo(q.Key);
                });
                items.Clear();
                foreach (KeyValuePair<int, object> p in indexed)
                    items.Add(p.Value);
            }
            _view = items;
        }

        /// <summary>The view position a new item takes: after the last row that sorts before or equal to it.</summary>
        private int SortedPosition(object item)
        {
            int pos = _view.Count;
            for (int i = 0; i < _view.Count; i++)
            {
                if (CompareItems(item, _view[i]) < 0)
                {
                    pos = i;
                    break;
                }
            }
            return pos;
        }

        #endregion

        #region Change notifications

        /// <summary>The item at <paramref name="index"/> of the list was replaced.</summary>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            int viewIndex = IndexOfItem(oldItem);
            if (viewIndex < 0)
            {
                NotifyClearItems();
                return;
            }
            if (_sortDescriptions.Count > 0)
            {
                _view.RemoveAt(viewIndex);
                int newIndex = SortedPosition(newItem);
                _view.Insert(newIndex, newItem);
                if (newIndex != viewIndex)
                {
                    if (_updateNotifier != null)
                    {
                        _updateNotifier.NotifyRemoveItem(viewIndex, oldItem);
                        _updateNotifier.NotifyInsertItem(newIndex, newItem);
                    }
                    return;
                }
            }
            else
            {
                _view[viewIndex] = newItem;
            }
            if (_updateNotifier != null)
                _updateNotifier.NotifySetItem(viewIndex, oldItem, newItem);
        }

        /// <summary>The list changed as a whole: every row is read again.</summary>
        public void NotifyClearItems()
        {
            bool hadSchema = _schema != null;
            RebuildView();
            if (!hadSchema)
                UpdateSchema();
            if (_updateNotifier != null)
                _updateNotifier.NotifyClearItems();
        }

        /// <summary>An item was inserted at <paramref name="index"/> of the list.</summary>
        public void NotifyInsertItem(int index, object newItem)
        {
            if (_schema == null)
            {
                NotifyClearItems();
                return;
            }
            if (_list != null && !(_itemsSource is IList))
                _list.Insert(Math.Min(index, _list.Count), newItem);
            int viewIndex = _sortDescriptions.Count > 0 ? SortedPosition(newItem) : Math.Min(Math.Max(index, 0), _view.Count);
            _view.Insert(viewIndex, newItem);
            if (_updateNotifier != null)
                _updateNotifier.NotifyInsertItem(viewIndex, newItem);
        }

        /// <summary>An item was removed from <paramref name="index"/> of the list.</summary>
        public void NotifyRemoveItem(int index, object oldItem)
        {
            if (_list != null && !(_itemsSource is IList) && index >= 0 && index < _list.Count)
                _list.RemoveAt(index);
            int viewIndex = _sortDescriptions.Count > 0 || index < 0 || index >= _view.Count || !Equals(_view[index], oldItem)
                ? IndexOfItem(oldItem) : index;
            if (viewIndex < 0)
            {
                NotifyClearItems();
                return;
            }
            _view.RemoveAt(viewIndex);
            if (_updateNotifier != null)
                _updateNotifier.NotifyRemoveItem(viewIndex, oldItem);
        }

        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:
                    if (e.NewItems != null && e.NewItems.Count == 1 && e.NewStartingIndex >= 0)
                    {
                        NotifyInsertItem(e.NewStartingIndex, e.NewItems[0]);
                        return;
                    }
                    break;
                case NotifyCollectionChangedAction.Remove:
                    if (e.OldItems != null && e.OldItems.Count == 1)
                    {
                        NotifyRemoveItem(e.OldStartingIndex, e.OldItems[0]);
                        return;
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    if (e.OldItems != null && e.NewItems != null && e.OldItems.Count == 1 && e.NewItems.Count == 1)
                    {
                        NotifySetItem(e.NewStartingIndex, e.OldItems[0], e.NewItems[0]);
                        return;
                    }
                    break;
            }
            NotifyClearItems();
        }

        /// <summary>Changes are applied as they are notified, so nothing waits here.</summary>
        public void FlushAutoRefresh()
        {
        }

        #endregion

        #region Grouping, filtering, summaries, pinning: not served

        public SortDescriptionCollection GroupDescriptions { get { return _groupDescriptions; } }

        public FilterExpressionCollection FilterExpressions { get { return _filterExpressions; } }

        public SummaryDescriptionCollection SummaryDescriptions { get { return _summaryDescriptions; } }

        public bool IncludeSummaryRowsInSection { get; set; }
        public bool IsSectionSummaryRowsAtBottom { get; set; }
        public bool IsSectionCollapsable { get; set; }
        public bool IsSectionExpandedDefault { get; set; }
        public bool IsSectionContentVisible { get; set; }
        public bool IsSectionHeaderNormalRow { get; set; }
        public DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get; set; }
        public DataSourceSummaryScope SummaryScope { get; set; }

        public DataSourceRowType GetRowType(int rowIndex) { return DataSourceRowType.Data; }

        public int GetRowLevel(int rowIndex) { return 0; }

        public bool IsPlaceholderItem(int rowIndex) { return false; }

        public bool GetIsRowExpandedAtIndex(int rowIndex) { return true; }

        /// <summary>Rows without groups have nothing to collapse.</summary>
        public void SetIsRowExpandedAtIndex(int rowIndex, bool expanded) { }

        public int[] GetStickyRows() { return new int[0]; }

        public int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex) { return new int[0]; }

        public int GetStickyRowPriority(int rowIndex) { return -1; }

        public bool IsExclusivelySticky(int rowIndex) { return false; }

        public bool IsRowSpanning(DataSourceRowType rowType) { return false; }

        /// <summary>Pinned keys are remembered; pinned rows are not served as extra rows.</summary>
        public void PinRow(object[] key)
        {
            if (key != null && IndexOfPinned(key) < 0)
                _pinnedKeys.Add(key);
        }

        public void UnpinRow(object[] key)
        {
            int i = IndexOfPinned(key);
            if (i >= 0)
                _pinnedKeys.RemoveAt(i);
        }

        public void ClearPinnedRows() { _pinnedKeys.Clear(); }

        public bool IsRowPinned(int rowIndex) { return false; }

        private int IndexOfPinned(object[] key)
        {
            if (key == null)
                return -1;
            for (int i = 0; i < _pinnedKeys.Count; i++)
            {
                object[] k = _pinnedKeys[i];
                if (k.Length != key.Length)
                    continue;
                bool same = true;
                for (int j = 0; j < k.Length && same; j++)
                    same = Equals(k[j], key[j]);
                if (same)
                    return i;
            }
            return -1;
        }

        public int GetRootSummaryRowCount() { return 0; }

        public ISummaryResult[] GetRootSummaryResults() { return new ISummaryResult[0]; }

        public ISummaryResult[][] GetSectionSummaryResults(int sectionIndex) { return new ISummaryResult[0][]; }

        #endregion
    }
}
