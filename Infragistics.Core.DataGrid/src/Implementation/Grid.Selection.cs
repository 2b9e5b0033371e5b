using System;
using Infragistics.Core;
using System.ComponentModel;
using Infragistics.Portable.Runtime;
using System.Collections.Specialized;

namespace Infragistics.Controls.Grid.Implementation
{
    internal partial class Grid : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
	{
		/// <summary>
		/// Keeps SelectedKeys parallel to SelectedItems: position i in one list always holds the
		/// key of the item at position i in the other. Runs only when selection changes are not
		/// being ignored, a data source is present, and this is not an echo of a sync already in
		/// progress.
		/// </summary>
		private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (!IgnoreSelectionChanged && ActualDataSource != null

				&& !_syncingSelection  )
			{
				// Set before touching SelectedKeys so that its own CollectionChanged handler sees
				// the flag and does not write back into SelectedItems, which would recurse
				// endlessly.
				_syncingSelection = true;
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                // The key is resolved per item from the current primary key, so an
                                // item added before a primary key can be resolved yields whatever
                                // key the adapter returns for it.
                                var cr = Adapter.GetItemKey(this.GetResolvedPrimaryKey(), e.NewItems[i]);
                                // Inserting at NewStartingIndex + i keeps a multi-item add in the
                                // same order and position as in SelectedItems; for example, two
                                // items added at index 3 land at 3 and 4.
                                SelectedKeys.All.Insert(i + e.NewStartingIndex, cr);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Remove:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                // Removal is always at OldStartingIndex, not OldStartingIndex + i,
                                // because each RemoveAt shifts the following keys down; removing
                                // three items at index 2 removes index 2 three times.
                                SelectedKeys.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						break;

					// A replace is handled as a remove of the old run followed by an insert of the
					// new run at the new starting index.
					case NotifyCollectionChangedAction.Replace:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            { 
                                // Same index-shifting rule as Remove: the start index is reused on
                                // every pass.
                                SelectedKeys.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var cr = Adapter.GetItemKey(this.GetResolvedPrimaryKey(), e.NewItems[i]);
                                SelectedKeys.All.Insert(i + e.NewStartingIndex, cr);
                            }
						}
						break;

                    // A reset carries no item lists, so the keys are rebuilt from scratch from the
                    // current contents of SelectedItems.
                    case NotifyCollectionChangedAction.Reset:
                        SelectedKeys.Clear();
                        foreach (var item in this.SelectedItems.All)
                        {
                            var key = Adapter.GetItemKey(this.GetResolvedPrimaryKey(), item);
                            this.SelectedKeys.Add(key);
                        }
						break;
				}
			    // Visual selection state is refreshed once after the keys are in step, not per
			    // item.
			    SelectionManager.UpdateSelectedState();
				// Cleared only on the normal path; if anything above throws, the flag stays set
				// and later selection changes on both lists are skipped.
				_syncingSelection = false;
			}
		}



		/// <summary>
		/// Mirror of SelectedItems_CollectionChanged: keeps SelectedItems parallel to SelectedKeys,
		/// resolving each key to its data item through the adapter. Shares the same
		/// _syncingSelection guard so each side's update does not bounce back.
		/// </summary>
		private void SelectedKeys_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (!IgnoreSelectionChanged
				&& ActualDataSource != null
				&& !_syncingSelection  )
			{
				_syncingSelection = true;
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                // Each new entry is cast to PrimaryKeyValue, so adding any other
                                // type to SelectedKeys throws InvalidCastException here.
                                var item = this.Adapter.GetItemForKey((PrimaryKeyValue)e.NewItems[i]);
                                this.SelectedItems.All.Insert(i + e.NewStartingIndex, item);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Remove:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                // Each RemoveAt shifts later items down, so the same start index
                                // is removed once per old key.
                                SelectedItems.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Replace:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                SelectedItems.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var item = this.Adapter.GetItemForKey((PrimaryKeyValue)e.NewItems[i]);
                                this.SelectedItems.All.Insert(i + e.NewStartingIndex, item);
                            }
						}
						break;

					// The item list is rebuilt from the keys; SelectedItems.Clear and Add raise
					// their own events, which the guard flag makes this grid ignore.
					case NotifyCollectionChangedAction.Reset:
                        this.SelectedItems.Clear();
                        foreach (var key in this.SelectedKeys.All)
                        {
                            var item = this.Adapter.GetItemForKey(key);
                            this.SelectedItems.Add(item);
                        }
						break;
				}
                SelectionManager.UpdateSelectedState();
                _syncingSelection = false;
			}
		}

		#region SelectedCells

		/// <summary>
		/// Attaches every newly added or replacing cell key to this grid, then refreshes cell
		/// selection visuals. Unlike the row handlers, this has no data-source check, and key
		/// attachment runs even while selection changes are ignored.
		/// </summary>
		private void SelectedCells_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			switch (e.Action)
			{
				case NotifyCollectionChangedAction.Add:
				case NotifyCollectionChangedAction.Replace:
					// Assumes NewItems is non-null for Add and Replace, and that every entry is a
					// CellKey; any other entry gives a null key and a NullReferenceException on
					// the next line.
					for (int i = 0; i < e.NewItems.Count; i++)
					{
						var key = e.NewItems[i] as CellKey;
						key.Grid = this;
					}
					break;
			}
			if (!IgnoreSelectionChanged)
			{
				// Marks that cell states are being pushed from the selection, so code that reacts
				// to cell state changes during the update can tell them apart from user changes.
				_updatingCellStates = true;
				SelectionManager.UpdateSelectedCellsState();
				_updatingCellStates = false;
			}
		}

		/// <summary>
		/// Cell ranges are always refreshed, even while selection changes are ignored.
		/// </summary>
		private void SelectedCellRanges_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{	
			_updatingCellStates = true;
			SelectionManager.UpdateSelectedCellRangeState();
			_updatingCellStates = false;
		}

		#endregion

		#region PinnedItems

		/// <summary>
		/// Keeps PinnedKeys parallel to PinnedItems and also keeps the adapter's pinned rows in
		/// step. Uses its own _syncingPinning guard, separate from selection.
		/// </summary>
		private void PinnedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (!IgnorePinnedChanged
				&& ActualDataSource != null
				&& !_syncingPinning	)
			{
				_syncingPinning = true;
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var key = Adapter.GetItemKey(this.GetResolvedPrimaryKey(), e.NewItems[i]);
                                this.PinnedKeys.All.Insert(i + e.NewStartingIndex, key);
                                // The key is stored before the row is pinned, so PinnedKeys
                                // already contains it while the adapter pins.
                                this.Adapter.PinRow(key);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Remove:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                // The key must be read before it is removed; unpinning after
                                // RemoveAt would unpin the next key instead. The start index is
                                // reused because removal shifts later keys down.
                                this.Adapter.UnpinRow(PinnedKeys.All[e.OldStartingIndex]);
                                this.PinnedKeys.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Replace:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                this.Adapter.UnpinRow(PinnedKeys.All[e.OldStartingIndex]);
                                this.PinnedKeys.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var key = Adapter.GetItemKey(this.GetResolvedPrimaryKey(), e.NewItems[i]);
                                this.PinnedKeys.All.Insert(i + e.NewStartingIndex, key);
                                this.Adapter.PinRow(key);
                            }
						}
						break;

					// A reset drops every pinned row in the adapter and repins from the current
					// PinnedItems, so rows pinned by other means are unpinned too.
					case NotifyCollectionChangedAction.Reset:
                        this.PinnedKeys.Clear();
                        this.Adapter.ClearPinnedRows();
                        foreach (var item in this.PinnedItems.All)
                        {
                            var cr = Adapter.GetItemKey(this.GetResolvedPrimaryKey(), item);
                            this.PinnedKeys.Add(cr);
                            this.Adapter.PinRow(cr);
                        }
						break;
				}
				_syncingPinning = false;
			}
		}


		/// <summary>
		/// Mirror of PinnedItems_CollectionChanged: resolves each key to its item, keeps
		/// PinnedItems parallel, and pins or unpins the row in the adapter.
		/// </summary>
		private void PinnedKeys_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
		{
			if (!IgnorePinnedChanged && ActualDataSource != null && !_syncingPinning )
			{
				_syncingPinning = true;
				switch (e.Action)
				{
					case NotifyCollectionChangedAction.Add:
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var item = this.Adapter.GetItemForKey((PrimaryKeyValue)e.NewItems[i]);
                                this.PinnedItems.All.Insert(i + e.NewStartingIndex, item);
                                this.Adapter.PinRow((PrimaryKeyValue)e.NewItems[i]);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Remove:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                // Here the old keys come from the event itself, so the row can be
                                // unpinned directly, without reading PinnedKeys by index.
                                this.Adapter.UnpinRow((PrimaryKeyValue)e.OldItems[i]);
                                this.PinnedItems.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						break;

					case NotifyCollectionChangedAction.Replace:
						if (e.OldItems != null)
						{
                            for (int i = 0; i < e.OldItems.Count; i++)
                            {
                                this.Adapter.UnpinRow((PrimaryKeyValue)e.OldItems[i]);
                                this.PinnedItems.All.RemoveAt(e.OldStartingIndex);
                            }
						}
						if (e.NewItems != null)
						{
                            for (int i = 0; i < e.NewItems.Count; i++)
                            {
                                var item = this.Adapter.GetItemForKey((PrimaryKeyValue)e.NewItems[i]);
                                var oldIndex = this.Adapter.IndexOfKey((PrimaryKeyValue)e.NewItems[i]);
                                this.PinnedItems.All.Insert(i + e.NewStartingIndex, item);
                                this.Adapter.PinRow((PrimaryKeyValue)e.NewItems[i]);
                            }
						}
						break;

					// The adapter's pinned rows are rebuilt from PinnedKeys alone, in key order.
					case NotifyCollectionChangedAction.Reset:
                        this.PinnedItems.Clear();
                        this.Adapter.ClearPinnedRows();
                        foreach (var key in this.PinnedKeys.All)
                        {
                            var item = this.Adapter.GetItemForKey(key);
                            this.PinnedItems.Add(item);
                            this.Adapter.PinRow(key);
                        }
						break;
				}
				_syncingPinning = false;
			}
		}

		#endregion

		#region Engines

		internal GridAnimationManager AnimationManager
		{
			get { return _animationManager; }
			set 
			{
				_animationManager = value;
			}
		}

		/// <summary>
		/// Gets or sets the delayed execution manager.
		/// </summary>
		/// <value>The delayed execution manager.</value>
		/// <remarks>
		/// <para class="body">
		/// This is used internally by the windows control to manage code that needs to be delayed
		/// for a few milliseconds.
		/// </para>
		/// </remarks>
		[DontObfuscate]
		internal IDelayedExecutionManager DelayedExecutionManager { get; set; }

		internal ResponsiveEngine ResponsiveEngine { get { return _responsiveEngine; } }

		internal IDataAdapter Adapter 
		{ 
			get 
			{ 
				return _adapter; 
			}
			set
			{
				_adapter = value;
			}
		}

		internal ColumnController ColumnController
		{
			get { return _columnController; }
			set { _columnController = value; }
		}

		internal GridLayerController GridLayerController
		{
			get { return _gridLayerController; }
			set { _gridLayerController = value; }
		}

		internal SpatialEngine SpatialEngine
		{
			get { return _spatialEngine; }
			set { _spatialEngine = value; }
		}

		internal GridEffectManager EffectManager
		{
			get { return _effectManager; }
			set { _effectManager = value; }
		}

		internal SelectionManager SelectionManager
		{
			get { return _selectionManager; }
			set { _selectionManager = value; }
		}

        internal ActivationManager ActivationManager
        {
            get { return _activationManager; }
            set { _activationManager = value; }
        }
        
		internal SortManager SortManager
		{
			get { return _sortManager; }
			set { _sortManager = value; }
		}

		/// <summary>
		/// Setting a tick provider always replaces the effect manager with one built on that
		/// provider, so effects held by the old manager are dropped.
		/// </summary>
		[DontObfuscate]
		internal ITickProvider TickProvider
		{
			get { return _tickProvider; }
			set
			{
				_tickProvider = value;
				_effectManager = new GridEffectManager(_tickProvider, this);
			}
		}


		#endregion


		#region Public Properties

		/// <summary>
		/// Controls whether the data grid displays a header for each column.
		/// </summary>
		/// <metadata type="Method" cacheStyle="Cached"/>
        [XamWrapperCreateDefaultValue]
        public SectionHeader SectionHeader
		{
			// Setting null installs a fresh default SectionHeader, so the getter never returns
			// null after a set. The header is always given this grid as owner.
			get { return _sectionHeader; }
			set
			{
				var old = _sectionHeader;
				_sectionHeader = value;
				if ( _sectionHeader == null )
				{
					_sectionHeader = new SectionHeader();				
				}
				_sectionHeader.Grid = this;

				// Reference comparison: assigning the same instance raises no change, but null
				// raises one, since a new default is created.
				if ( old != _sectionHeader )
					this.OnPropertyChanged( "SectionHeader", old, _sectionHeader );
			}
		}

		internal SectionFooter SectionFooter
		{
			get { return _sectionFooter; }
			set { _sectionFooter = value; }
		}

        /// <metadata type="Method" cacheStyle="Cached"/>
        [XamWrapperCreateDefaultValue]
        public SummaryRowRoot SummaryRowRoot
        {
            // Same null-to-default and ownership rules as SectionHeader.
            get { return _summaryRowRoot; }
            set
            {
                var old = _summaryRowRoot;
                _summaryRowRoot = value;
                if (_summaryRowRoot == null)
                {
                    _summaryRowRoot = new SummaryRowRoot();
                }
                _summaryRowRoot.Grid = this;

                if (old != _summaryRowRoot)
                    this.OnPropertyChanged("SummaryRowRoot", old, _summaryRowRoot);
            }
        }

        /// <metadata type="Method" cacheStyle="Cached"/>
        [XamWrapperCreateDefaultValue]
        public SummaryRowSection SummaryRowSection
        {
            // Same null-to-default and ownership rules as SectionHeader.
            get { return _summaryRowSection; }
            set
            {
                var old = _summaryRowSection;
                _summaryRowSection = value;
                if (_summaryRowSection == null)
                {
                    _summaryRowSection = new SummaryRowSection();
                }
                _summaryRowSection.Grid = this;

                if (old != _summaryRowSection)
                    this.OnPropertyChanged("SummaryRowSection", old, _summaryRowSection);
            }
        }

		/// <summary>
		/// The area between the data rows that is used for 
		/// row resizing. This property is not browsable in Xaml.
		/// </summary>
		[LogicalChildren]
        [XamWrapperCreateDefaultValue]
        public RowSeparator RowSeparator
		{
			// Unlike SectionHeader, null is stored as given and no owner is set.
			get { return _rowSeparator; }
			set
			{
				var old = _rowSeparator;
				_rowSeparator = value;
				if (old != _rowSeparator)
					this.OnPropertyChanged("RowSeparator", old, _rowSeparator);
			}
		}

		/// <summary>
		/// The area immediately following a column header that is used for resizing
		/// a column. This property is not browsable in Xaml.
		/// </summary>
		[LogicalChildren]
        [XamWrapperCreateDefaultValue]
        public HeaderSeparator HeaderSeparator
		{
			get { return _headerSeparator; }
			set
			{
				var old = _headerSeparator;
				_headerSeparator = value;
				if (old != _headerSeparator)
					this.OnPropertyChanged("HeaderSeparator", old, _headerSeparator);
			}
		}

		/// <summary>
		/// Use this object to the style the area separating columns that is used for resizing a particular column. This property is not browsable in Xaml.
		/// </summary>
		[XamSuppressWidgetMember]
		public ColumnResizingSeparator ColumnResizingSeparator
		{
			get { return _columnResizingSeparator; }
			set
			{
				var old = _columnResizingSeparator;
				_columnResizingSeparator = value;
				if (old != _columnResizingSeparator)
					this.OnPropertyChanged("ColumnResizingSeparator", old, _columnResizingSeparator);
			}
		}

		[XamSuppressWidgetMember]
		public ColumnMovingSeparator ColumnMovingSeparator
		{
			get { return _columnMovingSeparator; }
			set
			{
				var old = _columnMovingSeparator;
				_columnMovingSeparator = value;
				if (old != _columnMovingSeparator)
					this.OnPropertyChanged("ColumnMovingSeparator", old, _columnMovingSeparator);
			}
		}
		
		[XamSuppressWidgetMember]
		public PinnedAreaSeparator PinnedAreaSeparator
		{
			get { return _pinnedAreaSeparator; }
			set
			{
				var old = _pinnedAreaSeparator;
				_pinnedAreaSeparator = value;
				if (old != _pinnedAreaSeparator)
					this.OnPropertyChanged("PinnedAreaSeparator", old, _pinnedAreaSeparator);
			}
		}

		/// <summary>
		/// The data item property names used by DataSourceAdapter to load the data item after a remote
		/// data request.
		/// </summary>
		/// <metadata type="Method" cacheStyle="Cached"/>
		[JAVASuppressWidgetMember]
		public string[] DataSourceDesiredProperties
		{
			get { return _dataSourceDesiredProperties; }
			set
			{
				// The change is raised under the name
				// "DataSourceDesiredProperties". Arrays are compared by reference, so changing
				// elements in place raises nothing.
				var old = _dataSourceDesiredProperties;
				_dataSourceDesiredProperties = value;
				if (old != _dataSourceDesiredProperties)
					this.OnPropertyChanged("DataSourceDesiredProperties", old, _dataSourceDesiredProperties);
			}
		}
		#endregion

		#region Internal Properties
		internal VisibilityEngine VisibilityEngine
		{
			get { return _visibilityEngine; }
			set { _visibilityEngine = value; }
		}

		[DontObfuscate()]
		internal IViewportManager ViewportManager { get; set; }

		internal double AvailableWidth
		{
			get { return _availableWidth; }
			set { _availableWidth = value; }
		}



		internal double AvailableHeight
		{
			get { return _availableHeight; }
			set { _availableHeight = value; }
		}
		#endregion

		/// <summary>
		/// Use this property to retrieve or specify a default height for a data row.
		/// </summary>	
		/// <remarks>
		/// <p class="body">
		/// This property is used to set the height of a data row.
		/// </p>
		/// </remarks>
		/// <seealso cref="RowHeight"/>
        /// <seealso cref="DefaultColumnWidth"/>
        /// <seealso cref="Column.Width"/>
		/// <seealso cref="HeaderHeight"/>
		[JAVASuppressWidgetMember]       
		[TreatAsDP]
		[WidgetDefaultNumber(48)]
		public Int32 RowHeight
		{
			get { return _rowHeight; }
			set
			{
				Int32 oldValue = _rowHeight;
				_rowHeight = value;
				if (oldValue != _rowHeight)
					this.OnPropertyChanged("RowHeight", oldValue, _rowHeight);
			}
		}

		/// <summary>
		/// Use this property to retrieve or specify a default width for a column.
		/// </summary>	
		/// <remarks>
		/// <p class="body">
		/// This property is used to set the width of all columns.
		/// </p>
		/// </remarks>
		/// <seealso cref="RowHeight"/>
        /// <seealso cref="DefaultColumnWidth"/>
        /// <seealso cref="Column.Width"/>
		/// <seealso cref="HeaderHeight"/>
        [TSSuppressWidgetMember]
		[DontObfuscate()]
        public ColumnWidth DefaultColumnWidth
		{
			get { return _defaultColumnWidth; }
			set
			{
               // ColumnWidth is compared with !=, so whether an equal but separate instance raises
               // a change depends on how ColumnWidth defines that operator.
               ColumnWidth oldValue = _defaultColumnWidth;
				_defaultColumnWidth = value;
				if (oldValue != _defaultColumnWidth)
					this.OnPropertyChanged("DefaultColumnWidth", oldValue, _defaultColumnWidth);
			}
		}

		/// <summary>
		/// Use this property to retrieve or specify a default minimum width for a column.
		/// When this property is set:
		/// <ol>
		/// <li>If a column width is set to be smaller than this minimum value then that value is ignored - this minimum width is used for that column</li>
		/// <li>When columns are resized, this is the smallest size the column can be</li>
		/// </ol>
		/// </summary>
		[TreatAsDP]
		[WidgetDefaultNumber(0)]
		public double DefaultColumnMinWidth
		{
			get { return _defaultColumnMinWidth; }
			set
			{
				var oldValue = _defaultColumnMinWidth;
				_defaultColumnMinWidth = value;
				if ( oldValue != _defaultColumnMinWidth )
					this.OnPropertyChanged( "DefaultColumnMinWidth", oldValue, _defaultColumnMinWidth );
			}
		}

		/// <summary>
		/// Use this property to retrieve or specify a default height for a header.
		/// </summary>	
		/// <remarks>
		/// <p class="body">
		/// This property is used to set the height of a header.
		/// </p>
		/// </remarks>
        /// <seealso cref="SectionHeader"/>
        /// <seealso cref="RowHeight"/>
		[JAVASuppressWidgetMember]
		[TreatAsDP]
		[WidgetDefaultNumber(64)]
		public Int32 HeaderHeight
		{
			get { return _headerHeight; }
			set
			{
				Int32 oldValue = _headerHeight;
				_headerHeight = value;
				if (oldValue != _headerHeight)
					this.OnPropertyChanged("HeaderHeight", oldValue, _headerHeight);
			}
		}

		/// <summary>
		/// Use this property to retrieve or specify a default height for a section header.
		/// </summary>	
		/// <remarks>
		/// <p class="body">
		/// This property is used to set the height of a header.
		/// </p>
		/// </remarks>
        /// <seealso cref="SectionHeader"/>
        /// <seealso cref="HeaderHeight"/>
		[SuppressWidgetMember]
		public Int32 SectionHeaderHeight
		{
			get { return _sectionHeaderHeight; }
			set
			{
				var oldValue = _sectionHeaderHeight;
				_sectionHeaderHeight = value;
				if (oldValue != _sectionHeaderHeight)
					this.OnPropertyChanged("SectionHeaderHeight", oldValue, _sectionHeaderHeight);

			}
		}
		/// <summary>
        /// Gets or sets the ItemsSource.
        /// </summary>
		[JAVASuppressWidgetMember]
		[DontObfuscate()]
		[TSSuppressWidgetMember]
		[JsonAPITreatAsRef]
		[TSWidgetMemberName("dataSource")]
		public Object ItemsSource
        {
            get { return _itemsSource; }

			set
			{
				Object oldVal = _itemsSource;
				_itemsSource = value;
				if ( oldVal != _itemsSource)
					this.OnPropertyChanged( "ItemsSource", oldVal, _itemsSource );
			}
        }

        /// <summary>
		/// Use this property to retrieve or specify a default height for a section footer.
		/// </summary>	
		/// <remarks>
		/// <p class="body">
		/// This property is used to set the height of a footer.
		/// </p>
		/// </remarks>
        /// <seealso cref="SectionHeaderHeight"/>
        /// <seealso cref="HeaderHeight"/>
		[SuppressWidgetMember]
		public Int32 SectionFooterHeight
		{
			get { return _sectionFooterHeight; }
			set
			{
				var oldValue = _sectionFooterHeight;
				_sectionFooterHeight = value;
				if (oldValue != _sectionFooterHeight)
					this.OnPropertyChanged("SectionFooterHeight", oldValue, _sectionFooterHeight);
				
			}
		}

		/// <summary>
		/// Use this property to retrieve or specify a height for the transparent
		/// spacing that is introduced between row objects.
		/// Row spacing height is the same between all rows of the grid.
		/// </summary>	
		/// <seealso cref="RowHeight"/>
		[SuppressWidgetMember]
		public Int32 RowSpacingHeight
		{
			get { return _rowSpacingHeight; }
			set
			{
				var oldValue = _rowSpacingHeight;
				_rowSpacingHeight = value;
				if (oldValue != _rowSpacingHeight)
					this.OnPropertyChanged("RowSpacingHeight", oldValue, _rowSpacingHeight);

			}
		}

		/// <summary>
		/// Use this property to retrieve or specify a width for the transparent
		/// spacing that is introduced between column objects.
		/// Column spacing width is the same between all columns of the grid.
		/// </summary>	
		/// <seealso cref="RowHeight"/>
		[SuppressWidgetMember]
		public Int32 ColumnSpacingWidth
		{
			get { return _columnSpacingWidth; }
			set
			{
				var oldValue = _columnSpacingWidth;
				_columnSpacingWidth = value;
				if (oldValue != _columnSpacingWidth)
					this.OnPropertyChanged("ColumnSpacingWidth", oldValue, _columnSpacingWidth);

			}
		}

		/// <summary>
		/// Controls what is sorted when a column header is clicked or tapped.
		/// </summary>
		[WidgetDefaultString("sortByOneColumnOnly")]
		public HeaderClickAction HeaderClickAction
		{
			get { return _headerClickAction; }
			set
			{
				// Switching from a multi-column mode to a single-column mode keeps only the
				// primary sort. Other transitions leave the sort descriptions as they are.
				HeaderClickAction oldValue = _headerClickAction;
				_headerClickAction = value;
				if (oldValue != _headerClickAction)
				{
					// Listeners are notified before the sort descriptions are trimmed, so during
					// the notification the extra sorts are still present.
					this.OnPropertyChanged("HeaderClickAction", oldValue, _headerClickAction);
					switch (_headerClickAction)
					{
						case HeaderClickAction.SortByOneColumnOnly:
						case HeaderClickAction.SortByOneColumnOnlyTriState:
							switch (oldValue)
							{
								case HeaderClickAction.SortByMultipleColumns:
								case HeaderClickAction.SortByMultipleColumnsTriState:
									this.SortManager.ClearAllButPrimarySortDescription();
									break;
							}
							break;
					}
				}
			}
		}

		/// <summary>
		/// Gets or sets whether to generate columns automatically.
		/// </summary>
		[WidgetDefaultBoolean(true)]
		public Boolean AutoGenerateColumns
		{
			get { return _autoGenerateColumns; }
			set
			{
				Boolean oldValue = _autoGenerateColumns;
				_autoGenerateColumns = value;
				if (oldValue != _autoGenerateColumns)
					this.OnPropertyChanged("AutoGenerateColumns", oldValue, _autoGenerateColumns);	
			}
		}

		/// <summary>
		/// Use this property to determine the height of the transparent space between rows.
		/// This implies that you already have initialized grid RowSeparatorBrush property so 
		/// that row spacing is painted.
		/// </summary>
		[JAVASuppressWidgetMember]	
		[TreatAsDP]
		[WidgetDefaultNumber(1)]
		public Int32 RowSeparatorHeight
		{
			get { return _rowSeparatorHeight; }
			set
			{
				Int32 oldValue = _rowSeparatorHeight;
				_rowSeparatorHeight = value;
				if (oldValue != _rowSeparatorHeight)
					this.OnPropertyChanged("RowSeparatorHeight", oldValue, _rowSeparatorHeight);
			}
		}


		/// <summary>
		/// Set to false to disable placeholders from being rendered. Placeholders will be 
		/// actively used when scrolling large amounts of data swiftly.  
		/// </summary>
		[WidgetDefaultBoolean(true)]
		public Boolean IsPlaceholderRenderingEnabled
		{
			get { return _isPlaceholderRenderingEnabled; }
			set
			{
				Boolean oldValue = _isPlaceholderRenderingEnabled;
				_isPlaceholderRenderingEnabled = value;
				if (oldValue != _isPlaceholderRenderingEnabled)
					this.OnPropertyChanged("IsPlaceholderRenderingEnabled", oldValue, _isPlaceholderRenderingEnabled);
			}
		}

		/// <summary>
		/// Column adding animates only after the rendering engine has finished its first refresh.
		/// </summary>
		private Boolean IsColumnAddingAnimationEnabled(Column column)
		{
			return GetResolvedColumnAddingAnimation(column) != ColumnShowingAnimationMode.None && IsColumnAnimationEnabled;
		}
		private ColumnShowingAnimationMode GetResolvedColumnAddingAnimation(Column column)
		{
			// Auto defers to the column's own preferred showing animation; any other mode applies
			// to every column.
			return this.ColumnAddingAnimationMode == ColumnShowingAnimationMode.Auto
				? column.GetPreferredShowingAnimationMode()
				: _columnAddingAnimationMode;
		}

        [WidgetDefaultString("none")]
		public ColumnShowingAnimationMode ColumnAddingAnimationMode
		{
			get { return _columnAddingAnimationMode; }
			// Unlike most setters here, these animation-mode setters raise a change even when the
			// value is unchanged.
			set
			{
				var oldValue = _columnAddingAnimationMode;
				_columnAddingAnimationMode = value;
				this.OnPropertyChanged("ColumnAddingAnimationMode", oldValue, _columnAddingAnimationMode);
			}
		}

		internal Boolean IsColumnPropertyUpdatingAnimationEnabled
		{
			get { return this.ColumnPropertyUpdatingAnimationMode != ColumnPropertyUpdatingAnimationMode.None && this.IsColumnAnimationEnabled; }
		}

        [WidgetDefaultString("auto")]
	    [DontObfuscate()]
		public ColumnPropertyUpdatingAnimationMode ColumnPropertyUpdatingAnimationMode
		{
			get { return _columnPropertyUpdatingAnimationMode; }
			set
			{
				var oldValue = _columnPropertyUpdatingAnimationMode;
				_columnPropertyUpdatingAnimationMode = value;
				this.OnPropertyChanged("ColumnPropertyUpdatingAnimationMode", oldValue, _columnPropertyUpdatingAnimationMode);
			}
		}

	    protected Boolean IsColumnAnimationEnabled
		{
			// Column animations stay off until the first render completes.
			get { return this.RenderingEngine.InitialRefreshFinished; }
		}

		protected internal Boolean IsCellDataLoadedAnimationEnabled
		{
			get { return this.CellDataLoadedAnimationMode != CellDataLoadedAnimationMode.None; }
		}

        [WidgetDefaultString("auto")]
		public CellDataLoadedAnimationMode CellDataLoadedAnimationMode
		{
			get { return _cellDataLoadedAnimationMode; }
			set
			{
				var oldValue = _cellDataLoadedAnimationMode;
				_cellDataLoadedAnimationMode = value;
				this.OnPropertyChanged("CellDataLoadedAnimationMode", oldValue, _cellDataLoadedAnimationMode);
			}
		}

		protected internal Boolean IsRowSelectionAnimationEnabled
		{
			get { return this.RowSelectionAnimationMode != RowSelectionAnimationMode.None; }
		}

        [WidgetDefaultString("auto")]
        public RowSelectionAnimationMode RowSelectionAnimationMode
		{
			get { return _rowSelectionAnimationMode; }
			set
			{
				var oldValue = _rowSelectionAnimationMode;
				_rowSelectionAnimationMode = value;
				this.OnPropertyChanged("RowSelectionAnimationMode", oldValue, _rowSelectionAnimationMode);
			}
		}

		protected internal Boolean IsCellSelectionAnimationEnabled
		{
			get { return this.CellSelectionAnimationMode != CellSelectionAnimationMode.None; }
		}

        [WidgetDefaultString("auto")]
		public CellSelectionAnimationMode CellSelectionAnimationMode
		{
			get { return _cellSelectionAnimationMode; }
			set
			{
				var oldValue = _cellSelectionAnimationMode;
				_cellSelectionAnimationMode = value;
				this.OnPropertyChanged("CellSelectionAnimationMode", oldValue, _cellSelectionAnimationMode);
			}
		}
	}
}
