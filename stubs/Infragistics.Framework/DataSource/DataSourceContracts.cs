// Stands for the grid vendor's data-source contracts (Infragistics.Core.Controls.DataSource): the interfaces, enums, descriptions and events a grid binds through.
using System;
using System.Collections.Generic;

namespace Infragistics.Core.Controls.DataSource
{
    /// <summary>
    /// The type of a schema property. The grid's files spell the same types three ways (String/Int/Bool…,
    /// StringValue/IntValue/BooleanValue…, Int32/Int64/UInt8/Single…); each spelling is an alias of the
    /// value a data source reports.
    /// </summary>
    public enum DataSourceSchemaPropertyType
    {
        StringValue = 0,
        String = StringValue,
        IntValue = 1,
        Int = IntValue,
        Int32 = IntValue,
        LongValue = 2,
        Long = LongValue,
        Int64 = LongValue,
        ShortValue = 3,
        Short = ShortValue,
        Int16 = ShortValue,
        ByteValue = 4,
        Byte = ByteValue,
        UInt8 = ByteValue,
        BooleanValue = 5,
        Bool = BooleanValue,
        SingleValue = 6,
        Float = SingleValue,
        Single = SingleValue,
        DoubleValue = 7,
        Double = DoubleValue,
        DecimalValue = 8,
        Decimal = DecimalValue,
        DateTimeValue = 9,
        DateTime = DateTimeValue,
        DateTimeOffsetValue = 10,
        DateTimeOffset = DateTimeOffsetValue,
        Date = DateTimeOffsetValue,
        ObjectValue = 11,
        Object = ObjectValue,
        Unknown = 12,
        Empty = 13,
        Null = 14,
    }

    /// <summary>The kind of a row a data source reports; the grid's files use several names for the same kinds.</summary>
    public enum DataSourceRowType
    {
        Data = 0,
        Normal = Data,
        SectionHeader = 1,
        GroupHeader = SectionHeader,
        Group = SectionHeader,
        SectionFooter = 2,
        GroupFooter = SectionFooter,
        RootSummary = 3,
        SummaryRowRoot = RootSummary,
        SectionSummary = 4,
        SummaryRowSection = SectionSummary,
        GroupSummary = SectionSummary,
        // the copy of a pinned row at the top
        ShiftedRow = 5,
        ChildData = ShiftedRow,
        ExtraSummary = 7,
        XamSpreadsheetSummary = 8,
        Field = 9,
        Summary = 10,
        Unknown = 11,
    }

    public enum ListSortDirection
    {
        Ascending,
        Descending
    }

    public enum SummaryOperand
    {
        Min,
        Max,
        Sum,
        Average,
        Count,
        Custom
    }

    public enum DataSourceSummaryScope
    {
        Root,
        Groups,
        Both,
        None
    }

    public enum DataSourceSectionHeaderDisplayMode
    {
        Split,
        Combined
    }

    /// <summary>The properties of the items a data source serves, by name and type.</summary>
    public interface IDataSourceSchema
    {
        string[] PropertyNames { get; }

        DataSourceSchemaPropertyType[] PropertyTypes { get; }

        string[] PrimaryKey { get; }
    }

    public class DataSourceSchemaPropertyCollection : IDataSourceSchema
    {
        public DataSourceSchemaPropertyCollection(string[] propertyNames, DataSourceSchemaPropertyType[] propertyTypes, string[] primaryKey)
        {
            PropertyNames = propertyNames ?? new string[0];
            PropertyTypes = propertyTypes ?? new DataSourceSchemaPropertyType[0];
            PrimaryKey = primaryKey;
        }

        public string[] PropertyNames { get; private set; }

        public DataSourceSchemaPropertyType[] PropertyTypes { get; private set; }

        public string[] PrimaryKey { get; private set; }

        public int Count { get { return PropertyNames.Length; } }

        /// <summary>The type of the named property, or Unknown when the schema has no such property.</summary>
        public DataSourceSchemaPropertyType GetPropertyType(string propertyName)
        {
            int i = Array.IndexOf(PropertyNames, propertyName);
            return i < 0 ? DataSourceSchemaPropertyType.Unknown : PropertyTypes[i];
        }
    }

    public interface IDataSourceSupportsIndexedAccess
    {
        object GetItemAtIndex(int index);
    }

    /// <summary>Receives the changes of a data source's rows, by row index.</summary>
    public interface IDataSourceUpdateNotifier
    {
        void RangeActualized(int startIndex, int endIndex);

        void NotifySetItem(int index, object oldItem, object newItem);

        void NotifyClearItems();

        void NotifyInsertItem(int index, object newItem);

        void NotifyRemoveItem(int index, object oldItem);
    }

    public interface ISectionInformation
    {
        int StartIndex { get; }

        int EndIndex { get; }

        string[] GroupKeyProperties { get; }

        object[] GroupKeyValues { get; }

        ISummaryResult[][] SummaryResults { get; }
    }

    public class DefaultSectionInformation : ISectionInformation
    {
        public DefaultSectionInformation(int startIndex, int endIndex, string[] groupKeyProperties, object[] groupKeyValues, ISummaryResult[][] summaryResults)
        {
            StartIndex = startIndex;
            EndIndex = endIndex;
            GroupKeyProperties = groupKeyProperties;
            GroupKeyValues = groupKeyValues;
            SummaryResults = summaryResults;
        }

        public int StartIndex { get; private set; }
        public int EndIndex { get; private set; }
        public string[] GroupKeyProperties { get; private set; }
        public object[] GroupKeyValues { get; private set; }
        public ISummaryResult[][] SummaryResults { get; private set; }
    }

    public interface ISummaryResult
    {
        string PropertyName { get; }

        SummaryOperand Operand { get; }

        object Value { get; }

        int SummaryIndex { get; }
    }

    /// <summary>A sort (or group) by one property.</summary>
    public class SortDescription
    {
        public SortDescription() { }

        public SortDescription(string propertyName, ListSortDirection direction)
        {
            PropertyName = propertyName;
            Direction = direction;
        }

        public string PropertyName { get; set; }

        public ListSortDirection Direction { get; set; }
    }

    public class SortDescriptionCollection : SyncableObservableCollection<SortDescription>
    {
    }

    /// <summary>A custom summary calculation a ProvideCalculator handler supplies; it is shown by its display name.</summary>
    public class SummaryCalculator
    {
        public string DisplayName { get; set; }
    }

    public class ProvideCalculatorEventArgs : EventArgs
    {
        /// <summary>The calculator the handler supplies for a custom summary.</summary>
        public SummaryCalculator Calculator { get; set; }
    }

    public delegate void ProvideCalculatorEventHandler(object sender, ProvideCalculatorEventArgs args);

    /// <summary>A summary (e.g. a count) over one property.</summary>
    public class SummaryDescription
    {
        public SummaryDescription() { }

        public SummaryDescription(string propertyName, SummaryOperand operand)
        {
            PropertyName = propertyName;
            Operand = operand;
        }

        public string PropertyName { get; set; }

        public SummaryOperand Operand { get; set; }

        public string CalculatorDisplayName { get; set; }

        public event ProvideCalculatorEventHandler ProvideCalculator;

        /// <summary>Asks the handlers for a custom calculator; null when none gives one.</summary>
        public SummaryCalculator RequestCalculator()
        {
            ProvideCalculatorEventHandler handler = ProvideCalculator;
            if (handler == null)
                return null;
            ProvideCalculatorEventArgs args = new ProvideCalculatorEventArgs();
            handler(this, args);
            return args.Calculator;
        }
    }

    public class SummaryDescriptionCollection : SyncableObservableCollection<SummaryDescription>
    {
    }

    public class DataSourceSchemaChangedEventArgs : EventArgs
    {
        public DataSourceSchemaChangedEventArgs(DataSourceSchemaPropertyCollection oldSchema, DataSourceSchemaPropertyCollection newSchema)
        {
            OldSchema = oldSchema;
            NewSchema = newSchema;
        }

        public DataSourceSchemaPropertyCollection OldSchema { get; private set; }

        public DataSourceSchemaPropertyCollection NewSchema { get; private set; }
    }

    public delegate void DataSourceSchemaChangedEventHandler(object sender, DataSourceSchemaChangedEventArgs args);

    /// <summary>
    /// A source of rows for the grid: counts, row kinds, items and their property values, keys,
    /// sorting/grouping/filtering/summary descriptions, pinned and sticky rows, and notifications.
    /// </summary>
    public interface IDataSource
    {
        event DataSourceSchemaChangedEventHandler SchemaChanged;

        int ActualCount { get; }
        DataSourceSchemaPropertyCollection ActualSchema { get; }
        string[] PrimaryKey { get; set; }
        string[] ActualPrimaryKey { get; }
        string[] PropertiesRequested { get; set; }
        IDataSourceUpdateNotifier UpdateNotifier { get; set; }
        bool IsVirtual { get; }
        bool IsKeyIndexLookupSupported { get; }
        bool IsItemIndexLookupSupported { get; }
        int FirstVisibleIndexRequested { get; set; }
        int LastVisibleIndexRequested { get; set; }

        SortDescriptionCollection SortDescriptions { get; }
        SortDescriptionCollection GroupDescriptions { get; }
        FilterExpressionCollection FilterExpressions { get; }
        SummaryDescriptionCollection SummaryDescriptions { get; }

        bool IncludeSummaryRowsInSection { get; set; }
        bool IsSectionSummaryRowsAtBottom { get; set; }
        bool IsSectionCollapsable { get; set; }
        bool IsSectionExpandedDefault { get; set; }
        bool IsSectionContentVisible { get; set; }
        bool IsSectionHeaderNormalRow { get; set; }
        DataSourceSectionHeaderDisplayMode SectionHeaderDisplayMode { get; set; }
        DataSourceSummaryScope SummaryScope { get; set; }

        object GetItemProperty(object item, string propertyName);
        object GetItemPropertyAtIndex(int index, string propertyName);
        DataSourceSchemaPropertyType ResolveSchemaPropertyType(string propertyPath);
        string GetMainValuePath(DataSourceRowType rowType);
        int IndexOfItem(object item);
        int IndexOfKey(object[] key);
        DataSourceRowType GetRowType(int rowIndex);
        int GetRowLevel(int rowIndex);
        bool IsPlaceholderItem(int rowIndex);
        bool GetIsRowExpandedAtIndex(int rowIndex);
        void SetIsRowExpandedAtIndex(int rowIndex, bool expanded);

        int[] GetStickyRows();
        int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex);
        int GetStickyRowPriority(int rowIndex);
        bool IsExclusivelySticky(int rowIndex);
        bool IsRowSpanning(DataSourceRowType rowType);

        void PinRow(object[] key);
        void UnpinRow(object[] key);
        void ClearPinnedRows();
        bool IsRowPinned(int rowIndex);

        int GetRootSummaryRowCount();
        ISummaryResult[] GetRootSummaryResults();
        ISummaryResult[][] GetSectionSummaryResults(int sectionIndex);

        void NotifySetItem(int index, object oldItem, object newItem);
        void NotifyClearItems();
        void NotifyInsertItem(int index, object newItem);
        void NotifyRemoveItem(int index, object oldItem);
        void FlushAutoRefresh();
    }
}

namespace Infragistics.Controls.DataSource.Implementation
{
    using Infragistics.Core.Controls.DataSource;

    /// <summary>A row of a data source that is not one of its items (a group header, a summary row, a pinned copy of a row).</summary>
    public class DataSourceSpecialRow
    {
        public DataSourceSpecialRow(DataSourceRowType rowType, object targetRow, string[] sectionKeys, ISummaryResult[] summaryResults)
        {
            RowType = rowType;
            TargetRow = targetRow;
            _sectionKeys = sectionKeys ?? new string[0];
            SummaryResults = summaryResults;
        }

        private readonly string[] _sectionKeys;

        public DataSourceRowType RowType { get; private set; }

        /// <summary>The item the row stands for (for a pinned copy, the pinned item).</summary>
        public object TargetRow { get; private set; }

        public ISummaryResult[] SummaryResults { get; private set; }

        public string[] GetSectionKeys() { return _sectionKeys; }

        /// <summary>The summary results of the given property.</summary>
        public ISummaryResult[] GetSummaryResults(string propertyName)
        {
            List<ISummaryResult> results = new List<ISummaryResult>();
            if (SummaryResults != null)
                foreach (ISummaryResult r in SummaryResults)
                    if (r != null && r.PropertyName == propertyName)
                        results.Add(r);
            return results.ToArray();
        }
    }
}
