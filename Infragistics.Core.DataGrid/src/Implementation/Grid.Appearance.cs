using System;
using System.Linq;

using Infragistics.Portable;
using Infragistics.Portable.Graphics.Media;
using Infragistics.Portable.Runtime;
using System.ComponentModel;



namespace Infragistics.Controls.Grid.Implementation
{
    partial class Grid : IWidgetInternalObject, IXFWidgetInternalObject, INotifyPropertyChanged
    {
        /// <summary>
        /// Gets or sets the settings used with column resizing animations.
        /// </summary>
        /// <seealso cref="ColumnAnimationSettings"/>
        public GridColumnAnimationSettings ColumnAnimationSettings
        {
            get
            {
                return this._columnAnimationSettings;
            }
            // The new value is stored before the notification fires, so handlers that read the
            // property see the new settings. The comparison uses the != operator, so no
            // notification fires when the same instance is assigned again.
            set
            {
                var oldValue = this._columnAnimationSettings;
                this._columnAnimationSettings = value;
                if (oldValue != this._columnAnimationSettings)
                {
                    this.OnPropertyChanged(ColumnAnimationSettingsPropertyName, oldValue, this._columnAnimationSettings);
                }
            }
        }

        /// <summary>
        /// Gets or sets the settings used with animations.
        /// </summary>
        /// <seealso cref="AnimationSettings"/>
        public GridAnimationSettings AnimationSettings
        {
            get
            {
                return this._animationSettings;
            }
            // The new value is stored before the notification fires, and reassigning the same
            // instance raises nothing.
            set
            {
                var oldValue = this._animationSettings;
                this._animationSettings = value;
                if (oldValue != this._animationSettings)
                {
                    this.OnPropertyChanged(AnimationSettingsPropertyName, oldValue, this._animationSettings);
                }
            }
        }

        /// <summary>
        /// Resizing animates only when two things hold: the mode resolved for this column is
        /// something other than None, and column animation is enabled grid-wide. If either is off,
        /// the resize is not animated.
        /// </summary>
        internal bool IsColumnResizingAnimationEnabled(Column column)
        {
            return this.GetResolvedColumnResizingAnimation(column) != ColumnResizingAnimationMode.None &&
                this.IsColumnAnimationEnabled;  
        }

        /// <summary>
        /// A grid-level mode of Inherit hands the decision to the column's preferred resizing mode.
        /// Any other grid value overrides every column.
        /// </summary>
        private ColumnResizingAnimationMode GetResolvedColumnResizingAnimation(Column column)
        {
            // Only Inherit defers to the column. An explicit None at grid level turns resizing
            // animation off for all columns, whatever they prefer.
            if (this._columnResizingAnimationMode == ColumnResizingAnimationMode.Inherit)
            {
                return column.GetPreferredResizingAnimationMode();
            }

            return this._columnResizingAnimationMode;
        }

        /// <summary>
        /// Used in resizing grids when there is an inherit state on the colum.  This means that column not have the ability to set this information
        /// and it needs to at least grab the grid value and not set it below it.
        /// </summary>
        [XamSuppressWidgetMemberAttribute]
        [WidgetDefaultString("none")]
        public ColumnResizingAnimationMode ColumnResizingAnimationMode
        {

            get
            {
                return this._columnResizingAnimationMode;
            }
            // This setter has no equality check, so assigning the current value still raises a
            // change notification with identical old and new values. Listeners should tolerate
            // repeats.
            set
            {
                ColumnResizingAnimationMode oldValue = this._columnResizingAnimationMode;
                this._columnResizingAnimationMode = value;
                this.OnPropertyChanged(ColumnResizingAnimationModePropertyName, oldValue, this._columnResizingAnimationMode);
            }
        }

        /// <summary>
        /// Showing animates only when the resolved mode is something other than None and column
        /// animation is enabled on the grid.
        /// </summary>
        private bool IsColumnShowingAnimationEnabled(Column column)
        {
            return this.GetResolvedColumnShowingAnimation(column) != ColumnShowingAnimationMode.None &&
                 this.IsColumnAnimationEnabled;
        }

        /// <summary>
        /// Inherit defers to the column's preferred showing mode. Any explicit grid value wins over
        /// the column.
        /// </summary>
        private ColumnShowingAnimationMode GetResolvedColumnShowingAnimation(Column column)
        {
            if (this._columnShowingAnimationMode == ColumnShowingAnimationMode.Inherit)
            {
                return column.GetPreferredShowingAnimationMode();
            }

            return this._columnShowingAnimationMode;
        }

        /// <summary>
        /// Gets or sets the animation to be used when a column is shown.
        /// </summary>
        /// <seealso cref="ColumnAnimationSettings"/>
        [WidgetDefaultString("none")]
        public ColumnShowingAnimationMode ColumnShowingAnimationMode
        {
            get
            {
                return this._columnShowingAnimationMode;
            }
            // Raises the notification on every assignment, even when the value is unchanged.
            set
            {
                ColumnShowingAnimationMode oldValue = this._columnShowingAnimationMode;
                this._columnShowingAnimationMode = value;
                this.OnPropertyChanged(ColumnShowingAnimationModePropertyName, oldValue, this._columnShowingAnimationMode);
            }
        }

        /// <summary>
        /// Moving has one more gate than the other column animations. It is skipped while
        /// SuppressColumnMoveAnimations is set, even when the resolved mode and the grid-wide
        /// switch both allow it.
        /// </summary>
        private bool IsColumnMovingAnimationEnabled(Column column)
        {
            return this.GetResolvedColumnMovingAnimation(column) != ColumnMovingAnimationMode.None &&
                this.IsColumnAnimationEnabled && !this.SuppressColumnMoveAnimations;
        }

        /// <summary>
        /// Moving does not ask the column, unlike resizing, showing, hiding and exchanging. Inherit
        /// resolves straight to SlideOver, so the column argument has no effect here.
        /// </summary>
        private ColumnMovingAnimationMode GetResolvedColumnMovingAnimation(Column column)
        {
            if (this._columnMovingAnimationMode == ColumnMovingAnimationMode.Inherit)
            {
                // The column has no preferred moving animation, so the default is used.
                return ColumnMovingAnimationMode.SlideOver;
            }

            // An explicit grid value, including None, is returned as is.
            return this._columnMovingAnimationMode;
        }

        /// <summary>
        /// Gets or sets the animation to be used when a column is moved.
        /// </summary>
        /// <seealso cref="ColumnAnimationSettings"/>
        [WidgetDefaultString("none")]
        public ColumnMovingAnimationMode ColumnMovingAnimationMode
        {
            get
            {
                return this._columnMovingAnimationMode;
            }
            // Raises the notification on every assignment, even when the value is unchanged.
            set
            {
                ColumnMovingAnimationMode oldValue = this._columnMovingAnimationMode;
                this._columnMovingAnimationMode = value;
                this.OnPropertyChanged(ColumnMovingAnimationModePropertyName, oldValue, this._columnMovingAnimationMode);
            }
        }

        /// <summary>
        /// Hiding animates only when the resolved mode is something other than None and column
        /// animation is enabled on the grid.
        /// </summary>
        private bool IsColumnHidingAnimationEnabled(Column column)
        {
            return this.GetResolvedColumnHidingAnimation(column) != ColumnHidingAnimationMode.None &&
                this.IsColumnAnimationEnabled;
        }

        /// <summary>
        /// Inherit defers to the column's preferred hiding mode. Any explicit grid value wins over
        /// the column.
        /// </summary>
        private ColumnHidingAnimationMode GetResolvedColumnHidingAnimation(Column column)
        {
            if (this._columnHidingAnimationMode == ColumnHidingAnimationMode.Inherit)
            {
                return column.GetPreferredHidingAnimationMode();
            }

            return this._columnHidingAnimationMode;
        }

        /// <summary>
        /// Gets or sets the animation to be used when a column is hidden.
        /// </summary>
        /// <seealso cref="ColumnAnimationSettings"/>
        [WidgetDefaultString("none")]
        public ColumnHidingAnimationMode ColumnHidingAnimationMode
        {
            get
            {
                return this._columnHidingAnimationMode;
            }
            // Raises the notification on every assignment, even when the value is unchanged.
            set
            {
                ColumnHidingAnimationMode oldValue = this._columnHidingAnimationMode;
                this._columnHidingAnimationMode = value;
                this.OnPropertyChanged(ColumnHidingAnimationModePropertyName, oldValue, this._columnHidingAnimationMode);
            }
        }

        /// <summary>
        /// Exchanging animates only when the resolved mode is something other than None and column
        /// animation is enabled on the grid.
        /// </summary>
        private bool IsColumnExchangingAnimationEnabled(Column column)
        {
            return this.GetResolvedColumnExchangingAnimation(column) != ColumnExchangingAnimationMode.None &&
                this.IsColumnAnimationEnabled;
        }

        /// <summary>
        /// Inherit defers to the column's preferred exchanging mode. Any explicit grid value wins
        /// over the column.
        /// </summary>
        private ColumnExchangingAnimationMode GetResolvedColumnExchangingAnimation(Column column)
        {
            if (this._columnExchangingAnimationMode == ColumnExchangingAnimationMode.Inherit)
            {
                return column.GetPreferredExchangingAnimationMode();
            }

            return this._columnExchangingAnimationMode;
        }

        /// <summary>
        /// Gets or sets the animation to be used when columns are exchanged.
        /// </summary>
        /// <seealso cref="ColumnAnimationSettings"/>
        [WidgetDefaultString("none")]
        public ColumnExchangingAnimationMode ColumnExchangingAnimationMode
        {
            get
            {
                return this._columnExchangingAnimationMode;
            }
            // Raises the notification on every assignment, even when the value is unchanged.
            set
            {
                ColumnExchangingAnimationMode oldValue = this._columnExchangingAnimationMode;
                this._columnExchangingAnimationMode = value;
                this.OnPropertyChanged(ColumnExchangingAnimationModePropertyName, oldValue, this._columnExchangingAnimationMode);
            }
        }

        /// <summary>
        /// Gets or sets a Thickness value that contains the offset resulting from
        /// the absence of the virtual window created by the sibling scrollbars.
        /// The Inset property indicates the insert in the left, top, right, and bottom of a 
        /// rectangle.
        /// </summary>
        [JAVASuppressWidgetMemberAttribute]
        [TSSuppressWidgetMemberAttribute]
        [TreatAsDPAttribute]
        [DontObfuscateAttribute]
        public Thickness Inset
        {
            get
            {
                return this._inset;
            }
            // Thickness is compared with !=, so assigning an equal inset raises no notification.
            set
            {
                Thickness oldValue = this._inset;
                this._inset = value;
                if (oldValue != this._inset)
                {
                    this.OnPropertyChanged(InsetPropertyName, oldValue, this._inset);
                }
            }
        }
        
        /// <summary>
        /// Specifies how many rows can be selected at a time.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>SelectionMode</b> property lets you specify how many rows can be selected
        /// at a time. The valid values are: <b>GridSelectionMode.None</b>, <b>GridSelectionMode.Single</b>
        /// and <b>GridSelectionMode.Multiple</b>. The default
        /// value is <b>GridSelectionMode.None</b>.  Specifying <b>GridSelectionMode.None</b> means that
        /// no row can be selected.
        /// </p>
        /// </remarks>

        [WidgetDefaultString("none")]
        public GridSelectionMode SelectionMode
        {
            get
            {
                return this._selectionMode;
            }
            // The new mode is stored first, and a notification is raised only on a real change.
            set
            {
                GridSelectionMode oldValue = this._selectionMode;
                this._selectionMode = value;
                if (oldValue != this._selectionMode)
                {
                    this.OnPropertyChanged(SelectionModePropertyName, oldValue, this._selectionMode);
                }
            }
        }


        /// <summary>
        /// Specifies how rows can be activated, which activates the
        /// row(s) for editing.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>ActivationMode</b> property lets you specify how the grid is 
        /// activated for editing. You can set <b>ActivationMode</b> to: <b>GridActivationMode.None</b>,     
        /// <b>GridActivationMode.ActiveCell</b>, or <b>GridActivationMode.MixedActiveRow</b>.
        /// The default value is <b>GridActivationMode.None</b>, which means  
        /// that no cell or columns are activated.  Specifying <b>GridActivationMode.ActiveCell</b> activates
        /// the active cells -- that is, the cell the user clicks on.  Specifying <b>GridActivationMode.MixedActiveRow</b>  
        /// activates the row and puts the row into <b>mixed active row</b> mode, which in this mode, columns
        /// in the row are not marked active the way the Columns are marked
        /// active in a data record when <b>ActiveCell</b> mode is used.  
        /// </p>
        /// </remarks>
        [WidgetDefaultString("none")]
        public GridActivationMode ActivationMode
        {
            get
            {
                return this._activationMode;
            }
            // The new mode is stored first, and a notification is raised only on a real change.
            set
            {
                GridActivationMode oldValue = this._activationMode;
                this._activationMode = value;
                if (oldValue != this._activationMode)
                {
                    this.OnPropertyChanged(ActivationModePropertyName, oldValue, this._activationMode);
                }
            }
        }

        /// <summary>
        /// Allows specifying overrides for the behavior of selected cells
        /// </summary>
        [WidgetDefaultString("default")]
        [XamSuppressWidgetMemberAttribute]
        public GridSelectionBehavior SelectionBehavior
        {
            get
            {
                return this._selectionBehavior;
            }
            // The new behavior is stored first, and a notification is raised only on a real
            // change.
            set
            {
                GridSelectionBehavior oldValue = this._selectionBehavior;
                this._selectionBehavior = value;
                if (oldValue != this._selectionBehavior)
                {
                    this.OnPropertyChanged(SelectionBehaviorPropertyName, oldValue, this._selectionBehavior);
                }
            }
        }

        /// <summary>
        /// While this is set, selection changes are meant to be ignored. It is a plain flag with no
        /// notification, so whoever sets it must clear it again.
        /// </summary>
        internal bool IgnoreSelectionChanged 
        {
            get { return this._ignoreSelectionChanges; }
            set { this._ignoreSelectionChanges = value; }
        }  
        /// <summary>
        /// Gets a collection of selected items. This collection is effectively read-only.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>SelectedItems</b> collection indicates all the data items selected
        /// by the user in the case of multiple row selection. However, if you enable
        /// the automatic selection of columns by setting the <b>ColumnSelectionMode</b> property to <b>Auto</b>, then
        /// this collection will contain data items in the case of row or cell selections.
        /// </p>
        /// </remarks>
                public GridSelectedItemsCollection SelectedItems
        {
            // Only a getter is exposed, so callers edit the existing collection rather than
            // replacing it.
            get { return this._selectedItems; }
        }

        
        /// <summary>
        /// Gets a read-only collection of the keys of the selected items.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>SelectedKeys</b> collection lets you get and set the keys whose items
        /// are currently selected in the data grid. The default value of this collection
        /// is null in the case where the data displayed in the grid does not have a key 
        /// specified. You can explicitly specify the key properties with the <b>KeyProperties</b>
        /// property. After setting the <b>KeyProperties</b> property, the <b>SelectedKeys</b> property
        /// behaves as a collection of <b>Key</b> objects. You can put 
        /// code in the <b>SelectionChanged</b> event to access the currently selected
        /// keys and the previously selected keys.
        /// </p>
        /// </remarks>
        public GridSelectedKeysCollection SelectedKeys
        {
            // Only a getter is exposed. The keys here are matched with SelectedItems by
            // SynchronizeKeysAndItems.
            get { return this._selectedKeys; }
        }

        /// <summary>
        /// Gets a collection of the cells currently selected.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>SelectedCells</b> collection indicates all the cells selected
        /// by the user in the case of multiple cell selection.
        /// </p> 
        /// </remarks>
        public GridSelectedCellsCollection SelectedCells
        {
            get
            {
                return this._selectedCells;
            }
        }
        /// <summary>
        /// Gets a read-only collection of the rectangle ranges of cells that are currently selected
        /// in the grid. 
        /// </summary>
        /// <remarks>
        /// <p class="body">This collection is read-only, meaning that you cannot add and remove items to this collection
        /// with the <b>Add</b> and <b>Remove</b> methods of a list.</p>
        /// </remarks>
        public GridSelectedCellRangesCollection SelectedCellRanges
        {
            get
            {
                return this._selectedCellRanges;
            }            
        }

        /// <summary>
        /// While this is set, pinned changes are meant to be ignored. It is a plain flag with no
        /// notification, so whoever sets it must clear it again.
        /// </summary>
        internal bool IgnorePinnedChanged
        {
            get
            {
                return this._ignorePinnedChanged;
            }
            set
            {
                this._ignorePinnedChanged = value;
            }
        }

        /// <summary>
        /// Gets a collection of pinned items.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>PinnedItems</b> collection indicates all the records pinned
        /// by the user in vertical fixed records area. The collection is edited automatically
        /// at run-time according to taken user action to the sticky header of the 
        /// <see cref="XamGrid" />. User is able to pin a row by clicking the pin icon and
        /// to unpin it by clicking the unpin icon. Pinned rows are shown stacked in sticky header.
        /// </p> 
        /// </remarks>
        [JSSuppressWidgetMemberAttribute]
        public GridSelectedItemsCollection PinnedItems
        {
            // Only a getter is exposed. This uses the same collection type as SelectedItems, so
            // the same key and item synchronization applies.
            get
            {
                return this._pinnedItems;
            }
        }

        /// <summary>
        /// Gets a read-only collection of the keys of the pinned items.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// The <b>PinnedKeys</b> collection lets you get and set the keys whose items
        /// are currently pinned in the data grid. The default value of this collection
        /// is null in the case where the data displayed in the grid does not have a key 
        /// specified. You can explicitly specify the key properties with the <b>KeyProperties</b>
        /// property. After setting the <b>KeyProperties</b> property, the <b>PinnedKeys</b> property
        /// behaves as a collection of <b>Key</b> objects. You can put 
        /// code in the <b>PinnedChanged</b> event to access the currently pinned
        /// keys and the previously pinned keys.
        /// </p>
        /// </remarks>
        [JSSuppressWidgetMemberAttribute]
        public GridSelectedKeysCollection PinnedKeys
        {
            get
            {
                // Only a getter is exposed. These keys are matched with PinnedItems by
                // SynchronizeKeysAndItems.
                return this._pinnedKeys;
            }
        }

        /// <summary>
        /// Keeps an items collection and its matching keys collection in step, filling whichever
        /// side is empty from the other. The keys are the source of truth: when both sides already
        /// hold entries, or both are empty, the items are rebuilt from the keys. The same method
        /// serves both the selected pair and the pinned pair.
        /// </summary>
        private void SynchronizeKeysAndItems(GridSelectedItemsCollection items, GridSelectedKeysCollection keys)
        {
            // Return if there is no data source
            if (this.ActualDataSource == null)
            {
                // Without an actual data source there is no adapter to map keys to items, so both
                // collections are left exactly as they were.
                return;
            }

            // Items were supplied but no keys, so each item's key is derived from the resolved
            // primary key properties.
            if (items.All.Count > 0 && keys.All.Count == 0)
            {
                // The primary key is resolved once before the loop, so every item is keyed with
                // the same property names.
                var propertyNames = this.GetResolvedPrimaryKey();

                // Set the keys if Items were set, but not Keys
                foreach (var item in items.All)
                {
                    // One key is added per item, in item order, so the two collections line up by
                    // position.
                    var idx = this.Adapter.GetItemKey(propertyNames, item);

                    keys.All.Add(idx);
                }
            }
            else if (items.All.Count == 0 && keys.All.Count > 0)
            {
                // Set the Items if the Keys were set, but not Items
                foreach (PrimaryKeyValue key in keys.All)
                {
                    // The result of the lookup is added as it comes back, so the items collection
                    // gets exactly one entry per key.
                    object item = this.Adapter.GetItemForKey(key);
                    items.All.Add(item);
                }
            }
            else
            {
                // This branch runs when both sides are non-empty and also when both are empty.
                // Clearing first drops any item that no longer has a key, so the items end up
                // mirroring the keys exactly.
                items.All.Clear();

                // Otherwise rebuild the items from the keys.
                foreach (PrimaryKeyValue key in keys.All)
                {
                    // Items are re-added in key order, one per key, so positions match the keys
                    // collection afterwards.
                    object item = this.Adapter.GetItemForKey(key);
                    items.All.Add(item);
                }
            }

        }
        /// <summary>
        /// Gets or sets whether or not the filter button is visible in the column headers.
        /// </summary>
        /// <seealso cref="AllowFiltering"/>
        /// <seealso cref="Typed.IsFilterUIEnabled"/>
        /// <seealso cref="GridView.IsFilterUIEnabled"/>
        [WidgetDefaultBooleanAttribute(false)]
        public bool IsFilterUIEnabled
        {
            get
            {
                return this._isFilterUIEnabled;
            }
            // A notification is raised only when the flag actually flips.
            set
            {
                var oldValue = this._isFilterUIEnabled;
                this._isFilterUIEnabled = value;
                if (oldValue != this._isFilterUIEnabled)
                {
                    this.OnPropertyChanged(IsFilterUIEnabledPropertyName, oldValue, this._isFilterUIEnabled);
                }
            }
        }

        /// <summary>
        /// Whether or not the group row header will be pinned to the top of the viewport.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// {ClassName} with sticky headers scrolls vertically as the container size is limited to the
        /// viewport. When <b>IsGroupRowSticky</b> is enabled and the group header is scrolled out of view
        /// it remains fixed at the top of the viewport at all times.
        /// </p>
        /// </remarks>
        /// <seealso cref="DataGridView.IsGroupRowSticky"/>
        [WidgetDefaultBooleanAttribute(true)]
        public bool IsGroupRowSticky
        {
            get
            {
                return this._isGroupRowSticky;
            }
            // A notification is raised only when the flag actually flips.
            set
            {
                var oldValue = this._isGroupRowSticky;
                this._isGroupRowSticky = value;
                if (oldValue != this._isGroupRowSticky)
                {
                    this.OnPropertyChanged(IsGroupRowStickyPropertyName, oldValue, this._isGroupRowSticky);
                }
            }
        }

        /// <summary>
        /// Gets or sets whether the header separator line should be rendered separation the header region
        /// of the grid from the data region of the grid.
        /// </summary>
        /// <seealso cref="DataGridView.IsHeaderSeparatorVisible"/>
        [WidgetDefaultBooleanAttribute(true)]
        public bool IsHeaderSeparatorVisible
        {
            get
            {
                return this._isHeaderSeparatorVisible;
            }
            // A notification is raised only when the flag actually flips.
            set
            {
                var oldValue = this._isHeaderSeparatorVisible;
                this._isHeaderSeparatorVisible = value;
                if (oldValue != this._isHeaderSeparatorVisible)
                {
                    this.OnPropertyChanged(IsHeaderSeparatorVisiblePropertyName, oldValue, this._isHeaderSeparatorVisible);
                }
            }
        }

#region Background Brushes

        /// <summary>
        /// Gets or sets the default background brush of selected cells.
        ///<para>
        /// Default value can be overridden by setting <see cref="Column"/> specific value (see <see cref="Column.CellSelectedBackground"/>).
        /// </para>        
        /// </summary>
        /// <seealso cref="Column.CellSelectedBackground"/>
        /// <seealso cref="Typed.CellSelectedBackground"/>
        /// <seealso cref="GridView.CellSelectedBackground"/>
        public Brush CellSelectedBackground
        {
            get
            {
                return _cellSelectedBackground;
            }
            // Brushes are compared with !=, so whether an equal but distinct brush counts as a
            // change depends on Brush's equality operator.
            set
            {
                var oldValue = _cellSelectedBackground;
                _cellSelectedBackground = value;
                if (oldValue != _cellSelectedBackground)
                {
                    this.OnPropertyChanged(CellSelectedBackgroundPropertyName, oldValue, _cellSelectedBackground);
                }
            }
        }

		/// <summary>
		/// Gets or sets the default background brush of selected cells in section header columns.
		/// <para>
		/// Default value can be overridden by setting Column past specific value (see <see cref="Column.CellSelectedBackground"/>).
		/// </para>        
		/// </summary>
		/// <seealso cref="Column.CellSelectedBackground"/>
		/// <seealso cref="Typed.SectionHeaderSelectedBackground"/>
		public Brush SectionHeaderSelectedBackground
		{
			get
			{
				return _sectionHeaderSelectedBackground;
			}
			set
			{
				var oldValue = _sectionHeaderSelectedBackground;
				_sectionHeaderSelectedBackground = value;
				if (oldValue != _sectionHeaderSelectedBackground)
				{
                    this.OnPropertyChanged(SectionHeaderSelectedBackgroundPropertyName, oldValue, _sectionHeaderSelectedBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the default background brush of cells in summary row columns.
		/// <para>
		/// Default value can be overridden by setting Column past specific value (see <see cref="Column.SummaryBackground"/>).
		/// </para>        
		/// </summary>
		/// <seealso cref="Typed.SummaryRootBackground"/>
		/// <seealso cref="Column.SummaryBackground"/>
		public Brush SummaryRootBackground
		{
			get
			{
				return _summaryRootBackground;
			}
			set
			{
				var oldValue = _summaryRootBackground;
				_summaryRootBackground = value;
				if (oldValue != _summaryRootBackground)
				{
                    this.OnPropertyChanged(SummaryRootBackgroundPropertyName, oldValue, _summaryRootBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the default background brush of summary header.
		/// <para>
		/// Default value can be overridden by setting Column past specific value (see <see cref="Column.SummaryBackground"/>).
		/// </para>        
		/// </summary>
		/// <seealso cref="Typed.SummarySectionBackground"/>
		/// <seealso cref="Column.SummaryBackground"/>
		public Brush SummarySectionBackground
		{
			get
			{
				return _summarySectionBackground;
			}
			set
			{
				var oldValue = _summarySectionBackground;
				_summarySectionBackground = value;
				if (oldValue != _summarySectionBackground)
				{
                    this.OnPropertyChanged(SummarySectionBackgroundPropertyName, oldValue, _summarySectionBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the opacity of pinned in sticky header rows.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The grid allows to pin rows of interest vertically into the sticky header area.
		/// Other rows except pinned or selected have by default half of their opacity. This value
		/// indicates the opacity of the pinned rows in sticky header.
		/// </p>
		/// </remarks>
        /// <seealso cref="DataGridView.PinnedRowOpacity"/>
		[WidgetDefaultNumberAttribute(Double.NaN)]
		public double PinnedRowOpacity
		{
			get { return _pinnedRowOpacity; }
			// Double comparison with != treats NaN as never equal to itself. Assigning NaN while
			// the value is already NaN therefore still raises a notification, and NaN is the
			// default here.
			set
			{
				var oldValue = _pinnedRowOpacity;
				_pinnedRowOpacity = value;
				if (oldValue != _pinnedRowOpacity)
				{
                    this.OnPropertyChanged(PinnedRowOpacityPropertyName, oldValue, _pinnedRowOpacity);
				}
			}
		}

		/// <summary>
		/// Gets or sets the default background brush of the sticky header rows.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The grid allows to pin rows of interest vertically into the sticky header area.
		/// Other rows except pinned or selected are by default with half of their color's opacity. This property
		/// indicates the default background of the pinned rows from all in sticky header.
		/// </p>
		/// </remarks>
        /// <seealso cref="Typed.StickyRowBackground"/>
        /// <seealso cref="GridView.StickyRowBackground"/>
		public Brush StickyRowBackground
		{
			get
			{
				return _stickyRowBackground;
			}
			set
			{
				var oldValue = _stickyRowBackground;
				_stickyRowBackground = value;
				if (oldValue != _stickyRowBackground)
				{
                    this.OnPropertyChanged(StickyRowBackgroundPropertyName, oldValue, _stickyRowBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the background brush of the pinned rows in sticky header.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// The grid allows to pin rows of interest vertically into the sticky header area.
		/// Other rows except pinned or selected are by default with half of their color's opacity. This property
		/// indicates the default background of the pinned rows from all in sticky header.
		/// </p>
		/// </remarks>
        /// <seealso cref="Typed.PinnedRowBackground"/>
        /// <seealso cref="GridView.PinnedRowBackground"/>
		public Brush PinnedRowBackground
		{
			get
			{
				return _pinnedRowBackground;
			}
			set
			{
				var oldValue = _pinnedRowBackground;
				_pinnedRowBackground = value;
				if (oldValue != _pinnedRowBackground)
				{
                    this.OnPropertyChanged(PinnedRowBackgroundPropertyName, oldValue, _pinnedRowBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the default background brush of the last pinned row in sticky header.
		/// </summary>
		/// <remarks>
		/// <p class="body">
		/// You can give far more attention to a pinned row by decorating it as the last one of the pinned
		/// rows in sticky header. By default it uses the same background as standard pinned rows but you
		/// are free to alter it.
		/// </p>
		/// </remarks>
        /// <seealso cref="Typed.LastStickyRowBackground"/>
		public Brush LastStickyRowBackground
		{
			get
			{
				return _lastStickyRowBackground;
			}
			set
			{
				var oldValue = _lastStickyRowBackground;
				_lastStickyRowBackground = value;
				if (oldValue != _lastStickyRowBackground)
				{
                    this.OnPropertyChanged(LastStickyRowBackgroundPropertyName, oldValue, _lastStickyRowBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets the position of active cell in the grid.
		/// </summary>
		/// <seealso cref="GridView.ActiveCell"/>
		/// <seealso cref="Typed.ActiveCell"/>
		public GridCellPosition ActiveCell
		{
			get
			{
				return _activeCell;
			}
			// The position is compared with !=, so reassigning an equal position raises nothing.
			set
			{
				var oldValue = _activeCell;
				_activeCell = value;
				if (oldValue != _activeCell)
				{
                    this.OnPropertyChanged(ActiveCellPropertyName, oldValue, _activeCell);
				}
			}
        }
#endregion


#region Cell styling

		/// <summary>
		/// Gets or sets background brush of default values cell.
		/// </summary>
		/// <seealso cref="Column.CellBackground"/>
        /// <seealso cref="Typed.CellBackground"/>
        /// <seealso cref="GridView.CellBackground"/>
		public Brush CellBackground
		{
			get
			{
				return _cellBackground;
			}
			set
			{
				var oldValue = _cellBackground;
				_cellBackground = value;
				if (oldValue != _cellBackground)
				{
                    this.OnPropertyChanged(CellBackgroundPropertyName, oldValue, _cellBackground);
				}
			}
		}

		/// <summary>
		/// Gets or sets text color of default values cell.
		/// </summary>
		/// <seealso cref="Column.CellTextColor"/>
        /// <seealso cref="Typed.CellTextColor"/>
        /// <seealso cref="GridView.CellTextColor"/>
		public Brush CellTextColor
		{
			get
			{
				return _cellTextColor;
			}
			set
			{
				var oldValue = _cellTextColor;
				_cellTextColor = value;
				if (oldValue != _cellTextColor)
				{
                    this.OnPropertyChanged(CellTextColorPropertyName, oldValue, _cellTextColor);
				}
			}
		}

        /// <summary>
        /// Gets or sets the color of the sort indicator in column headers.
        /// </summary>
        /// <seealso cref="GridView.HeaderSortIndicatorColor"/>
        /// <seealso cref="Typed.HeaderSortIndicatorColor"/>
        /// <seealso cref="Column.HeaderSortIndicatorColor"/>
		public Brush HeaderSortIndicatorColor
		{
			get
			{
				return _headerSortIndicatorColor;
			}
			set
			{
				var oldValue = _headerSortIndicatorColor;
				_headerSortIndicatorColor = value;
				if (oldValue != _headerSortIndicatorColor)
				{
                    this.OnPropertyChanged(HeaderSortIndicatorColorPropertyName, oldValue, _headerSortIndicatorColor);
				}
			}
		}

        /// <summary>
        /// Gets or sets the visual style for the sort indicator in column headers.
        /// </summary>
        /// <seealso cref="GridView.HeaderSortIndicatorStyle"/>
        /// <seealso cref="Typed.HeaderSortIndicatorStyle"/>
        /// <seealso cref="Column.HeaderSortIndicatorStyle"/>
		public SortIndicatorStyle HeaderSortIndicatorStyle
        {
            get
            {
                return this._headerSortIndicatorStyle;
            }
            set
            {
                SortIndicatorStyle lastVal = this._headerSortIndicatorStyle;
                this._headerSortIndicatorStyle = value;
                if (lastVal != this._headerSortIndicatorStyle)
                {
                    this.OnPropertyChanged(HeaderSortIndicatorStylePropertyName, lastVal, this._headerSortIndicatorStyle);
                }
            }
        }

		/// <summary>
		/// Gets or sets the default font of the text values of grid records.
		/// </summary>
		/// <seealso cref="Typed.CellTextStyle"/>		
		/// <seealso cref="GridView.CellTextStyle"/>		
		/// <seealso cref="Column.CellTextStyle"/>		
		[WidgetFontPropertyAttribute("Cell", "text", "Verdana", 13, false, false)]
		[WpfSuppressWidgetMemberAttribute]
		public FontInfo CellTextStyle
		{
			get
			{
				return _cellTextStyle;
			}
			// The font is stored before the comparison, and a notification is raised only when
			// FontInfo's != reports a difference.
			set
			{
				var oldValue = _cellTextStyle;
				_cellTextStyle = value;

                if (oldValue != _cellTextStyle)
				{
                    OnPropertyChanged(CellTextStylePropertyName, oldValue, _cellTextStyle);
                }
			}
        }

        /// <summary>
        /// Gets or sets background brush of default values cell.
        /// </summary>
        /// <seealso cref="Column.CellBackground"/>
		/// <seealso cref="Typed.SectionHeaderBackground"/>
		/// <seealso cref="GridView.SectionHeaderBackground"/>
		public Brush SectionHeaderBackground
        {
            get
            {
                return _sectionHeaderBackground;
            }
            set
            {
                var oldValue = _sectionHeaderBackground;
                _sectionHeaderBackground = value;
                if (oldValue != _sectionHeaderBackground)
                {
                    this.OnPropertyChanged(SectionHeaderBackgroundPropertyName, oldValue, _sectionHeaderBackground);
                }
            }
        }

        /// <summary>
        /// Gets or sets text color of default values cell.
        /// </summary>
        /// <seealso cref="Column.CellTextColor"/>
		/// <seealso cref="Typed.SectionHeaderTextColor"/>
		/// <seealso cref="GridView.SectionHeaderTextColor"/>
		public Brush SectionHeaderTextColor
        {
            get
            {
                return _sectionHeaderTextColor;
            }
            set
            {
                var oldValue = _sectionHeaderTextColor;
                _sectionHeaderTextColor = value;
                if (oldValue != _sectionHeaderTextColor)
                {
                    this.OnPropertyChanged(SectionHeaderTextColorPropertyName, oldValue, _sectionHeaderTextColor);
                }
            }
        }

        /// <summary>
        /// Gets or sets the default font of the text values of grid records.
        /// </summary>
		/// <seealso cref="Typed.SectionHeaderTextStyle"/>		
		/// <seealso cref="GridView.SectionHeaderTextStyle"/>		
		/// <seealso cref="Column.SectionHeaderTextStyle"/>		
		[WpfSuppressWidgetMemberAttribute]
        [WidgetFontPropertyAttribute("SectionHeader", "text", "Verdana", 13, false, false)]
        public FontInfo SectionHeaderTextStyle
        {
            get
            {
                return _sectionHeaderTextStyle;
            }
            set
            {
                var oldValue = _sectionHeaderTextStyle;
                _sectionHeaderTextStyle = value;

                if (oldValue != _sectionHeaderTextStyle)
                {
                    OnPropertyChanged(SectionHeaderTextStylePropertyName, oldValue, _sectionHeaderTextStyle);
                }
            }
        }

        /// <summary>
        /// Gets or sets the default background color for cells in summary row columns.
        /// </summary>
        /// <seealso cref="Column.SummaryBackground"/>
		/// <seealso cref="Typed.SummaryRootTextColor"/>
		/// <seealso cref="GridView.SummaryRootTextColor"/>
		public Brush SummaryRootTextColor
        {
            get
            {
                return _summaryRootTextColor;
            }
            set
            {
                var oldValue = _summaryRootTextColor;
                _summaryRootTextColor = value;
                if (oldValue != _summaryRootTextColor)
                {
                    this.OnPropertyChanged(SummaryRootTextColorPropertyName, oldValue, _summaryRootTextColor);
                }
            }
        }

        /// <summary>
        /// Gets or sets the default background brush of summary header.
        /// </summary>
        /// <seealso cref="Column.SummaryBackground"/>
		/// <seealso cref="Typed.SummarySectionTextColor"/>
		/// <seealso cref="GridView.SummarySectionTextColor"/>
		public Brush SummarySectionTextColor
        {
            get
            {
                return _summarySectionTextColor;
            }
            set
            {
                var oldValue = _summarySectionTextColor;
                _summarySectionTextColor = value;
                if (oldValue != _summarySectionTextColor)
                {
                    this.OnPropertyChanged(SummarySectionTextColorPropertyName, oldValue, _summarySectionTextColor);
                }
            }
        }

		/// <summary>
		/// Gets or sets the default background color for cells in summary row columns that hold a summary name.
		/// </summary>
		/// <seealso cref="Typed.SummaryRootNameTextColor"/>
		/// <seealso cref="GridView.SummaryRootNameTextColor"/>
		/// <seealso cref="Column.SummaryBackground"/>
		public Brush SummaryRootNameTextColor
        {
            get
            {
                return _summaryRootNameTextColor;
            }
            set
            {
                var oldValue = _summaryRootNameTextColor;
                _summaryRootNameTextColor = value;
                if (oldValue != _summaryRootNameTextColor)
                {
                    this.OnPropertyChanged(SummaryRootNameTextColorPropertyName, oldValue, _summaryRootNameTextColor);
                }
            }
        }

		/// <summary>
		/// Gets or sets the default background brush of summary header cells that hold summary names.
		/// </summary>
		/// <seealso cref="Typed.SummarySectionNameTextColor"/>
		/// <seealso cref="GridView.SummarySectionNameTextColor"/>
		/// <seealso cref="Column.SummaryBackground"/>
		public Brush SummarySectionNameTextColor
        {
            get
            {
                return _summarySectionNameTextColor;
            }
            set
            {
                var oldValue = _summarySectionNameTextColor;
                _summarySectionNameTextColor = value;
                if (oldValue != _summarySectionNameTextColor)
                {
                    this.OnPropertyChanged(SummarySectionNameTextColorPropertyName, oldValue, _summarySectionNameTextColor);
                }
            }
        }

		/// <summary>
		/// Gets or sets the default background brush of summary header bar columns while they are active.
		/// </summary>
		/// <seealso cref="Typed.SummaryRootSelectedBackground"/>
		/// <seealso cref="GridView.SummaryRootSelectedBackground"/>
		public Brush SummaryRootSelectedBackground
        {
            get
            {
                return _summaryRootSelectedBackground;
            }
            set
            {
                var oldValue = _summaryRootSelectedBackground;
                _summaryRootSelectedBackground = value;
                if (oldValue != _summaryRootSelectedBackground)
                {
                    this.OnPropertyChanged(SummaryRootSelectedBackgroundPropertyName, oldValue, _summaryRootSelectedBackground);
                }
            }
        }

		/// <summary>
		/// Gets or sets the default background brush of summary header columns while they are active.
		/// </summary>
		/// <seealso cref="Column.SummaryBackground"/>
		/// <seealso cref="Typed.SummarySectionSelectedBackground"/>
		/// <seealso cref="GridView.SummarySectionSelectedBackground"/>
		public Brush SummarySectionSelectedBackground
        {
            get
            {
                return _summarySectionSelectedBackground;
            }
            set
            {
                var oldValue = _summarySectionSelectedBackground;
                _summarySectionSelectedBackground = value;
                if (oldValue != _summarySectionSelectedBackground)
                {
                    this.OnPropertyChanged(SummarySectionSelectedBackgroundPropertyName, oldValue, _summarySectionSelectedBackground);
                }
            }
        }

        /// <summary>
        /// Gets or sets the default font of the text values of grid records.
        /// </summary>
        /// <seealso cref="Typed.SummaryTextStyle"/>		
		/// <seealso cref="Column.SummaryTextStyle"/>		
		/// <seealso cref="GridView.SummaryTextStyle"/>		
		/// <seealso cref="Typed.SummarySectionTextStyle"/>		
		[WpfSuppressWidgetMemberAttribute]
        [WidgetFontPropertyAttribute("Summary", "text", "Verdana", 13, false, false)]
        public FontInfo SummaryTextStyle
        {
            get
            {
                return _summaryTextStyle;
            }
            set
            {
                var oldValue = _summaryTextStyle;
                _summaryTextStyle = value;

                if (oldValue != _summaryTextStyle)
                {
                    OnPropertyChanged(SummaryTextStylePropertyName, oldValue, _summaryTextStyle);
                }
            }
        }

        /// <summary>
        /// Gets or sets the default font of the text values of grid records.
        /// </summary>
        /// <seealso cref="Typed.SummaryTextStyle"/>		
        /// <seealso cref="Column.SummaryTextStyle"/>		
        /// <seealso cref="GridView.SummaryTextStyle"/>		
        /// <seealso cref="Typed.SummarySectionTextStyle"/>		
        [WpfSuppressWidgetMemberAttribute]
        [WidgetFontPropertyAttribute("SummarySection", "text", "Verdana", 13, false, false)]
        public FontInfo SummarySectionTextStyle
        {
            get
            {
                return _summarySectionTextStyle;
            }
            set
            {
                var oldValue = _summarySectionTextStyle;
                _summarySectionTextStyle = value;

                if (oldValue != _summarySectionTextStyle)
                {
                    OnPropertyChanged(SummarySectionTextStylePropertyName, oldValue, _summarySectionTextStyle);
                }
            }
        }
#endregion //Cell styling
#region Sizing
        /// <summary>
        /// Gets or sets the width of the area between the main data area and the pinned area.
        /// </summary>
        /// <seealso cref="Typed.PinnedAreaSeparatorWidth"/>
        /// <seealso cref="GridView.PinnedAreaSeparatorWidth"/>
        [JAVASuppressWidgetMemberAttribute]
        [TreatAsDPAttribute]
        [WidgetDefaultNumberAttribute(2)]
        public int PinnedAreaSeparatorWidth
        {
            get
            {
                return this._pinnedAreaSeparatorWidth;
            }
            // No range check is made, so zero or negative widths are stored as given and passed on
            // in the notification.
            set
            {
                int lastVal = this._pinnedAreaSeparatorWidth;
                this._pinnedAreaSeparatorWidth = value;
                if (lastVal != _pinnedAreaSeparatorWidth)
                {
                    this.OnPropertyChanged(PinnedAreaSeparatorWidthPropertyName, lastVal, _pinnedAreaSeparatorWidth);
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the header separator.
        /// </summary>
        /// <seealso cref="Typed.HeaderSeparatorWidth"/>
        /// <seealso cref="GridView.HeaderSeparatorWidth"/>
        [JAVASuppressWidgetMemberAttribute]
        [TreatAsDPAttribute]
        [WidgetDefaultNumberAttribute(1)]
        public int HeaderSeparatorWidth
        {
            get
            {
                return this._headerSeparatorWidth;
            }
            // No range check is made, so zero or negative widths are stored as given.
            set
            {
                int lastVal = this._headerSeparatorWidth;
                this._headerSeparatorWidth = value;
                if (lastVal != this._headerSeparatorWidth)
                {
                    this.OnPropertyChanged(HeaderSeparatorWidthPropertyName, lastVal, _headerSeparatorWidth);
                }
            }
        }

        internal int CalculateHeaderSeparatorBorderWidth(int width)
        {
            return 0;
        }

#endregion

        /// <summary>
        /// Gets or sets the background brush of the header line that appears between the header area and the content area.
        /// </summary>
        /// <seealso cref="Typed.HeaderSeparatorBackground"/>
        /// <seealso cref="GridView.HeaderSeparatorBackground"/>
        public Brush HeaderSeparatorBackground
        {
            get
            {return this._headerSeparatorBackground;}
            // Brushes are compared with !=, and a notification is raised only on a difference.
            set
            {
                Brush lastVal = this._headerSeparatorBackground;
                this._headerSeparatorBackground = value;
                if (lastVal != this._headerSeparatorBackground)
                {
                    this.OnPropertyChanged(HeaderSeparatorBackgroundPropertyName, lastVal, this._headerSeparatorBackground);
                }
                                
            }
        }

        /// <summary>
        /// Gets or sets the background brush of the header area.
        /// </summary>
        /// <seealso cref="Column.HeaderBackground"/>
        /// <seealso cref="Typed.HeaderBackground"/>
        /// <seealso cref="GridView.HeaderBackground"/>
        /// <seealso cref="DataGridView.HeaderBackground"/>
        public Brush HeaderBackground
        {
            get { return this._headerBackground; }
            set
            {
                Brush lastVal = this._headerBackground;
                this._headerBackground = value;
                if (lastVal != this._headerBackground)
                {
                    this.OnPropertyChanged(HeaderBackgroundPropertyName, lastVal, _headerBackground);
                }
                
            }
        }

        /// <summary>
        /// Gets or sets the text color of the header area.
        /// </summary>
        /// <seealso cref="Column.HeaderTextColor"/>
        /// <seealso cref="Typed.HeaderTextColor"/>
        /// <seealso cref="DataGridView.HeaderTextColor"/>
        /// <seealso cref="GridView.HeaderTextColor"/>
        public Brush HeaderTextColor
        {
            get { return this._headerTextColor; }
            set
            {
                Brush lastVal = this._headerTextColor;
                this._headerTextColor = value;
                if (lastVal != this._headerTextColor)
                {
                    this.OnPropertyChanged(HeaderTextColorPropertyName, lastVal, _headerTextColor);
                }
                
            }
        }

        /// <summary>
        /// Font for the header.
        /// </summary>
        /// <seealso cref="Typed.HeaderTextStyle"/>
        /// <seealso cref="Column.HeaderTextStyle"/>
        /// <seealso cref="DataGridView.HeaderTextStyle"/>
        /// <seealso cref="GridView.HeaderTextStyle"/>
        [WpfSuppressWidgetMemberAttribute]
        [WidgetFontPropertyAttribute("Header", "text", "Verdana", 13, false, false)]
        public FontInfo HeaderTextStyle
        {
            get { return this._headerTextStyle; }
            // The font is compared with !=, and a notification is raised only on a difference.
            set
            {
                FontInfo lastVal = this._headerTextStyle;
                this._headerTextStyle = value;
                if (lastVal != this._headerTextStyle)
                {
                    this.OnPropertyChanged(HeaderTextStylePropertyName, lastVal, _headerTextStyle);
                }
                
            }
        }

        /// <summary>
        /// Gets or sets the background brush of the row separator.
        /// </summary>
		/// <seealso cref="Typed.RowSeparatorBackground"/>
		/// <seealso cref="GridView.RowSeparatorBackground"/>
		public Brush RowSeparatorBackground
        {
            get { return this._rowSeparatorBackground; }
            set
            {
                Brush lastVal = this._rowSeparatorBackground;
                this._rowSeparatorBackground = value;
                if (lastVal != this._rowSeparatorBackground)
                {
                    this.OnPropertyChanged(RowSeparatorBackgroundPropertyName, lastVal, _rowSeparatorBackground);
                }
            }
        }

        /// <summary>
        /// Gets or sets the background brush of the row separator for the rows pinned in sticky header.
        /// </summary>
		/// <seealso cref="Typed.RowSeparatorStickyRowBackground"/>
		/// <seealso cref="GridView.RowSeparatorStickyRowBackground"/>
		public Brush RowSeparatorStickyRowBackground
        {
            get
            {
                return this._rowSeparatorStickyRowBackground;
            }
            set
            {
                Brush lastVal = this._rowSeparatorStickyRowBackground;
                this._rowSeparatorStickyRowBackground = value;
                if (lastVal != _rowSeparatorStickyRowBackground)
                {
                    this.OnPropertyChanged(RowSeparatorStickyRowBackgroundPropertyName, lastVal, _rowSeparatorStickyRowBackground);
                }
            }
        }

        /// <summary>
        /// Gets or sets the background brush of the row separator for the last row pinned in sticky header.
        /// </summary>
        /// <seealso cref="Typed.RowSeparatorLastStickyRowBackground"/>
		/// <seealso cref="GridView.RowSeparatorLastStickyRowBackground"/>
		public Brush RowSeparatorLastStickyRowBackground
        {
            get
            {
                return this._rowSeparatorLastStickyRowBackground;
            }
            set
            {
                Brush lastVal = this._rowSeparatorLastStickyRowBackground;
                this._rowSeparatorLastStickyRowBackground = value;
                if (lastVal != _rowSeparatorLastStickyRowBackground)
                {
                    this.OnPropertyChanged(RowSeparatorLastStickyRowBackgroundPropertyName, lastVal, _rowSeparatorLastStickyRowBackground);
                }
            }
        }

        /// <summary>
        /// Gets or sets the background brush of the row separator for the rows pinned in vertical fixed layout area.
        /// </summary>
        /// <seealso cref="Typed.RowSeparatorPinnedRowBackground"/>
		/// <seealso cref="GridView.RowSeparatorPinnedRowBackground"/>
        public Brush RowSeparatorPinnedRowBackground
        {
            get
            {
                return this._rowSeparatorPinnedRowBackground;
            }
            set
            {
                Brush lastVal = this._rowSeparatorPinnedRowBackground;
                this._rowSeparatorPinnedRowBackground = value;
                if (lastVal != this._rowSeparatorPinnedRowBackground)
                {
                    this.OnPropertyChanged(RowSeparatorPinnedRowBackgroundPropertyName, lastVal, _rowSeparatorPinnedRowBackground);
                }
            }
        }

        /// <summary>
        /// Gets or sets the width of the column resizing separator.
        /// </summary>
        /// <remarks>
        /// <p class="body">
        /// You can give far more attention to areas that need separation by decorating the separator with the column resizing.
        /// You can define its width, visual appearance and available functionality.
        /// </p>
        /// </remarks>
        /// <seealso cref="Typed.ColumnResizingSeparatorWidth"/>
        [XamSuppressWidgetMemberAttribute]
        [TreatAsDPAttribute]
        [WidgetDefaultNumberAttribute(5)]
        [JAVASuppressWidgetMemberAttribute]
        public int ColumnResizingSeparatorWidth
        {
            get
            {
                return this._columnResizingSeparatorWidth;
            }
            // The notification passes value as the new value. That equals the field at this point,
            // because it was just assigned.
            set
            {
                int lastVal = this._columnResizingSeparatorWidth;
                this._columnResizingSeparatorWidth = value;
                if (lastVal != this._columnResizingSeparatorWidth)
                {
                    this.OnPropertyChanged(ColumnResizingSeparatorWidthPropertyName, lastVal, value);
                }
            }
        }
    }
}
