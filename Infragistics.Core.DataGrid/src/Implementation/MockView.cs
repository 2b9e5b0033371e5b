/*
 * Builds a fixed in-memory set of 22 grid rows. MockView's constructor creates MockDataItem
 * records and wraps each one, in the same order, in a MockRowItem of type Data that it adds to
 * itself. MockData holds the very same item objects that the rows point to, so a change made
 * through either list shows in the other. MockRowItem carries extra per-row state around its data
 * item: a value dictionary, a pin priority and a push flag.
 */
using System;
using System.Collections.Generic;

using Infragistics.Controls.Grid;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The view is itself the row list, so row i of the view refers to MockData[i].
    /// </summary>
    public class MockView : List<MockRowItem>
    {
        /// <summary>
        /// Replacing this list after construction leaves the rows unchanged, because they still
        /// reference the original items.
        /// </summary>
        public List<MockDataItem> MockData { get; set; }

        public MockView()
        {
            // Mock2 values form runs: value 1 appears nine times, 2 three times, 3 and 4 four
            // times each, and 5 twice. DateTime.Now is read once per item, so timestamps can
            // differ slightly and change between runs.
            List<MockDataItem> mockDataItems = new List<MockDataItem>();
            mockDataItems.Add(new MockDataItem("1", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("2", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("3", 2, DateTime.Now));
            mockDataItems.Add(new MockDataItem("4", 2, DateTime.Now));
            mockDataItems.Add(new MockDataItem("5", 2, DateTime.Now));
            mockDataItems.Add(new MockDataItem("6", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("7", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("8", 3, DateTime.Now));
            mockDataItems.Add(new MockDataItem("9", 3, DateTime.Now));
            mockDataItems.Add(new MockDataItem("10", 3, DateTime.Now));
            mockDataItems.Add(new MockDataItem("11", 3, DateTime.Now));
            mockDataItems.Add(new MockDataItem("12", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("13", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("14", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("15", 4, DateTime.Now));
            mockDataItems.Add(new MockDataItem("16", 4, DateTime.Now));
            mockDataItems.Add(new MockDataItem("17", 4, DateTime.Now));
            mockDataItems.Add(new MockDataItem("18", 4, DateTime.Now));
            mockDataItems.Add(new MockDataItem("19", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("20", 1, DateTime.Now));
            mockDataItems.Add(new MockDataItem("21", 5, DateTime.Now));
            mockDataItems.Add(new MockDataItem("22", 5, DateTime.Now));

            // Assigned before the rows are built, so both lists share the same instances.
            MockData = mockDataItems;
            // Row i holds key i+1 as a string. For example, row 7 holds key "8", whose Mock2 is 3.
            // Every row is of type Data, so no other row types are produced.
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[0] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[1] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[2] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[3] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[4] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[5] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[6] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[7] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[8] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[9] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[10] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[11] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[12] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[13] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[14] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[15] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[16] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[17] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[18] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[19] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[20] });
            this.Add(new MockRowItem { rowType = DataSourceRowType.Data, dataItem = mockDataItems[21] });
        }
    }

    /// <summary>
    /// Wraps one data item with the row type and the row state that the grid reads alongside it.
    /// </summary>
    public class MockRowItem
    {
        public DataSourceRowType rowType { get; set; }

        /// <summary>
        /// Initialized per instance, so each row starts with its own empty dictionary rather than a
        /// shared one.
        /// </summary>
        public Dictionary<string,object> Values { get; set; } = new Dictionary<string, object>();

        public MockDataItem dataItem { get; set;  }

        public int pinnedPriorty { get; set; }
        /// <summary>
        /// Defaults to false, and MockView never sets it.
        /// </summary>
        public bool canPush { get; set; }

        public MockRowItem()
        {
            // An object initializer runs after this constructor and could override -1. MockView's
            // initializers don't set it, so all of its rows keep -1.
            this.pinnedPriorty = -1;
        }
    }

    public class MockDataItem
    {
        /// <summary>
        /// Keys are numeric strings, so an ordinal sort places "10" before "2".
        /// </summary>
        public string Key { get; set; }

        public int Mock2 { get; set; }

        public DateTime Mock3 { get; set; }

        /// <summary>
        /// Stores the arguments unchanged, with no validation, so a null key is accepted.
        /// </summary>
        public MockDataItem(string m1, int m2, DateTime m3)
        {
            this.Key = m1;
            this.Mock2 = m2;
            this.Mock3 = m3;
        }
    }
}
