// Stands for the grid vendor's local data source: serves any in-memory list to the grid (schema by reflection, indexed access, keys, sorting, filtering, grouping, summaries, pinned rows, change notifications).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using Infragistics.Controls.DataSource.Implementation;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// A data source over an in-memory list. Rows are the items every filter expression holds
    /// for, in list order or ordered (stable) by the group descriptions, then the sort
    /// descriptions. Rows that are not items are <see cref="DataSourceSpecialRow"/>s: copies of
    /// the pinned items at the top, a header starting each group (the groups of a collapsed
    /// header hidden), section summary rows inside the groups and root summary rows at the end,
    /// as the summary scope and settings say. The schema is read from the public properties of
    /// the item type.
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
        // the rows' own data beside the view: levels of special rows, group key paths of headers,
        // pinned items, sticky row positions, summary results
        private readonly Dictionary<DataSourceSpecialRow, int> _specialLevels = new Dictionary<DataSourceSpecialRow, int>();
        private readonly Dictionary<DataSourceSpecialRow, object[]> _groupPaths = new Dictionary<DataSourceSpecialRow, object[]>();
        private readonly Dictionary<object[], bool> _expanded = new Dictionary<object[], bool>(KeyComparer.Instance);
        private readonly HashSet<object> _pinnedItems = new HashSet<object>();
        private readonly List<int> _stickyRows = new List<int>();
        private readonly List<ISummaryResult[][]> _sectionResults = new List<ISummaryResult[][]>();
        private ISummaryResult[] _rootResults = new ISummaryResult[0];
        private int _rootSummaryRowCount;
        private int _groupLevelCount;
        private bool _includeSummaryRowsInSection, _isSectionSummaryRowsAtBottom, _isSectionExpandedDefault = true;
        private DataSourceSectionHeaderDisplayMode _sectionHeaderDisplayMode;
        private DataSourceSummaryScope _summaryScope;

        /// <summary>The value path of a group header's main value: its group property names and values.</summary>
        private const string GroupValuesPath = "GroupValues";

        public LocalDataSource()
        {
            _sortDescriptions.CollectionChanged += Descriptions_CollectionChanged;
            _groupDescriptions.CollectionChanged += Descriptions_CollectionChanged;
            _filterExpressions.CollectionChanged += Descriptions_CollectionChanged;
            _summaryDescriptions.CollectionChanged += Descriptions_CollectionChanged;
            FirstVisibleIndexRequested = -1;
            LastVisibleIndexRequested = -1;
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
            DataSourceSpecialRow special = item as DataSourceSpecialRow;
            if (special != null)
                return GetSpecialRowProperty(special, propertyName);
            IDictionary dict = item as IDictionary;
            if (dict != null)
                return dict.Contains(propertyName) ? dict[propertyName] : null;
            return GetGetter(item.GetType(), propertyName)(item);
        }

        public object GetItemPropertyAtIndex(int index, string propertyName)
        {
            return GetItemProperty(GetItemAtIndex(index), propertyName);
        }

        /// <summary>
        /// A pinned copy shows its item's values; a group header's main value is its group values
        /// by property name, and a property's value is its first summary result, else its group
        /// value.
        /// </summary>
        private object GetSpecialRowProperty(DataSourceSpecialRow row, string propertyName)
        {
            if (row.RowType == DataSourceRowType.ShiftedRow)
                return GetItemProperty(row.TargetRow, propertyName);
            string[] keys = row.GetSectionKeys();
            if (propertyName == GroupValuesPath)
            {
                Dictionary<string, object> values = new Dictionary<string, object>();
                foreach (string key in keys)
                    values[key] = GetItemProperty(row.TargetRow, key);
                return values;
            }
            ISummaryResult[] results = row.GetSummaryResults(propertyName);
            if (results.Length > 0)
                return results[0].Value;
            return Array.IndexOf(keys, propertyName) >= 0 ? GetItemProperty(row.TargetRow, propertyName) : null;
        }

        /// <summary>A group header shows its group values as one spanning value; a data row has no single main value.</summary>
        public string GetMainValuePath(DataSourceRowType rowType)
        {
            return rowType == DataSourceRowType.SectionHeader ? GroupValuesPath : null;
        }

        public int IndexOfItem(object item)
        {
            for (int i = 0; i < _view.Count; i++)
                if (Equals(_view[i], item))
                    return i;
            return -1;
        }

        /// <summary>
        /// The position of the data row whose primary-key values equal <paramref name="key"/>;
        /// without a primary key, a one-value key is taken as the item itself.
        /// </summary>
        public int IndexOfKey(object[] key)
        {
            if (key == null)
                return -1;
            for (int i = 0; i < _view.Count; i++)
                if (!(_view[i] is DataSourceSpecialRow) && MatchesKey(_view[i], key))
                    return i;
            return -1;
        }

        private bool MatchesKey(object item, object[] key)
        {
            string[] pk = ActualPrimaryKey;
            if (pk == null || pk.Length == 0)
                return key.Length == 1 && Equals(item, key[0]);
            if (key.Length != pk.Length)
                return false;
            for (int k = 0; k < pk.Length; k++)
                if (!Equals(GetItemProperty(item, pk[k]), key[k]))
                    return false;
            return true;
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

        /// <summary>Sort, group, filter or summary descriptions changed: every row is built again.</summary>
        private void Descriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            RebuildView();
            if (_updateNotifier != null)
                _updateNotifier.NotifyClearItems();
        }

        /// <summary>Items compare by their group keys, then by the sort descriptions.</summary>
        private int CompareItems(object a, object b)
        {
            int c = CompareBy(_groupDescriptions, a, b);
            return c != 0 ? c : CompareBy(_sortDescriptions, a, b);
        }

        private int CompareBy(SortDescriptionCollection descriptions, object a, object b)
        {
            foreach (SortDescription sd in descriptions)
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

        /// <summary>
        /// Reads the list again, keeps the items the filters hold for, orders them by the group and
        /// sort descriptions (stable: equal rows keep list order) and lays out the rows.
        /// </summary>
        private void RebuildView()
        {
            List<object> items = new List<object>();
            if (_list != null)
                foreach (object o in _list)
                    if (Passes(o))
                        items.Add(o);
            if (_sortDescriptions.Count > 0 || _groupDescriptions.Count > 0)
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
            _specialLevels.Clear();
            _groupPaths.Clear();
            _pinnedItems.Clear();
            _sectionResults.Clear();
            List<object> rows = new List<object>();
            foreach (object[] key in _pinnedKeys)
            {
                object item = items.Find(o => MatchesKey(o, key));
                if (item != null && _pinnedItems.Add(item))
                    AddSpecialRow(rows, new DataSourceSpecialRow(DataSourceRowType.ShiftedRow, item, null, null), 0);
            }
            _rootResults = Summarize(items);
            List<string[]> levels = new List<string[]>();
            List<string> names = new List<string>();
            foreach (SortDescription gd in _groupDescriptions)
            {
                names.Add(gd.PropertyName);
                if (_sectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Split)
                    levels.Add(new[] { gd.PropertyName });
            }
            if (_sectionHeaderDisplayMode == DataSourceSectionHeaderDisplayMode.Combined && names.Count > 0)
                levels.Add(names.ToArray());
            _groupLevelCount = levels.Count;
            AddGroupRows(rows, items, levels, 0, new List<object>(), new List<ISummaryResult[]>(), true);
            int count = rows.Count;
            if (_summaryScope == DataSourceSummaryScope.Root || _summaryScope == DataSourceSummaryScope.Both)
                AddSummaryRows(rows, DataSourceRowType.RootSummary, _rootResults, 0);
            _rootSummaryRowCount = rows.Count - count;
            _view = rows;
            _stickyRows.Clear();
            for (int i = 0; i < rows.Count; i++)
            {
                DataSourceSpecialRow special = rows[i] as DataSourceSpecialRow;
                if (special != null && special.RowType != DataSourceRowType.SectionSummary)
                    _stickyRows.Add(i);
            }
        }

        /// <summary>
        /// Adds the rows of the items at a group level: for each run of equal group values a header
        /// and, while it is expanded, its section summaries and the next level's rows; past the
        /// last level, the items. Every leaf section's summary results, level by level, are kept.
        /// </summary>
        private void AddGroupRows(List<object> rows, List<object> items, List<string[]> levels, int level, List<object> path, List<ISummaryResult[]> chain, bool visible)
        {
            if (level == levels.Count)
            {
                _sectionResults.Add(chain.Count > 0 ? chain.ToArray() : new[] { _rootResults });
                if (visible)
                    rows.AddRange(items);
                return;
            }
            bool groupScope = _summaryScope == DataSourceSummaryScope.Groups || _summaryScope == DataSourceSummaryScope.Both;
            string[] names = levels[level];
            for (int start = 0, end; start < items.Count; start = end)
            {
                object[] values = KeyValues(items[start], names);
                for (end = start + 1; end < items.Count && KeyComparer.Instance.Equals(values, KeyValues(items[end], names)); end++) { }
                List<object> group = items.GetRange(start, end - start);
                ISummaryResult[] results = Summarize(group);
                path.AddRange(values);
                chain.Add(results);
                object[] groupPath = path.ToArray();
                bool expanded = visible && IsExpanded(groupPath);
                if (visible)
                {
                    DataSourceSpecialRow header = new DataSourceSpecialRow(DataSourceRowType.SectionHeader, group[0], names, groupScope ? results : null);
                    _groupPaths[header] = groupPath;
                    AddSpecialRow(rows, header, level);
                }
                bool inSection = expanded && groupScope && _includeSummaryRowsInSection;
                if (inSection && !_isSectionSummaryRowsAtBottom)
                    AddSummaryRows(rows, DataSourceRowType.SectionSummary, results, level + 1);
                AddGroupRows(rows, group, levels, level + 1, path, chain, expanded);
                if (inSection && _isSectionSummaryRowsAtBottom)
                    AddSummaryRows(rows, DataSourceRowType.SectionSummary, results, level + 1);
                path.RemoveRange(path.Count - values.Length, values.Length);
                chain.RemoveAt(chain.Count - 1);
            }
        }

        private object[] KeyValues(object item, string[] names)
        {
            object[] values = new object[names.Length];
            for (int i = 0; i < names.Length; i++)
                values[i] = GetItemProperty(item, names[i]);
            return values;
        }

        private void AddSpecialRow(List<object> rows, DataSourceSpecialRow row, int level)
        {
            rows.Add(row);
            _specialLevels[row] = level;
        }

        /// <summary>Summary rows of results: row k holds the k-th result of each property, as a column shows one.</summary>
        private void AddSummaryRows(List<object> rows, DataSourceRowType rowType, ISummaryResult[] results, int level)
        {
            Dictionary<string, int> perProperty = new Dictionary<string, int>();
            List<List<ISummaryResult>> summaryRows = new List<List<ISummaryResult>>();
            foreach (ISummaryResult result in results)
            {
                int k;
                perProperty.TryGetValue(result.PropertyName ?? string.Empty, out k);
                perProperty[result.PropertyName ?? string.Empty] = k + 1;
                if (k == summaryRows.Count)
                    summaryRows.Add(new List<ISummaryResult>());
                summaryRows[k].Add(result);
            }
            foreach (List<ISummaryResult> row in summaryRows)
                AddSpecialRow(rows, new DataSourceSpecialRow(rowType, null, null, row.ToArray()), level);
        }

        private bool IsExpanded(object[] groupPath)
        {
            bool expanded;
            return _expanded.TryGetValue(groupPath, out expanded) ? expanded : _isSectionExpandedDefault;
        }

        #endregion

        #region Filtering and summaries

        /// <summary>Whether every filter expression holds for the item.</summary>
        private bool Passes(object item)
        {
            foreach (IFilterExpression expression in _filterExpressions)
                if (!true.Equals(Evaluate((FilterExpression)expression, item)))
                    return false;
            return true;
        }

        /// <summary>The value of an expression for an item: a property's value, a literal, or the result of its operation.</summary>
        private object Evaluate(FilterExpression e, object item)
        {
            if (e.IsProperty)
                return GetItemProperty(item, e.PropertyName);
            if (e.IsLiteral)
                return e.LiteralValue;
            object a = Evaluate((FilterExpression)e.Operands[0], item);
            object b = e.Operands.Count > 1 ? Evaluate((FilterExpression)e.Operands[1], item) : null;
            bool both = a != null && b != null;
            switch (e.Operator)
            {
                case FilterExpressionOperatorType.And: return true.Equals(a) && true.Equals(b);
                case FilterExpressionOperatorType.Or: return true.Equals(a) || true.Equals(b);
                case FilterExpressionOperatorType.Not: return !true.Equals(a);
                case FilterExpressionOperatorType.ToLower: return a == null ? null : a.ToString().ToLower(CultureInfo.CurrentCulture);
                case FilterExpressionOperatorType.Equal: return both ? CompareValues(a, b) == 0 : a == null && b == null;
                case FilterExpressionOperatorType.NotEqual: return both ? CompareValues(a, b) != 0 : a != null || b != null;
                case FilterExpressionOperatorType.GreaterThan: return both && CompareValues(a, b) > 0;
                case FilterExpressionOperatorType.GreaterThanOrEqual: return both && CompareValues(a, b) >= 0;
                case FilterExpressionOperatorType.LessThan: return both && CompareValues(a, b) < 0;
                case FilterExpressionOperatorType.LessThanOrEqual: return both && CompareValues(a, b) <= 0;
                case FilterExpressionOperatorType.StartsWith: return both && a.ToString().StartsWith(b.ToString(), StringComparison.Ordinal);
                case FilterExpressionOperatorType.EndsWith: return both && a.ToString().EndsWith(b.ToString(), StringComparison.Ordinal);
                case FilterExpressionOperatorType.Contains: return both && a.ToString().Contains(b.ToString());
                default: return null;
            }
        }

        /// <summary>One result per summary description over the items, where the description gives a value.</summary>
        private ISummaryResult[] Summarize(List<object> items)
        {
            List<ISummaryResult> results = new List<ISummaryResult>();
            for (int i = 0; i < _summaryDescriptions.Count; i++)
            {
                SummaryDescription sd = _summaryDescriptions[i];
                object value = Summarize(sd, items);
                if (value != null)
                    results.Add(new SummaryResult(sd.PropertyName, sd.Operand, value, i));
            }
            return results.ToArray();
        }

        /// <summary>
        /// Count counts the items; Min and Max compare the property's values; Sum and Average add
        /// numbers and keep the property's type. No value without values, or for a custom operand,
        /// whose calculator this source does not run.
        /// </summary>
        private object Summarize(SummaryDescription sd, List<object> items)
        {
            if (sd.Operand == SummaryOperand.Count)
                return items.Count;
            List<object> values = new List<object>();
            foreach (object item in items)
            {
                object value = GetItemProperty(item, sd.PropertyName);
                if (value != null)
                    values.Add(value);
            }
            if (values.Count == 0)
                return null;
            switch (sd.Operand)
            {
                case SummaryOperand.Min:
                case SummaryOperand.Max:
                    object best = values[0];
                    foreach (object value in values)
                    {
                        int c = CompareValues(value, best);
                        if (sd.Operand == SummaryOperand.Min ? c < 0 : c > 0)
                            best = value;
                    }
                    return best;
                case SummaryOperand.Sum:
                case SummaryOperand.Average:
                    if (!IsNumber(values[0]))
                        return null;
                    double sum = 0;
                    foreach (object value in values)
                        sum += Convert.ToDouble(value, CultureInfo.InvariantCulture);
                    double result = sd.Operand == SummaryOperand.Sum ? sum : sum / values.Count;
                    return Convert.ChangeType(result, values[0].GetType(), CultureInfo.InvariantCulture);
                default:
                    return null;
            }
        }

        private sealed class SummaryResult : ISummaryResult
        {
            public SummaryResult(string propertyName, SummaryOperand operand, object value, int summaryIndex)
            {
                PropertyName = propertyName;
                Operand = operand;
                Value = value;
                SummaryIndex = summaryIndex;
            }

            public string PropertyName { get; private set; }
            public SummaryOperand Operand { get; private set; }
            public object Value { get; private set; }
            public int SummaryIndex { get; private set; }
        }

        /// <summary>Key values compared value by value.</summary>
        private sealed class KeyComparer : IEqualityComparer<object[]>
        {
            public static readonly KeyComparer Instance = new KeyComparer();

            public bool Equals(object[] x, object[] y)
            {
                if (x.Length != y.Length)
                    return false;
                for (int i = 0; i < x.Length; i++)
                    if (!object.Equals(x[i], y[i]))
                        return false;
                return true;
            }

            public int GetHashCode(object[] key)
            {
                int hash = key.Length;
                foreach (object o in key)
                    hash = hash * 31 + (o == null ? 0 : o.GetHashCode());
                return hash;
            }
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

        /// <summary>
        /// Whether the rows are the items alone, so a change moves one row; otherwise (filters,
        /// groups, summaries or pins) every row is built again.
        /// </summary>
        private bool IsPlain
        {
            get { return _groupDescriptions.Count == 0 && _filterExpressions.Count == 0 && _summaryDescriptions.Count == 0 && _pinnedKeys.Count == 0; }
        }

        /// <summary>The item at <paramref name="index"/> of the list was replaced.</summary>
        public void NotifySetItem(int index, object oldItem, object newItem)
        {
            int viewIndex = IndexOfItem(oldItem);
            if (viewIndex < 0 || !IsPlain)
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
            if (!IsPlain)
            {
                NotifyClearItems();
                return;
            }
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
            if (!IsPlain)
            {
                NotifyClearItems();
                return;
            }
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

        #region Grouping, summaries, pinned and sticky rows

        public SortDescriptionCollection GroupDescriptions { get { return _groupDescriptions; } }

        public FilterExpressionCollection FilterExpressions { get { return _filterExpressions; } }

        public SummaryDescriptionCollection SummaryDescriptions { get { return _summaryDescriptions; } }

        public bool IncludeSummaryRowsInSection { get { return _includeSummaryRowsInSection; } set { SetLayout(ref _includeSummaryRowsInSection, value); } }
        public bool IsSectionSummaryRowsAtBottom { get { return _isSectionSummaryRowsAtBottom; } set { SetLayout(ref _isSectionSummaryRowsAtBottom, value); } }
        public bool IsSectionCollapsable { get; set; }
        public bool IsSectionExpandedDefault { get { return _isSectionExpandedDefault; } set { SetLayout(ref _isSectionExpandedDefault, value); } }
        public bool IsSectionContentVisible { get; set; }
        public bool IsSectionHeaderNormalRow { get; set; }
        public DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get { return _sectionHeaderDisplayMode; } set { SetLayout(ref _sectionHeaderDisplayMode, value); } }
        public DataSourceSummaryScope SummaryScope { get { return _summaryScope; } set { SetLayout(ref _summaryScope, value); } }

        /// <summary>A setting that lays out the rows changed: they are built again.</summary>
        private void SetLayout<T>(ref T field, T value)
        {
            if (Equals(field, value))
                return;
            field = value;
            NotifyClearItems();
        }

        public DataSourceRowType GetRowType(int rowIndex)
        {
            DataSourceSpecialRow special = GetItemAtIndex(rowIndex) as DataSourceSpecialRow;
            return special == null ? DataSourceRowType.Data : special.RowType;
        }

        /// <summary>A header's group level; its section summaries one deeper; data rows below the last level; pinned copies and root summaries 0.</summary>
        public int GetRowLevel(int rowIndex)
        {
            DataSourceSpecialRow special = GetItemAtIndex(rowIndex) as DataSourceSpecialRow;
            int level;
            return special != null && _specialLevels.TryGetValue(special, out level) ? level : _groupLevelCount;
        }

        public bool IsPlaceholderItem(int rowIndex) { return false; }

        /// <summary>Whether a group header's group shows its rows; other rows are always expanded.</summary>
        public bool GetIsRowExpandedAtIndex(int rowIndex)
        {
            DataSourceSpecialRow special = GetItemAtIndex(rowIndex) as DataSourceSpecialRow;
            object[] path;
            return special == null || !_groupPaths.TryGetValue(special, out path) || IsExpanded(path);
        }

        /// <summary>Shows or hides the rows of a group header's group; other rows have nothing to collapse.</summary>
        public void SetIsRowExpandedAtIndex(int rowIndex, bool expanded)
        {
            DataSourceSpecialRow special = GetItemAtIndex(rowIndex) as DataSourceSpecialRow;
            object[] path;
            if (special == null || !_groupPaths.TryGetValue(special, out path))
                return;
            _expanded[path] = expanded;
            NotifyClearItems();
        }

        /// <summary>The sticky rows that matter for the rows the grid last asked for.</summary>
        public int[] GetStickyRows()
        {
            return GetStickyRowsInRange(FirstVisibleIndexRequested, LastVisibleIndexRequested);
        }

        /// <summary>
        /// Pinned copies and root summary rows always; group headers in the range, and the headers
        /// of the groups the first row of the range is in (one per level), which stick above it.
        /// </summary>
        public int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex)
        {
            List<int> rows = new List<int>();
            int minLevel = int.MaxValue;
            for (int i = _stickyRows.Count - 1; i >= 0; i--)
            {
                int row = _stickyRows[i];
                DataSourceSpecialRow special = (DataSourceSpecialRow)_view[row];
                bool current = false;
                if (special.RowType == DataSourceRowType.SectionHeader && row <= firstRowIndex)
                {
                    current = _specialLevels[special] < minLevel;
                    minLevel = Math.Min(minLevel, _specialLevels[special]);
                }
                if (current || special.RowType != DataSourceRowType.SectionHeader || (row >= firstRowIndex && row <= lastRowIndex))
                    rows.Add(row);
            }
            rows.Reverse();
            return rows.ToArray();
        }

        /// <summary>Pinned copies rank above group headers, outer headers above inner ones, root summaries last.</summary>
        public int GetStickyRowPriority(int rowIndex)
        {
            switch (GetRowType(rowIndex))
            {
                case DataSourceRowType.ShiftedRow: return _groupLevelCount + 1;
                case DataSourceRowType.SectionHeader: return _groupLevelCount - GetRowLevel(rowIndex);
                case DataSourceRowType.RootSummary: return 0;
                default: return -1;
            }
        }

        /// <summary>A group header pushes the header of its level before it away.</summary>
        public bool IsExclusivelySticky(int rowIndex) { return GetRowType(rowIndex) == DataSourceRowType.SectionHeader; }

        public bool IsRowSpanning(DataSourceRowType rowType) { return rowType == DataSourceRowType.SectionHeader; }

        /// <summary>A pinned item gets a copy at the top; its own row stays in place.</summary>
        public void PinRow(object[] key)
        {
            if (key != null && IndexOfPinned(key) < 0)
            {
                _pinnedKeys.Add(key);
                NotifyClearItems();
            }
        }

        public void UnpinRow(object[] key)
        {
            int i = IndexOfPinned(key);
            if (i >= 0)
            {
                _pinnedKeys.RemoveAt(i);
                NotifyClearItems();
            }
        }

        public void ClearPinnedRows()
        {
            _pinnedKeys.Clear();
            NotifyClearItems();
        }

        /// <summary>Pinned copies and the rows of pinned items.</summary>
        public bool IsRowPinned(int rowIndex)
        {
            object item = GetItemAtIndex(rowIndex);
            DataSourceSpecialRow special = item as DataSourceSpecialRow;
            return special != null ? special.RowType == DataSourceRowType.ShiftedRow : item != null && _pinnedItems.Contains(item);
        }

        private int IndexOfPinned(object[] key)
        {
            return key == null ? -1 : _pinnedKeys.FindIndex(k => KeyComparer.Instance.Equals(k, key));
        }

        public int GetRootSummaryRowCount() { return _rootSummaryRowCount; }

        /// <summary>The summaries over all rows, one per summary description.</summary>
        public ISummaryResult[] GetRootSummaryResults() { return _rootResults; }

        /// <summary>
        /// The summaries of a section (a group of the last level, in row order, collapsed or not),
        /// one array per level from the outer group in; without groups the one section is all rows.
        /// </summary>
        public ISummaryResult[][] GetSectionSummaryResults(int sectionIndex)
        {
            return sectionIndex >= 0 && sectionIndex < _sectionResults.Count ? _sectionResults[sectionIndex] : new ISummaryResult[0][];
        }

        #endregion
    }
}
