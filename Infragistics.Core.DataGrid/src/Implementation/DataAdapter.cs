using Infragistics.Core.Controls.DataSource;

using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Maps grid rows, cells and sections onto the current data source, and holds pins until a
	/// source is set.
	/// </summary>
	internal class DataAdapter : System.ComponentModel.INotifyPropertyChanged, IDataAdapter
	{
		#region Member Variables
		#region Private
		/// <summary>
		/// Column index that marks the main value cell. For this cell the value path comes from the
		/// data source by row type, not from a grid column.
		/// </summary>
		private const int MainColumnIndex = -400;

		ISectionInformation[] _groups;
		Dictionary<object, int> _sectionMap = new Dictionary<object, int>();

		IDataSource _dataSource;
		
		int _firstVisibleIndexRequested = 0;
		int _lastVisibleIndexRequested = 0;

		List<PrimaryKeyValue> _cachedPinnedRows = new List<PrimaryKeyValue>();
		#endregion  // Private

		#region Internal
		internal ColumnController ColumnController { get; set; }
		#endregion  // Internal

		#endregion  // Member Variables

		#region Constructor
		public DataAdapter(ColumnController columnController)
		{
			this.ColumnController = columnController;
		}
		#endregion  // Constructor


		#region Base class overrides

		#region PropertyChanged
		protected virtual void PropertyChangedOverride(string propertyName, object oldValue, object newValue)
		{
			if (propertyName == "DataSource")
			{
				this._groups = null;
				this._sectionMap.Clear();
				if ((this.DataSource) != null)
				{
					if (this._groups == null)
					{
						
							// A single section that starts at row 0 and covers every row of the
							// data source.
							this._groups = new [] {
									new DefaultSectionInformation(0, DataSource.ActualCount, null, null, null)};
					}

					for (Int32 i = 0; i < this._groups.Length; i++)
					{
						// The default section has null group keys, so the map stays empty for it.
						// Arrays used as dictionary keys compare by reference, and Dictionary.Add
						// throws on a duplicate key.
						if (this._groups[i].GroupKeyValues != null)
						{
							this._sectionMap.Add((object[])this._groups[i].GroupKeyValues, i);
						}						
					}

					// flush the cached pinned rows to the new data source
					for (int i = 0; i < _cachedPinnedRows.Count; i++)
					{
						_dataSource.PinRow(_cachedPinnedRows[i].Value);
					}

					_cachedPinnedRows.Clear();
				}
			}
		}
		#endregion  // PropertyChanged
		#endregion  // Base class overrides

		#region Private Methods

		private void OnPropertyChanged(string propertyName, object oldValue, object newValue)
		{
			// Listeners are notified before the override resets the sections. A handler that reads
			// GetSectionCount during the event still sees the previous sections.
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

			this.PropertyChangedOverride(propertyName, oldValue, newValue);
		}
		#endregion // Private Methods

		#region IDataAdapter Members
		#region DataSource
		public IDataSource DataSource
		{
			get{return this._dataSource;}
			set
			{
				IDataSource oldDS = this._dataSource;
				this._dataSource = value;
				// This is a reference comparison. Assigning the same source again raises nothing
				// and keeps the sections and the cached pins.
				if (this._dataSource != oldDS)
					this.OnPropertyChanged("DataSource", oldDS, this._dataSource);
			}
		}
		#endregion // DataSource

		#region SetDataSource
		public void SetDataSource(IDataSource dataSource)
		{
			this.DataSource = dataSource;
		}
		
		#endregion // SetDataSource

		#region GetItemForKey
		public object GetItemForKey(PrimaryKeyValue key)
		{
			int index = this.IndexOfKey(key);

			// This is -1 when there is no data source, no primary key, or no key lookup. A
			// one-value key is then returned as the item itself, and any other key gives null.
			if (index == -1)
			{
				// backwards compat - support setting item as primary-key
				if (key.Value != null && key.Value.Length == 1)
					return key.Value[0];

				// phasing this out, now, it seems. this is a coupling between grid and ds implementation
				return null;
			}

			// The data source must implement IDataSourceSupportsIndexedAccess, because the
			// explicit cast throws otherwise.
			return ((IDataSourceSupportsIndexedAccess)(this.DataSource)).GetItemAtIndex(index);
		}
		#endregion // GetItemForKey

		#region GetItemKey
		public PrimaryKeyValue GetItemKey(string[] primaryKey, object item_)
		{
			bool isSpecialRow = item_ != null && item_ is Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;

			#region if (primaryKey == null)
			// If there is no primary key, the item is its own key, and a null item gives a null
			// key.
			if (primaryKey == null)
			// if the DataSource is not keyable, just treat the item as its own primary key
			{
				return item_ == null ? null : PrimaryKeyValue.CreateIdentityKey(item_);
			}

			#endregion // if (primaryKey == null)
			#region If Item Is DataSourceSpecialRow

			// If a SpecialRow is passed in make sure it matches up with the DataSource requirements
			if (isSpecialRow)
			{
				Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow specialRow = (Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow)item_;

				// else, an unspanning and expanded section header is potkeyable, but one has to use the actual
				// value of the primary key corresponding to the body rows it covers. in this case we
				// will *not* base our key on the header item itself
				if (this.DataSource.IsSectionContentVisible == true			||
					this.DataSource.IsSectionHeaderNormalRow == false	||
					specialRow.RowType != DataSourceRowType.SectionHeader)
				{
					// if the special row did not map to anything, then there is not much we can do. identity-based keys are all
					// that is left in this case, and the underlying datasource should be able to handle them (maybe not, but
					// we can only do so much).
					return PrimaryKeyValue.CreateIdentityKey(item_);
				}

				if (specialRow.RowType == DataSourceRowType.SectionHeader)
				{
					// check if the given special row was for the same primary key.
									
					String[] specialRowPrimaryKeys = specialRow.GetSectionKeys();

					// If any section key differs from a primary key field, the header gets an
					// identity key. Otherwise its key values are read from the header item below.
					for (int index = 0; index < specialRowPrimaryKeys.Length; index++)
					{
						for (int primeIndex = 0; primeIndex < primaryKey.Length; primeIndex++)
						{
							// Primary keys didn't match up, return the identity of the special row
							if (primaryKey[primeIndex] != specialRowPrimaryKeys[index])
								return PrimaryKeyValue.CreateIdentityKey(item_);
						}
					}
				}
			}
			#endregion // If Item Is DataSourceSpecialRow
			#region Key based fetching of data

			// phase 2: return a key-based, primary-key-based or composite-key-based key
			object[] values = new object[primaryKey.Length];

			// check if the given data was for a primary key that matches the ds's
			for (int index = 0; index < primaryKey.Length; index++)
			{
				// Values are read from the item in primaryKey order.
				values[index] = this.DataSource.GetItemProperty(item_, primaryKey[index]);
			}

			return new PrimaryKeyValue(primaryKey, values);
			#endregion // Key based fetching of data
		}
		#endregion // GetItemKey

		#region GetRowKey
		public PrimaryKeyValue GetRowKey(string[] primaryKey, int rowIndex)
		{
			if (this.DataSource == null)
				return null;

			// Valid rows are 0 to ActualCount-1, so an empty source gives null for every index.
			if (rowIndex < 0 || rowIndex > this.DataSource.ActualCount - 1)
				return null;

			object item_ = ((IDataSourceSupportsIndexedAccess)(this.DataSource)).GetItemAtIndex(rowIndex);

			if (item_ == null)
				return null;

			return GetItemKey(primaryKey, item_);
		}
		#endregion // GetRowKey

		#region GetRowCount
		public int GetRowCount()
		{
			return this.GetRowCountForSection(0);
		}
		#endregion // GetRowCount
			
		#region IndexOfItemWithKey
		public int IndexOfItemWithKey(PrimaryKeyValue key, object item)
		{
			if (this.DataSource == null)
				return -1;

			// Key lookup is preferred when the source has a primary key and supports it. Item
			// lookup is the fallback, and -1 is returned when neither is available.
			if (DataSource.ActualPrimaryKey != null && DataSource.IsKeyIndexLookupSupported)
				return this.IndexOfKey(key);
			else if (DataSource.IsItemIndexLookupSupported)
				return DataSource.IndexOfItem(item);

			return -1;
		}
		#endregion // IndexOfItemWithKey

		#region IndexOfKey
		public int IndexOfKey(PrimaryKeyValue key)
		{
			if (this.DataSource == null)
				return -1;

			if (DataSource.ActualPrimaryKey != null && DataSource.IsKeyIndexLookupSupported)
				return DataSource.IndexOfKey(key.Value);

			return -1;
		}
		#endregion  // IndexOfKey

		#region FastGetItemIndexForKey
		/// <summary>
		/// Returns the data source index of the row based on 
		/// the key, the method takes a best guess approach, and
		/// searches the visible rows for the row in the data source
		/// then if failing, it uses a cached data source lookup.
		/// </summary>
		/// <param name="primaryKey">The primary key fields.</param>
		/// <param name="key">The key value that needs to be 
		/// looked up.</param>
		/// <param name="startIndex">The first visible row index.</param>
		/// <param name="endIndex">The last visible row index.</param>
		public int FastGetItemIndexForKey(String[] primaryKey, PrimaryKeyValue key, int startIndex, int endIndex)
		{
			// The requested window is searched first, and the data source's key lookup is used
			// only when the window has no match.
			int index = this.IndexOfVisibleItemByKey(primaryKey, key, startIndex, endIndex);

			if (index >= 0)
				return index;

			return this.IndexOfKey(key);
		}
		#endregion // FastGetItemIndexForKey	

		#region IndexOfVisibleItemByKey

		public int IndexOfVisibleItemByKey(String[] primaryKey, PrimaryKeyValue key, int startIndex, int endIndex)
		{
			if (this.DataSource == null)
				return -1;

			// Both bounds are inclusive, and the scan stops at the last data row. The primaryKey
			// passed in must be the one used to build key, since each item is keyed again with it.
			for (int i = startIndex; i <= endIndex; i++)
			{
				if (i > DataSource.ActualCount - 1)
					break;

				object item = ((IDataSourceSupportsIndexedAccess)(DataSource)).GetItemAtIndex(i);

				if (item == null)
					continue;

				PrimaryKeyValue v = GetItemKey(primaryKey, item);

				if (v == null)
					continue;

				// Added code to catch the special case where teh PrimaryKeyValue consists of 
				// a dataItem that happens to be a DataSourceSpecialRow...
				if ( v.Value != null && v.Value.Length == 1 && v.Value[0].GetType() == typeof(Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow)&& 
					key.Value != null && key.Value.Length == 1 && key.Value[0].GetType() == typeof(Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow))
				{ 
					Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow v_ = v.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;
					Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow key_ = key.Value[0] as Infragistics.Controls.DataSource.Implementation.DataSourceSpecialRow;

					// If both are sectionHeaders and have the same target we are done
					if (v_.RowType == key_.RowType && (object)v_.TargetRow == (object)key_.TargetRow)
						return i;
				}

				if (v.Equals(key))
				{
					return i;
				}
			}

			return -1;
		}
		#endregion // IndexOfVisibleItemByKey

		#region GetRowCountForSection
		/// <summary>
		/// The section argument is ignored, and every section reports the whole data source count.
		/// </summary>
		public int GetRowCountForSection(int section)
		{
			if (this._dataSource == null)
				return 0;

			return DataSource.ActualCount;
		}
		#endregion // GetRowCountForSection

		#region GetSectionCount
		public int GetSectionCount()
		{
			if (this._groups != null)
				return (this._groups.Length);

			return 0;
		}
		#endregion // GetSectionCount

		#region PropertyChanged
		[field: NonSerialized()]
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		#endregion // PropertyChanged

		#region NormalizePath
		private CellPath NormalizePath(CellPath path)
		{
			return path;
		}
		#endregion // NormalizePath

		#region GetDataRow
		public int GetDataRow(CellPath path)
		{
			if (path == null)
				return -1;

			path = this.NormalizePath(path);

			if (this._groups == null || this._groups.Length < 1)
			{
				if (this.DataSource.ActualCount > path.Row)
				{
					return path.Row;
				}
			}
			else
			{
				// The row is offset by the section's start. For example, StartIndex 40 and Row 3
				// give data row 43, and a result outside the data source gives -1.
				int index = this._groups[path.Section].StartIndex + path.Row;

				if (index < 0 || index >= this.DataSource.ActualCount)
					return -1;

				return index;
			}
			return -1;
		}
		#endregion // GetDataRow

		#region ResolveValue
		public object ResolveValue(int fullRow, string key)
		{
			if (fullRow < 0 || fullRow > this.DataSource.ActualCount - 1)
				return null;

			// special case dot in which case we want to return the record item
			if (key != null && key.Length == 1 && key[0] == '.')
				return ((IDataSourceSupportsIndexedAccess)(this.DataSource)).GetItemAtIndex(fullRow);

			return _dataSource.GetItemPropertyAtIndex(fullRow, key);
		}
		#endregion // ResolveValue

		#region ResolveValueForPath
		public object ResolveValueForPath(Grid controller, CellPath path)
		{
			String key = null;

			if (path.Column == MainColumnIndex)
			{
				DataSourceRowType type = this._dataSource.GetRowType(path.Row);
				key = _dataSource.GetMainValuePath(type);
			}
			else
			{
				key = controller.GetContainingColumn(path).PropertyPath;
			}

			return ResolveValue(path.Row, key);
		}
		#endregion // ResolveValueForPath

		#region ResolveRow
		public object ResolveRow(int fullRow)
		{
			if (fullRow < 0 || fullRow > this.DataSource.ActualCount - 1)
				return null;
			
			return ((IDataSourceSupportsIndexedAccess)(this.DataSource)).GetItemAtIndex(fullRow);
		}
		#endregion // ResolveRow

		#region ResolveValueForDataRow
		public object ResolveValueForDataRow(int dataRow)
		{
			if (dataRow < 0 || dataRow > this.DataSource.ActualCount - 1)
				return null;

			return ((IDataSourceSupportsIndexedAccess)(this.DataSource)).GetItemAtIndex(dataRow);
		}
		#endregion // ResolveValueForDataRow

		#region ResolveValueForRow
		public object ResolveValueForRow(CellPath path)
		{
			path = this.NormalizePath(path);
			if (path == null)
				return null;

			int fullRow = this.GetDataRow(path);
			if (fullRow < 0 || fullRow > this.DataSource.ActualCount -1)
				return null;

			return ((IDataSourceSupportsIndexedAccess)(this.DataSource)).GetItemAtIndex(fullRow);
		}
		#endregion // ResolveValueForRow

		#region GetSectionForRow
		public int GetSectionForRow(int row)
		{
			// With fewer than two sections every row is in section 0.
			if (this._groups == null || this._groups.Length < 2)
				return 0;

			// we need to do it the dirty way, since binary search
			// algorithms only work when the item we are searching is
			// not null, and we cannot linear search because many groups
			// may have the same start index
			for (int index = 0; index < this._groups.Length; index++)
			{
				// reached the end
				if (index >= (this._groups.Length - 1))
					return index;

				// peek at the next group, if the row index is at
				// least less than the start index of the next group,
				// then we have found the right one, if not, then
				// we need to continue
				if (row <= this._groups[index + 1].StartIndex)
					return index;
			}

			// if we got here, something must be wrong, so we
			// assume its the last group (this is an odd edge case).
			return this._groups.Length - 1;
		}
		#endregion // GetSectionForRow

		#region GetRowPathForRow
		public RowPath GetRowPathForRow(int row)
		{
			int group = this.GetSectionForRow(row);
			// This is the inverse of GetDataRow. For example, row 43 in a section starting at 40
			// gives RowPath(section, 3).
			return new RowPath(group, row - this._groups[group].StartIndex);
		}
		#endregion // GetRowPathForRow

		#region FirstVisibleIndexRequested
		public int FirstVisibleIndexRequested
		{
			get { return this._firstVisibleIndexRequested; }
			set
			{
				// The value is forwarded only when it is assigned. Assigning a new DataSource
				// later does not pass on the stored value.
				this._firstVisibleIndexRequested = value;

				if (this._dataSource != null)
					this._dataSource.FirstVisibleIndexRequested = this._firstVisibleIndexRequested;
			}
		}
		#endregion // FirstVisibleIndexRequested	
    
		#region LastVisibleIndexRequested
		public int LastVisibleIndexRequested
		{
			get 
			{
				return this._lastVisibleIndexRequested; 
			}
			set
			{
				this._lastVisibleIndexRequested = value;

				if (this._dataSource != null)
					this._dataSource.LastVisibleIndexRequested = this._lastVisibleIndexRequested;
			}
		}
		#endregion // LastVisibleIndexRequested	

		#region IsPlaceholderValue
		public bool IsPlaceholderValue(CellPath path)
		{
			if (this._dataSource == null)
				return false;

			int fullRow = this.GetDataRow(path);

			if (fullRow < 0 || fullRow > this.DataSource.ActualCount - 1)
				return false;
				
			return this._dataSource.IsPlaceholderItem(fullRow);
		}
		#endregion // IsPlaceholderValue

		#region IsPlaceholderItem
		public bool IsPlaceholderItem(int row)
		{
			if (this._dataSource == null)
				return false;

			return this._dataSource.IsPlaceholderItem(row);
		}
		#endregion // IsPlaceholderItem

		#region GetRowType
		public DataSourceRowType GetRowType(int row)
		{
			if (this._dataSource == null)
				return DataSourceRowType.Normal;

			return this._dataSource.GetRowType(row);
		}
		#endregion // GetRowType

		#region GetStickyRows
		public int[] GetStickyRows()
		{
			if (this._dataSource == null)
				return null;

			return this._dataSource.GetStickyRows(); 
		}
		#endregion // GetStickyRows

		#region GetStickyRowsInRange
		public int[] GetStickyRowsInRange(int firstRowIndex, int lastRowIndex)
		{
			if (this._dataSource == null)
				return null;

			return this._dataSource.GetStickyRowsInRange(firstRowIndex, lastRowIndex);
		}
		#endregion // GetStickyRowsInRange

		#region GetStickRowPriority
		public int GetStickRowPriority(int row)
		{
			if (this._dataSource == null)
				return -1;

			return this._dataSource.GetStickyRowPriority(row); 
		}
		#endregion // GetStickRowPriority

		#region IsExclusivelySticky
		public bool IsExclusivelySticky(int row)
		{
			if (this._dataSource == null)
				return false;

			return this._dataSource.IsExclusivelySticky(row); 
		}
		#endregion // IsExclusivelySticky
		
		#region IsRowSpanning
		public bool IsRowSpanning(DataSourceRowType rowType)
		{
			if (this._dataSource == null)
				return false;

			return this._dataSource.IsRowSpanning(rowType);
		}
		#endregion // IsRowSpanning

		#region PinRow
		public void PinRow(PrimaryKeyValue key)
		{
			if(_dataSource == null)
			{
				// Pins made without a source are cached until the next non-null DataSource
				// assignment. Pinning the same key twice caches it twice.
				_cachedPinnedRows.Add(key);
				return;
			}

			this._dataSource.PinRow(key.Value);
		}
		#endregion // PinRow

		#region UnpinRow
		public void UnpinRow(PrimaryKeyValue key)
		{
			if(_dataSource == null)
			{
				// Only the first equal cached key is removed, and a key that is not cached is
				// ignored.
				for (int i = 0; i < _cachedPinnedRows.Count; i++)
				{
					if (_cachedPinnedRows[i].Equals(key))
					{
						_cachedPinnedRows.Remove(_cachedPinnedRows[i]);
						return;
					}
				}
				return;
			}

			this._dataSource.UnpinRow(key.Value);
		} 
		#endregion // UnpinRow

		#region ClearPinnedRows
		public void ClearPinnedRows()
		{
			// Without a source nothing is cleared, including keys cached by PinRow.
			if (this._dataSource == null)
				return;

			this._dataSource.ClearPinnedRows();
		}
		#endregion // ClearPinnedRows

		#region IsRowPinned
		public bool IsRowPinned(int row)
		{
			if(_dataSource == null)
				return false;

			return _dataSource.IsRowPinned(row);
		}
		#endregion // IsRowPinned

		#region GetRowIndent
		public int GetRowIndent(int row)
		{
			if (this._dataSource == null)
				return 0;

			return this._dataSource.GetRowLevel(row); 
		}
		#endregion // GetRowIndent
    
		#region GetRootSummaryRowCount
		public int GetRootSummaryRowCount()
		{
			if(_dataSource == null)
				return 0;

			return _dataSource.GetRootSummaryRowCount();
		}
		#endregion // GetRootSummaryRowCount

		#endregion // IDataAdapter Members
	}
}
