using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;
using System;
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Turns header clicks into changes of the grid's SortDescriptions, following its
	/// HeaderClickAction.
	/// </summary>
	class SortManager
	{
		Grid _grid;
		#region Constructor
		public SortManager(Grid grid)
		{
			_grid = grid;
		}
		#endregion  //Constructor

		#region Methods

		#region Public Methods

		#region CycleToNextSortDirectionForColumn
		/// <summary>
		/// Moves to the next sort direction for a specified column depending on the GirdHeaderClickAction chosen by the user.
		/// </summary>
		/// <returns>True if sort operation occured, False if no sort operation required.</returns>
		/// <remarks>
		/// Cycles to next sort order in the following fashion:
		/// Single Sort Enabled:
		/// 	None       => Ascending
		/// 	Ascending  => Descending
		/// 	Descending => Ascending
		/// TriState Sort Enabled:
		/// 	None       => Ascending
		/// 	Ascending  => Descending
		/// 	Descending => None
		/// </remarks>
		public bool CycleToNextSortDirectionForColumn(Column column)
		{
			if (null == column)
				return false;

			// The key of the column to be manipulate.
			string columnKey = column.PropertyPath;

			// Get our sort manager and its description collection
			ColumnSortDescriptionCollection sortDescriptions = this._grid.SortDescriptions;

			ColumnSortDescription columnSortDescription = this.GetSortDescriptionForColumn(columnKey, sortDescriptions);

			// A column with no description counts as None.
			ColumnSortDirection existingColumnSortDirection =
				null == columnSortDescription
					? ColumnSortDirection.None
					: ListSortDirection.Ascending == columnSortDescription.SortDirection
						? ColumnSortDirection.Ascending
						: ColumnSortDirection.Descending;

			// Both the single-column and the multi-column tri-state modes let a third click remove
			// the sort.
			bool useTriStateSort =
				this._grid.HeaderClickAction == HeaderClickAction.SortByMultipleColumnsTriState ||
				this._grid.HeaderClickAction == HeaderClickAction.SortByOneColumnOnlyTriState;

			ColumnSortDirection newColumnSortDirection =
				this.GetNextSortDirection(existingColumnSortDirection, useTriStateSort);

			this.SetSortDirection(column, newColumnSortDirection);

			return true;
		}
		#endregion  //CycleToNextSortDirectionForColumn

		#region SetSortDirection
		/// <summary>
		/// Sets the sort direction of a specified column
		/// </summary>
		/// <returns>True if sort operation occured, False otherwise</returns>
		public bool SetSortDirection(Column column, ColumnSortDirection newColumnSortDirection)
		{
			if (null == column)
				return false;

			// The key of the column to be manipulate.
			string columnKey = column.PropertyPath;

			// Get our sort manager and its description collection
			ColumnSortDescriptionCollection sortDescriptions = this._grid.SortDescriptions;

			ColumnSortDescription columnSortDescription = this.GetSortDescriptionForColumn(columnKey, sortDescriptions);

			return this.SetSortDirection(columnKey, newColumnSortDirection, columnSortDescription);
		}

		private bool isInSetSortDirection = false;

		private bool SetSortDirection(string columnKey, ColumnSortDirection newColumnSortDirection, ColumnSortDescription existingColumnSortDescription)
		{
			// Re-entry guard: a nested call made while the collection is being changed returns
			// false and leaves the descriptions untouched. The finally block always clears the
			// flag, even if a collection operation throws.
			if (this.isInSetSortDirection)
				return false;
			this.isInSetSortDirection = true;
			try
			{
				// Get our sort manager and its description collection
				ColumnSortDescriptionCollection sortDescriptions = this._grid.SortDescriptions;

				// The position is taken before removal so that, in multi-column modes, the new
				// description goes back into the same priority slot. For example, [A,B,C] with B
				// clicked gives index 1, then [A,C], then [A,B',C]. The index is -1 when there is
				// no existing description, and the new one is appended.
				int index = sortDescriptions.IndexOf(existingColumnSortDescription);

				bool useMultipleColumnSort =
					this._grid.HeaderClickAction == HeaderClickAction.SortByMultipleColumns ||
					this._grid.HeaderClickAction == HeaderClickAction.SortByMultipleColumnsTriState;

				// If an existing collection exists, remove it
				if (null != existingColumnSortDescription)
				{
					sortDescriptions.Remove(existingColumnSortDescription);
				}

				// If we do not accept multiple column sorts,
				// reset the sort descriptions collection before
				// insertting our newly created sort descriptor
				if (!useMultipleColumnSort)
				{
					// In single-column modes every other column's sort is dropped, so at most one
					// description is left after this call.
					sortDescriptions.Clear();
				}

				// Indicates whether to put the result of the sort into the sort descriptions
				if (ColumnSortDirection.Ascending == newColumnSortDirection ||
					ColumnSortDirection.Descending == newColumnSortDirection)
				{
					ListSortDirection listSortDirection = (ColumnSortDirection.Ascending == newColumnSortDirection)
						? ListSortDirection.Ascending
						: ListSortDirection.Descending;

					// Let the column activate the clause
					ColumnSortDescription newColumnSortDescription =
						new ColumnSortDescription(columnKey, listSortDirection);

					if (useMultipleColumnSort && index >= 0)
						sortDescriptions.All.Insert(index, newColumnSortDescription);
					else
						sortDescriptions.Add(newColumnSortDescription);
				}
				return true;
			}
			finally
			{
				this.isInSetSortDirection = false;
			}
		}
		#endregion  //SetSortDirection

		#region ClearAllButPrimarySortDescription
		public void ClearAllButPrimarySortDescription()
		{
			// Get our sort manager and its description collection
			ColumnSortDescriptionCollection sortDescriptions = this._grid.SortDescriptions;

			int count = sortDescriptions.All.Count;
			if (count > 1)
			{
				// The loop walks down from the end and stops before index 0, so only the primary
				// sort description is kept.
				for (int i = count - 1; i > 0; i--)
				{
					sortDescriptions.All.RemoveAt(i);
				}
			}
		}
		#endregion  //ClearAllButPrimarySortDescription
		#endregion  //Public Methods

		#region Private Methods

		#region GetSortDescriptionForColumn
		private ColumnSortDescription GetSortDescriptionForColumn(string columnKey, ColumnSortDescriptionCollection sortDescriptions)
		{
			if (null == sortDescriptions || sortDescriptions.All.Count < 1)
				return null;

			for (int i = 0; i < sortDescriptions.All.Count; i++)
			{
				ColumnSortDescription columnSortDescription = sortDescriptions.All[i];
				// The first description whose PropertyPath equals the key (ordinal string
				// equality) is returned. Any later duplicates are not seen.
				if (columnSortDescription.PropertyPath == columnKey)
				{
					return columnSortDescription;
				}
			}
			return null;
		}
		#endregion  //GetSortDescriptionForColumn

		#region GetNextSortDirection
		private ColumnSortDirection GetNextSortDirection(ColumnSortDirection existingColumnSortDirection, bool isTriState)
		{
			if (isTriState)
			{
				switch (existingColumnSortDirection)
				{
					case ColumnSortDirection.None:
						return ColumnSortDirection.Ascending;
					case ColumnSortDirection.Ascending:
						return ColumnSortDirection.Descending;
					case ColumnSortDirection.Descending:
						return ColumnSortDirection.None;
				}
			}
			else // !isTriState
			{
				// Without tri-state the result is never None, and Descending wraps back to
				// Ascending.
				if (ColumnSortDirection.None == existingColumnSortDirection || ColumnSortDirection.Descending == existingColumnSortDirection)
				{
					return ColumnSortDirection.Ascending;
				}
				return ColumnSortDirection.Descending;
			}
			// Reached only in tri-state mode with a value outside the three handled cases.
			return ColumnSortDirection.None;
		}
		#endregion  //GetNextSortDirection

		#endregion  //Private Methods

		#endregion  //Methods
	}
}
