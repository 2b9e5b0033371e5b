/*
 * Implements IDataAdapter over an in-memory MockView of MockRowItem rows, each wrapping a
 * MockDataItem or standing as a group header row. GroupDescriptions drive grouping: a change
 * removes headers, sorts the view with MockComparer and inserts a header before each run of equal
 * items, while a Reset rebuilds plain data rows from MockData. PinRow, UnpinRow and
 * ClearPinnedRows edit _pinnedRows, whose change handler sets pinnedPriorty and moves rows up
 * behind earlier pinned rows or back to their group position. Key, row and CellPath lookups
 * resolve through reflection on data items, and the section layout in _groups is computed once in
 * the constructor.
 */
using Infragistics.Core.Controls.DataSource;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Reflection;

namespace Infragistics.Controls.Grid.Implementation
{
    class MockAdapter : IDataAdapter
    {
        /// <summary>
        /// Set by the caller; GetStickyRows uses these two indices as the range it scans.
        /// </summary>
        public int FirstVisibleIndexRequested
        {
            get; set;
        }

        public int LastVisibleIndexRequested
        {
            get; set;
        }

        public SortDescriptionCollection SortDescriptions
        {
            get; set;
        }
        public SortDescriptionCollection GroupDescriptions
        {
            get; set;
        }

        /// <summary>
        /// Ordered rows including injected headers; its MockData list is the item source used by
        /// key lookups and by the Reset rebuild.
        /// </summary>
        MockView _mockView = new MockView();
        Random _random = new Random();
        ISectionInformation[] _groups;
        /// <summary>
        /// Keys of pinned rows; PinRow's Contains check keeps duplicates out, so each key raises at
        /// most one Add.
        /// </summary>
        private ObservableCollection<PrimaryKeyValue> _pinnedRows;
        /// <summary>
        /// Holds the same GroupDescriptions instance, so it always compares by the current grouping
        /// axes.
        /// </summary>
        MockComparer Comparer;

        public MockAdapter()
        {
            SortDescriptions = new SortDescriptionCollection();
            GroupDescriptions = new SortDescriptionCollection();
            Comparer = new MockComparer(GroupDescriptions);

            SortDescriptions.CollectionChanged += SortDescriptions_CollectionChanged;
            GroupDescriptions.CollectionChanged += GroupDescriptions_CollectionChanged;

            _pinnedRows = new ObservableCollection<PrimaryKeyValue>();
            _pinnedRows.CollectionChanged += _pinnedRows_CollectionChanged;
            // GetSectionCount returns 1, so one section is built with start 0 * count = 0 and an
            // end that adds GetRowCountForSection(0), which counts only rows at or after a
            // GroupHeader.
            _groups = new DefaultSectionInformation[GetSectionCount()];
            for (int i = 0; i < _groups.Length; i++)
            {
                int start = i* GetRowCountForSection(i);
                int end = start + GetRowCountForSection(i);
                // These bounds are never rebuilt after construction, so GetDataRow and
                // GetRowPathForRow keep using these offsets through later grouping and pinning.
                _groups[i] = new DefaultSectionInformation(start, end, null, null, null);
            }
        }
        /// <summary>
        /// Copies each grouping property of the representative into the header's Values, keyed by
        /// property name, which ResolveValue exposes under "SectionInformation"; canPush true and
        /// priority 2 make the header count as sticky.
        /// </summary>
        void InjectHeader(int location, object representative)
        {
            MockRowItem header = new MockRowItem();
            header.canPush = true;
            header.pinnedPriorty = 2;
            header.rowType = DataSourceRowType.GroupHeader;
            header.dataItem = null;
            for(int i = 0; i < GroupDescriptions.Count; i++)
            {
                string axis = GroupDescriptions[i].PropertyName;
                header.Values[axis] = representative.GetType().GetProperty(axis).GetValue(representative);
            }
            _mockView.Insert(location, header);
        }
        void InjectFooter(int location, object representative)
        {
            MockRowItem footer = new MockRowItem(); footer.canPush = true;
            footer.pinnedPriorty = 2;
            footer.rowType = DataSourceRowType.ExtraSummary;
            footer.dataItem = null;

            _mockView.Insert(location, footer);
        }

        void GroupDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // A Reset rebuilds one plain data row per MockData item, dropping headers, pins and
            // ordering.
            if(e.Action == NotifyCollectionChangedAction.Reset)
            {
                _mockView.Clear();
                foreach (MockDataItem d in _mockView.MockData)
                {
                    var newRow = new MockRowItem
                    {
                        rowType = DataSourceRowType.Data,
                        dataItem = d
                    };
                    _mockView.Add(newRow);
                }
                return;
            }
            
            // Walks backwards so removing a header does not shift rows still to be checked.
            for (int i = _mockView.Count - 1; i >= 0; i--)
            {
                if (_mockView[i].rowType == DataSourceRowType.GroupHeader)
                {
                    _mockView.Remove(_mockView[i]);
                }
            }
            _mockView.Sort(Comparer);
            object groupRepresentative = null;
            bool first = true;
            for (int i =0; i < _mockView.Count; i++)
            {
                MockDataItem item = _mockView[i].dataItem;
                // Rows without a data item are skipped, so they never start a group.
                if (item == null)
                {
                    continue;
                }

                // Inserting the header at i pushes the item to i + 1, and this i++ plus the loop's
                // own step resume after it; example: A1,A2,B1 becomes H,A1,A2,B1, then at i = 3 B1
                // differs and gives H,A1,A2,H,B1.
                if (first)
                {
                    groupRepresentative = item;
                    InjectHeader(i, groupRepresentative);
                    i++;
                    first = false;
                    continue;
                }

                // A zero result means the items share every grouping value, so only a nonzero
                // result starts a new group.
                if(Comparer.Compare(groupRepresentative, item) != 0)
                {
                    groupRepresentative = item;
                    InjectHeader(i, groupRepresentative);
                    i++;
                    continue;
                }
            }
        }

        /// <summary>
        /// Where an unpinned row goes back to, as an index into the view once the row is taken out:
        /// before the first unpinned row of its group that comes later in MockData, else after the
        /// last row of its group.
        /// </summary>
        int UnpinnedViewIndex(MockRowItem row)
        {
            int dataIndex = _mockView.MockData.IndexOf(row.dataItem);
            // The moved row is excluded here because its own MockData index is not greater than
            // dataIndex; with no GroupDescriptions every data row compares equal, so the whole
            // view acts as one group.
            int viewIndex = _mockView.FindIndex(r => r.dataItem != null && r.pinnedPriorty == -1 && Comparer.Compare(r, row) == 0 && _mockView.MockData.IndexOf(r.dataItem) > dataIndex);
            if (viewIndex == -1)
            {
                // With no later sibling the target is after the group's last row; if nothing
                // matches, FindLastIndex gives -1 and the target becomes 0.
                viewIndex = _mockView.FindLastIndex(r => r.dataItem != null && Comparer.Compare(r, row) == 0) + 1;
            }
            // Indices were counted with the row still present, so a target after the row drops by
            // one for its removal; example: row at 1, target 5 gives 4.
            return _mockView.IndexOf(row) < viewIndex ? viewIndex - 1 : viewIndex;
        }

        void SortDescriptions_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        void _pinnedRows_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            switch (e.Action)
            {
                case NotifyCollectionChangedAction.Add:

                    foreach (var item in e.NewItems)
                    {
                        var key = item as PrimaryKeyValue;
                        // A key with no match gives a null item, which can match a header row's
                        // null dataItem; the null check below stops that header from being pinned.
                        var dataItem = (MockDataItem)GetItemForKey(key);
                        MockRowItem itemToPin = null;
                        foreach (var mockRow in _mockView)
                        {
                            if (mockRow.dataItem == dataItem)
                            {
                                itemToPin = mockRow;
                                break;
                            }
                        }

                        if (itemToPin != null && dataItem != null)
                        {
                            // Priority 1 marks a pinned data row, 2 a header and -1 an unpinned
                            // row.
                            itemToPin.pinnedPriorty = 1;

                            int itemIdx = _mockView.IndexOf(itemToPin);
                            //repositioning
                            if (itemIdx != 0)
                            {
                                if (itemIdx != 0)
                                {
                                    // Walks up to the nearest header or pinned row and places the
                                    // row just after it, so pins gather in pin order; example:
                                    // H,A,B,C pinning C stops at H and gives H,C,A,B. Without such
                                    // a row it moves to index 0.
                                    for (int i = itemIdx - 1; i >= 0; i--)
                                    {
                                        if (_mockView[i].pinnedPriorty != -1)
                                        {
                                            _mockView.Remove(itemToPin);
                                            _mockView.Insert(i + 1, itemToPin);
                                            break;
                                        }
                                        else if (i == 0)
                                        {

                                            _mockView.Remove(
                                                itemToPin);
                                            _mockView.Insert(0, itemToPin);
                                        }
                                    }
                                }
                                //repositioning ends
                            }


                        }

                    }

                    break;
                case NotifyCollectionChangedAction.Remove:
                    foreach (var item in e.OldItems)
                    {
                        var key = item as PrimaryKeyValue;
                        var dataItem = (MockDataItem)GetItemForKey(key);
                        MockDataItem dItem = (MockDataItem)GetItemForKey(key);
                        MockRowItem itemToUnPin = null;
                        foreach (var mockRow in _mockView)
                        {

                            if (mockRow.dataItem == dItem)
                            {
                                itemToUnPin = mockRow;
                                break;
                            }
                        }
                        if (itemToUnPin != null && dItem != null)
                        {
                            itemToUnPin.pinnedPriorty = -1;

                            //repositioning
                            int viewIndex = UnpinnedViewIndex(itemToUnPin);
                            // UnpinnedViewIndex already allowed for this removal, so the insert
                            // lands on the computed spot.
                            _mockView.Remove(itemToUnPin);
                            _mockView.Insert(viewIndex, itemToUnPin);
                            //repositioning ends
                        }
                    }

                    break;
                // Clearing the collection raises Reset with no OldItems, so pinned rows are found
                // by scanning priorities rather than by key.
                case NotifyCollectionChangedAction.Reset:

                    // Walks backwards so moving a row down below the pinned rows shifts only rows
                    // already checked.
                    for (int i = _mockView.Count - 1; i >= 0; i--)
                    {
                        var itemVal = _mockView[i];
                        // Header rows have a null dataItem and keep their priority.
                        if (itemVal.dataItem != null && itemVal.pinnedPriorty != -1)
                        {
                            itemVal.pinnedPriorty = -1;

                            //repositioning
                            int viewIndex = UnpinnedViewIndex(itemVal);
                            // An equal index means the row already sits where it belongs, so no
                            // move is made.
                            if (viewIndex != i)
                            {
                                _mockView.Remove(itemVal);
                                _mockView.Insert(viewIndex, itemVal);
                            }
                            //repositioning ends
                        }
                    }
                    break;
                case NotifyCollectionChangedAction.Replace:
                    break;
                case NotifyCollectionChangedAction.Move:
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// determins an index for a given key - uses user defined properties but MUCH FASTER!!
        /// </summary>
        /// <param name="primaryKey">the array of members to evaluate</param>
        /// <param name="key">the value to of the row for which the index should be returned</param>
        /// <param name="startIndex">the start index of the range to attempt to find the index</param>
        /// <param name="endIndex">the end index of the range to attempt to find the index</param>
        public int FastGetItemIndexForKey(string[] primaryKey, PrimaryKeyValue key, int startIndex, int endIndex)
        {
            // Searches the visible range first, then scans the whole view; header rows produce
            // null keys and never match, and -1 means no match.
            int visIndex = IndexOfVisibleItemByKey(primaryKey, key, startIndex, endIndex);

            if (visIndex >= 0)
            {
                return visIndex;
            }

            for (int i = 0; i < _mockView.Count; i++)
            {
                MockRowItem syncedRows = _mockView[i];
                if (syncedRows == null)
                {
                    continue;
                }
                PrimaryKeyValue rowKey = GetItemKey(primaryKey, syncedRows.dataItem);
                if (rowKey != null && rowKey.Equals(key))
                {
                    return i;
                }
            }

            return -1;
        }

        public int GetDataRow(CellPath path)
        {
            // Adds the section's fixed start offset to the in-section row; path.Section must index
            // _groups, which holds only section 0.
            return _groups[path.Section].StartIndex + path.Row;
        }
        /// <summary>
        /// Matches only the first key member, or the property named "Key" when key.Key is null. A
        /// missing match returns null.
        /// </summary>
        public object GetItemForKey(PrimaryKeyValue key)
        {
            //pull out only the first member of the array - the other Key members are *probably* for ADO views, but this is MOCK
            foreach (MockDataItem d in _mockView.MockData)
            {
                string pKey = "Key";
                if (key.Key != null)
                {
                    pKey = key.Key[0];
                }
                // Only Value[0] is used; when it is a MockDataItem itself, its pKey property is
                // read first, so passing an item or its key value finds the same entry.
                object pVal = key.Value[0];
                if (pVal is MockDataItem)
                {
                    pVal = pVal.GetType().GetProperty(pKey).GetValue(pVal);
                }
                foreach (PropertyInfo pAxis in d.GetType().GetProperties())
                {
                    // Matching uses Equals on boxed values, so an int key 5 matches an int
                    // property 5 but not a long 5L.
                    if (pAxis.Name == pKey && pAxis.GetValue(d, null).Equals(pVal))
                    {
                       
                        return d;
                    }
                }
            }

            return null;
        }

        public PrimaryKeyValue GetItemKey(string[] primaryKey, object item)
        {
            // dModel is null when item is not a MockDataItem, and such input has no key.
            var dModel = item as MockDataItem;
            if (dModel == null)
            {
                return null;
            }
            
            foreach (MockDataItem d in _mockView.MockData)
            {
                // Returns a key wrapping the stored MockData instance with an equal Key, so a copy
                // maps to the stored item; with no match the given item itself is wrapped.
                if (d.Key.Equals(dModel.Key))
                {
                    return new PrimaryKeyValue(d);
                }
            }
            return new PrimaryKeyValue(item);
        }

        public PrimaryKeyValue GetRowKey(string[] primaryKey, int rowIndex)
        {
            // Negative indices give null; an index at or past the row count throws from the view's
            // indexer.
            if (rowIndex < 0)
            {
                return null;
            }
            return GetItemKey(primaryKey, _mockView[rowIndex].dataItem);
        }

        public int GetRowCount()
        {
            return _mockView.Count;
        }

        /// <summary>
        /// Counts the section-th GroupHeader, the data rows after it and at most one summary row;
        /// example: H,A,B,S,H,C gives 4 for section 0 and 2 for section 1, and rows before the
        /// first header are never counted.
        /// </summary>
        public int GetRowCountForSection(int section)
        {
            int sectionIndex = 0;
            bool inSec = false;
            int rowCount = 0;
            
            foreach(var row in _mockView)
            {
                //if row is section header, increment sectionIndex, set whether in section, add if in section
                if(row.rowType == DataSourceRowType.GroupHeader)
                {
                    if (sectionIndex == section)
                    {
                        inSec = true;
                        rowCount++;
                        sectionIndex++;
                    }
                    else
                    {
                        inSec = false;
                        sectionIndex++;
                    }

                }
                //test for footer, add if it's in the desired section
                if (row.rowType == DataSourceRowType.ExtraSummary)
                {
                    if(inSec == true)
                    {
                        inSec = false;
                        rowCount++;
                    }
                }
                //add if it's not footer, header or summary
                if(row.rowType == DataSourceRowType.Data)
                {
                    if (inSec == true)
                    {                      
                        rowCount++;
                    }
                }
            }
            return rowCount;
        }

        public int GetSectionCount()
        {
            return 1;
        }

        public int GetPinnedRowCountForSection(int section)
        {
            // Fixed values: 2 for section 1, 0 otherwise; with one section built, section 0
            // reports 0.
            if(section == 1)
            {
                return 2;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Widens the range up to the nearest header (or row 0) and down to the next header,
        /// summary or last row, then returns each index whose priority is not -1; example:
        /// H,A,B*,H,C with range 1..1 spans 0..3 and returns 0,2,3.
        /// </summary>
        public int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex)
        {
            List<int> pinned = new List<int>();
            int start = firstRowIndex;
            int end = lastRowIndex;

            //walk up to see if it's in the middle of a set of data
            for(; start > 0; start--)
            {
                if(_mockView[start].rowType == DataSourceRowType.GroupHeader)
                {
                    break;
                }
            }
            //walk down to see if it's in the middle of a set of data
            for (; end < _mockView.Count - 1 && _mockView[end].rowType != DataSourceRowType.ExtraSummary && _mockView[end].rowType != DataSourceRowType.GroupHeader; end++)
            {
                ;
            }

            for (int i = start; i <= end; i++)
            {
                if(_mockView[i].pinnedPriorty != -1)
                {
                    pinned.Add(i);
                }
                
            }

            return pinned.ToArray();
        }

        public int[] GetStickyRows()
        {
            return GetStickyRowsInRange(FirstVisibleIndexRequested, LastVisibleIndexRequested);
        }

        public int GetStickRowPriority(int row)
        {
            // -1 unpinned, 1 pinned data row, 2 injected header.
            return _mockView[row].pinnedPriorty;
        }


        public bool IsExclusivelySticky(int row)
        {
            // Header injection is where canPush is set to true.
            return _mockView[row].canPush;
        }
        public RowPath GetRowPathForRow(int row)
        {
                int section = GetSectionForRow(row);
            // The row is made relative by subtracting its section's fixed start index.
            return new RowPath(section, row - _groups[section].StartIndex);
        }

        public int GetSectionForRow(int row)
        {
            // With fewer than two sections every row is in section 0; otherwise a row equal to the
            // next section's StartIndex is assigned to the earlier section.
            if (_groups == null || _groups.Length < 2)
            {
                return 0;
            }
            for (int i = 0; i < _groups.Length; i++)
            {
                if (i >= _groups.Length - 1 || row <= _groups[i + 1].StartIndex)
                {
                    return i;
                }
            }
            return _groups.Length-1;
        }

        public int IndexOfKey(PrimaryKeyValue key)
        {
            return -1;
        }

        /// <summary>
        /// The range is inclusive at both ends, so endIndex must be below the view's row count.
        /// </summary>
        public int IndexOfVisibleItemByKey(string[] primaryKey, PrimaryKeyValue key, int startIndex, int endIndex)
        {
            //don't search the whole thing!

            for (int i = startIndex; i <= endIndex; i++)
            {
                MockRowItem syncedRows = _mockView[i];
                if (syncedRows == null)
                {
                    continue;
                }
                PrimaryKeyValue rowKey = GetItemKey(primaryKey, syncedRows.dataItem);
                if (rowKey != null && rowKey.Equals(key))
                {
                    return i;
                }
            }

            return -1;
        }

        public bool IsPlaceholderItem(int row)
        {
            return false;
        }

        public bool IsPlaceholderValue(CellPath path)
        {
            return false;
        }

        public DataSourceRowType GetRowType(int row)
        {
            // A negative index is reported as a data row instead of indexing the view.
            if(row <0)
            {
                return DataSourceRowType.Data;
            }
            return _mockView[row].rowType;
        }

        public bool IsRowSpanning(DataSourceRowType rowType)
        {
            // Header and summary rows span the full width; every other type does not.
            if(rowType == DataSourceRowType.GroupHeader)
            {
                return true;
            }
            else if(rowType == DataSourceRowType.ExtraSummary)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns the MockRowItem wrapper, not its data item, and null outside 0..Count-1.
        /// </summary>
        public object ResolveRow(int fullRow)
        {
            if (fullRow < 0 || fullRow > _mockView.Count - 1)
            {
                return null;
            }
            return _mockView[fullRow];
        }

        public object ResolveValueForPath(Grid controller, CellPath path)
        {
            string cKey = null;
            if (path.Column == CellPath.SPANNING_ELEMENT_COLUMN_INDEX)
            {
                // The spanning column maps to the header's Values dictionary through ResolveValue;
                // path.Row is used as a full-view index without a section offset.
                cKey = "SectionInformation";
            }
            else
            {
                cKey = controller.GetContainingColumn(path).PropertyPath;
            }
            return ResolveValue(path.Row, cKey);
        }

        public object ResolveValue(int fullRow, string key)
        {
            if (fullRow < 0 || fullRow > _mockView.Count - 1)
            {
                return null;
            }
            // "." returns the data item itself; any other key is looked up as a public property by
            // name, returning null when none matches.
            if (key != null && key.Length == 1 && key[0] == '.')
            {
                return _mockView[fullRow].dataItem;
            }
            else
            {
                object valueSource = _mockView[fullRow].dataItem;
                if (key == "SectionInformation")
                {
                    key = "Values";
                    valueSource = _mockView[fullRow];
                }
                foreach (PropertyInfo p in valueSource.GetType().GetProperties())
                {
                    if (p.Name == key)
                    {
                        return p.GetValue(valueSource, null);
                    }
                }
            }
            return null;
        }

        public object ResolveValueForDataRow(int dataRow)
        {

            if (dataRow < 0 || dataRow > _mockView.Count - 1)
            {
                return null;
            }
            return _mockView[dataRow];

        }

        public object ResolveValueForRow(CellPath path)
        {
            if (path == null) { return null; }
            // Converts the section-relative path into a full-view index before the range check.
            int fullRow = GetDataRow(path);
            
            if (fullRow < 0 || fullRow > _mockView.Count - 1)
            {
                return null;
            }

            return _mockView[fullRow];

        }

        public void SetDataSource(IDataSource dataSource)
        {
        }

        public void PinRow(PrimaryKeyValue key)
        {
            // Contains relies on PrimaryKeyValue equality, so pinning an already pinned key raises
            // no Add.
            if (!_pinnedRows.Contains(key))
            {
                _pinnedRows.Add(key);
            }
        }

        public void UnpinRow(PrimaryKeyValue key)
        {
            if (_pinnedRows.Contains(key))
            {
                _pinnedRows.Remove(key);
            }
        }

        public void ClearPinnedRows()
        {
            // Raises a Reset, which the handler answers by unpinning every pinned data row.
            _pinnedRows.Clear();
        }

        public bool IsRowPinned(int row)
        {
            return false;
        }
        public int GetRowIndent(int row)
        {
            return 0;
        }

        public int GetRootSummaryRowCount()
        {
            return 0;
        }

    }


    /// <summary>
    /// Orders objects by each grouping property in turn, unwrapping MockRowItem to its data item;
    /// the first nonzero result decides.
    /// </summary>
    public class MockComparer : IComparer<object>
    {
        SortDescriptionCollection _groupDescriptions;
        public MockComparer(SortDescriptionCollection groupDescriptions)
        {
            _groupDescriptions = groupDescriptions;
        }
        public int Compare(object x, object y)
        {
            foreach (SortDescription group in _groupDescriptions.All)
            {
                string axis = group.PropertyName;
                // The flag is true for Descending, and CompareValues then swaps the operands to
                // reverse the order.
                bool asc = group.Direction == ListSortDirection.Descending;

                if (x is MockRowItem)
                {
                    x = (x as MockRowItem).dataItem;
                }
                if (y is MockRowItem)
                {
                    y = (y as MockRowItem).dataItem;
                }
                // A row without a data item compares equal to everything, so header rows never
                // split a group.
                if (x == null || y == null)
                {
                    return 0;
                }
                // The property is read through reflection by name; an item lacking it throws.
                object xValue = x.GetType().GetProperty(axis).GetValue(x);
                object yValue = y.GetType().GetProperty(axis).GetValue(y);

                int result = CompareValues(xValue, yValue, asc);
                if( result != 0)
                {
                    return result;
                }
            }

            return 0;
        }

        int CompareValues(object xValue, object yValue, bool currIsDescending)
        {
            // Example: descending ints 3 and 5 are swapped, 5.CompareTo(3) gives 1, so 3 sorts
            // after 5.
            if (currIsDescending)
            {
                object temp = xValue;
                xValue = yValue;
                yValue = temp;
            }
            int result = 0;
            if (xValue.GetType() == typeof(string))
            {
                return ((string)xValue).CompareTo((string)yValue);
            }
            else if (xValue.GetType() == typeof(int))
            {
                return ((int)xValue).CompareTo((int)yValue);
            }
            else if (xValue.GetType() == typeof(DateTime))
            {
                return ((DateTime)xValue).CompareTo((DateTime)yValue);
            }
            else if (xValue.GetType() == typeof(double))
            {
                return ((double)xValue).CompareTo((double)yValue);
            }

            // Types other than string, int, DateTime and double, judged by xValue, compare as
            // equal.
            return result;
        }
    }
}
