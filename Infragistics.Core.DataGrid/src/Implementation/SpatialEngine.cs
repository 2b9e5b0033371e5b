/*
 * Computes grid layout on a VisualModel and keeps cell models aligned with it.
 * InvalidateLayoutData rebuilds sections and column infos from the Grid and its adapter, refills
 * the pinned-column caches, then calls InvalidateRenderIndexes and InvalidateColumnWidths, which
 * hands star-sized columns to UpdateStarWidths. The offset, positioning and render-index methods
 * read the widths and caches those passes leave behind. The mutation methods rekey cell models in
 * each GridLayer and move spacer collections when rows or columns are inserted, removed, reset or
 * moved. OnColumnMoved relies on YankColumn parking the moving column's models at a temporary
 * index and its spacers in _yankedSpacers until they are restored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core;
using Infragistics.Controls;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Controls.Grid;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class SpatialEngine
	{
		/// <summary>
		/// Called when the spatial model properties should be updated.
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="model"></param>
		/// <param name="availableWidth"></param>
		public void InvalidateLayoutData(Grid controller, VisualModel model, int availableWidth)
		{			
			// Height is built up in order: top inset, then the full header, then each section's
			// total height, and finally the bottom inset at the end of the method.
			model.AbsoluteHeight = 0;
			model.AbsoluteWidth = 0;

			model.AbsoluteHeight = (int)controller.Inset.Top;
			model.FixedRowHeight = (int)controller.Inset.Top;

			model.Sections.Clear();
			// Keeps the current ColumnInfo objects by UniqueID before ResetColumns clears the
			// list, so surviving columns get their old object back below. Dictionary.Add throws on
			// a duplicate key, so UniqueIDs must be distinct.
			_previousColumns.Clear();
			for (int i = 0; i < controller.Model.Columns.Count; i++)
			{
				_previousColumns.Add(controller.Model.Columns[i].UniqueID , controller.Model.Columns[i]);
			}

			model.ResetColumns();
			model.FixedColumnWidthLeft = 0;
			model.FixedColumnWidthRight = 0;

			// -1 means no such column has been found yet; the column loop fills these in.
			model.FirstNormalColumn = -1;
			model.FirstRightPinnedColumn = -1;

			controller.Model.ColumnSpacing = controller.ColumnSpacingWidth;

			// Without an adapter, the model keeps only the reset values and the top inset. No
			// sections or columns are added and widths are not recalculated.
			if (controller.Adapter == null)
			{
				return;
			}

			int sectionCt = controller.Adapter.GetSectionCount();

			// Even an adapter reporting zero sections yields one section, so Sections is never
			// empty past this point.
			sectionCt = Math.Max(1, sectionCt);

			// The separator only counts when a header is shown. For example, HeaderHeight 40 with
			// a 1-pixel separator gives FullHeaderHeight 41, while HeaderHeight 0 gives 0.
			controller.Model.HeaderRowSeparatorHeight = controller.HeaderHeight > 0 ?
				controller.RowSeparatorHeight : 0;
			controller.Model.FullHeaderHeight = controller.HeaderHeight + controller.Model.HeaderRowSeparatorHeight;
			controller.Model.HeaderHeight = controller.HeaderHeight;
			
			controller.Model.AbsoluteHeight += controller.Model.FullHeaderHeight;
			controller.Model.FixedRowHeight += controller.Model.FullHeaderHeight;

			controller.Model.InsetLeft = controller.Inset.Left;
			controller.Model.InsetRight = controller.Inset.Right;
			controller.Model.InsetTop = controller.Inset.Top;
			controller.Model.InsetBottom = controller.Inset.Bottom;

			for (int i = 0; i < sectionCt; i++)
			{
				SectionInfo section = new SectionInfo();
				section.Index = i;
				// Each section starts where the running height currently ends; adding its
				// ResolveTotalHeight below moves the start of the next section past it.
				section.Offset = model.AbsoluteHeight;
				section.RowCount = controller.Adapter.GetRowCount();
				section.HeaderHeight = controller.SectionHeaderHeight;
				section.FooterHeight = controller.SectionFooterHeight;

				section.RowSeparatorHeight = controller.RowSeparatorHeight;
				section.RowSpacing = controller.RowSpacingHeight;
				section.RowHeight = controller.RowHeight;
				// For example, 100 rows of height 30 give a TotalRowHeight of 3000.
				section.TotalRowHeight = section.RowCount * section.RowHeight;

				controller.Model.AbsoluteHeight += section.ResolveTotalHeight();
				
				controller.Model.Sections.Add(section);
			}

			// now, we'll create new column info's...

			ColumnWidth defaultWidthPixels = controller.DefaultColumnWidth;
			double defaultMinWidthBeforeUpdate = controller.DefaultColumnMinWidth;

			this._pendingColumnShowingAnimation.Clear();

			// The caches are refilled in column order, so each holds ascending column indexes.
			// GetRenderedColumnIndex depends on them being current.
			this._cachePinnedLeft.Clear();
			this._cachePinnedRight.Clear();
			for (int i = 0; i < controller.ActualColumns.Count; i++)
			{
				ColumnInfo info = new ColumnInfo();
				if (this._previousColumns.ContainsKey(controller.ActualColumns[i].UniqueId))
				{
					// Reusing the old object keeps state this loop does not set. For example, a
					// column that is neither Hidden nor Visible keeps its previous
					// LeftPercentOffset.
					info = _previousColumns[controller.ActualColumns[i].UniqueId];
				}

				info.Index = i;
				Column tempColumn = controller.ActualColumns[i];

				info.Key = tempColumn.PropertyPath;
				info.UniqueID = tempColumn.UniqueId;

				if (tempColumn.State == ColumnStates.Hidden)
				{
					// GetVisibleRatio reads the absolute value of this offset. -1 gives a ratio of
					// 0 and 0 gives a ratio of 1, so hidden columns add no star weight.
					info.LeftPercentOffset = -1;
				}

				if (tempColumn.State == ColumnStates.Visible)
				{
					info.LeftPercentOffset = 0;
				}

				info.State = tempColumn.State;

                ColumnWidth resolvedSize = null; 
				
				ColumnWidth colWidth = tempColumn.Width;
                resolvedSize = colWidth == null ? defaultWidthPixels : colWidth;

				// Start with the default min width, which might override our Max Value Number for NaN on desktop.
				// So Math.Max it.
				double minWidth = 0;
				// Worked example: a default minimum of 50 and a width minimum of 80 give 80. A
				// column MinWidth of 20 then replaces that with 20. NaN values are skipped at each
				// step.
				if (!double.IsNaN(defaultMinWidthBeforeUpdate))
					minWidth = defaultMinWidthBeforeUpdate;

				if (!double.IsNaN(resolvedSize.MinimumWidth) && resolvedSize.MinimumWidth > 0)
					minWidth = Math.Max(minWidth, resolvedSize.MinimumWidth);

				// the column width min setting should always win... 
				if (!double.IsNaN(tempColumn.MinWidth))
					minWidth = tempColumn.MinWidth;


				info.Width = resolvedSize;
				info.MinWidth = minWidth;

				info.FixedPosition = tempColumn.Pinned;
				// Starts as the model index; InvalidateRenderIndexes rewrites it when any column
				// is pinned.
				info.RenderedIndex = i;

				if (info.FixedPosition == PinnedPositions.Left)
				{
					this._cachePinnedLeft.Add(i);
				}
				if (info.FixedPosition == PinnedPositions.Right)
				{
					this._cachePinnedRight.Add(i);
				}

				// Only columns that are not hiding or hidden can become the first normal or first
				// right-pinned column.
				if (tempColumn.State != ColumnStates.Hiding &&
					tempColumn.State != ColumnStates.Hidden)
				{

					if (tempColumn.Pinned == PinnedPositions.None && model.FirstNormalColumn == -1)
					{
						model.FirstNormalColumn = i;
					}


					if (model.FirstRightPinnedColumn == -1 &&
						tempColumn.Pinned == PinnedPositions.Right)
					{
						model.FirstRightPinnedColumn = i;
					}
				}

				controller.Model.AddColumn(info);
			}

			// Must follow the loop, because rendered indexes are computed from the pinned caches
			// it just filled.
			this.InvalidateRenderIndexes(model);

			// Reused infos are now in the model, so the snapshot is dropped until the next
			// rebuild.
			this._previousColumns.Clear();
			
			controller.Model.FixedColumnWidthLeft = 0;
			controller.Model.FixedColumnWidthRight = 0;
			this.InvalidateColumnWidths(controller, model, availableWidth);
			controller.EffectManager.ForceTickRows();
			// Added only after the width pass, closing the height sum begun with the top inset.
			controller.Model.AbsoluteHeight += (int)controller.Inset.Bottom;

		}

		#region Render Indexes

		public void InvalidateRenderIndexes(VisualModel model)
		{
            // With nothing pinned, the rendered order equals the model order, so the existing
            // RenderedIndex values stand.
            if(this._cachePinnedLeft.Count > 0 || this._cachePinnedRight.Count > 0)
            {
                for (int i = 0; i < model.Columns.Count; i++)
                {
                    model.Columns[i].RenderedIndex = this.GetRenderedColumnIndex(model.Columns[i].FixedPosition,								i, model);
                }
            }
		}

		#endregion

		#region widths

		/// <summary>
		/// Two running sums are kept. totalWidth counts every fixed-width column, hidden or not.
		/// absoluteWidth counts only non-hidden ones. Both start with one leading ColumnSpacing.
		/// FullWidth ignores shift amounts. The list named nonStarColumns collects the star-sized
		/// columns, which are sized afterwards by UpdateStarWidths.
		/// </summary>
		public void InvalidateColumnWidths(Grid controller, VisualModel model, int availableWidth)
		{
			model.AbsoluteWidth = 0;
			model.FullWidth = 0;
			model.FixedColumnWidthLeft = 0;
			model.FixedColumnWidthRight = 0;

			int totalWidth = controller.Model.ColumnSpacing;
			int absoluteWidth = controller.Model.ColumnSpacing;


			double totalStarCount = 0;
			var nonStarColumns = new List<ColumnInfo>();
			var spacers = model.Spacers;
		
			foreach (var col in model.Columns)
			{
				if (col.Width.IsStarSized)
				{
					// Star weight is scaled by visibility. For example, a 2* column half slid out
					// (offset 0.5) contributes 1 to the star total.
					totalStarCount += col.Width.Value * this.GetVisibleRatio(col);
					nonStarColumns.Add(col);
				}
				else
				{
					// The width is converted to pixels, raised to at least MinWidth, then
					// truncated to int. For example, a width of 100 with MinWidth 120 gives 120.
					col.ActualWidth = (int)Math.Max(Portable.DeviceUtils.ToPixelUnits(col.Width.Value), col.MinWidth);
					if (col.State != ColumnStates.Hidden)
					{
						// A moving column counts its full width; other columns subtract their
						// rounded shift amount, so columns animating in or out take partial space.
						if (col.State == ColumnStates.Moving)
						{
							absoluteWidth += col.ActualWidth + controller.Model.ColumnSpacing;
						}
						else
						{
							absoluteWidth += col.ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(col.GetShiftAmount(model));
						}
						model.FullWidth += col.ActualWidth + controller.Model.ColumnSpacing;

						if (col.FixedPosition == PinnedPositions.Left)
						{
							model.FixedColumnWidthLeft += col.ActualWidth + model.ColumnSpacing - (int)Math.Round(col.GetShiftAmount(model));
						}

						if (col.FixedPosition == PinnedPositions.Right)
						{
							model.FixedColumnWidthRight += col.ActualWidth + model.ColumnSpacing - (int)Math.Round(col.GetShiftAmount(model));
						}
					}

					// totalWidth += spacer + column width - any offset.
					if (col.State == ColumnStates.Moving)
					{
						totalWidth += col.ActualWidth + controller.Model.ColumnSpacing;
					}
					else
					{
						totalWidth += col.ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(col.GetShiftAmount(model));
					}
				}
			}

			// Drops one trailing spacing from the left pinned area, floored at 0. For example, two
			// left columns of 100 with spacing 2 sum to 204 and become 202.
			model.FixedColumnWidthLeft = Math.Max(0, model.FixedColumnWidthLeft - model.ColumnSpacing);

			if (totalStarCount > 0)
			{
				// Star columns share whatever width the fixed columns left, so they are sized only
				// after this loop has finished totalWidth.
				absoluteWidth = UpdateStarWidths(controller, model, availableWidth, totalWidth, absoluteWidth, totalStarCount, nonStarColumns);
			}

			controller.Model.AbsoluteWidth = absoluteWidth;

			// Insets are added only after star sizing, because UpdateStarWidths subtracts them
			// from the available width itself.
			controller.Model.AbsoluteWidth += (int)(controller.Inset.Left + controller.Inset.Right);
			controller.Model.FullWidth += (int)(controller.Inset.Left + controller.Inset.Right);
		
		}
	  
		/// <summary>
		/// Gets the visible ratio (vr) of the column. A hidden column has a vr of 0, a moving column a vr of 1.
		/// </summary>
		/// <param name="col"></param>
		/// <returns></returns>
		internal double GetVisibleRatio(ColumnInfo col)
		{
            if (col.State == ColumnStates.Moving)
            {
                return 1;
            }
			if (col.State == ColumnStates.Hidden)
			{
				return 0;
			}

			// Worked example: an offset of -0.25 gives 0.75, and an offset of 1.5 is clamped to 1
			// and gives 0.
			return 1.0 - Math.Max(0, (Math.Min(1, Math.Abs(col.LeftPercentOffset))));
		}

		#region STAR WIDTHS

		/// <summary>
		/// Updates star-sized widths for columns and the spacers which are in front of them.
		/// </summary>
		/// <param name="controller"></param>
		/// <param name="model"></param>
		/// <param name="availableWidth"></param>
		/// <param name="totalWidth"></param>
		/// <param name="absoluteWidth"></param>
		/// <param name="starCount"></param>
		/// <param name="starCols"></param>
		/// <returns></returns>
		private static int UpdateStarWidths(Grid controller, VisualModel model, int availableWidth, int totalWidth, int absoluteWidth, double starCount, List<ColumnInfo> starCols)
		{
			// The width left for star columns is the viewport minus fixed columns, insets, one
			// spacing per star column and both separators. For example, 1000 - 302 - 0 - 2×2 - 0 =
			// 694.
			availableWidth -= totalWidth;
			availableWidth -= (int)(controller.Inset.Left + controller.Inset.Right);
			availableWidth -= starCols.Count * controller.Model.ColumnSpacing;
			availableWidth -= controller.Model.SeparatorLeft + controller.Model.SeparatorRight;

			int widthSoFar = 0;
			// An int divided by a double, so this is a fractional per-star width; with 694 and 2
			// stars it is 347.
			double targetUnitWidth = availableWidth / starCount;
			if (targetUnitWidth < 0)
				targetUnitWidth = 0;

			if (availableWidth < 0)
				availableWidth = 0;

			bool anyTooSmall = false;
			var ignore = new HashSet<ColumnInfo>();

			// The flag is inverted by its name: each pass sets it true, and a column found below
			// its minimum sets it false to force another pass. Passes repeat until none is found
			// or no star weight remains.
			while (starCount > 0 && !anyTooSmall)
			{
				anyTooSmall = true;

				foreach (ColumnInfo col in starCols)
				{
					if (!ignore.Contains(col) &&
						col.MinWidth > targetUnitWidth * col.Width.Value)
					{
						// we've got one too small.  
						anyTooSmall = false;
						// A column pinned at its minimum lowers starCount by one, not by its star
						// value, and joins the ignore set so later passes skip it.
						starCount--;
						ignore.Add(col);

						// Worked example: with 694 available and two 1* columns where one has
						// MinWidth 500, the unit is 347. That column is set to 500, 502 (with
						// spacing 2) is taken from the available width, and the unit becomes 192
						// for the next pass.
						col.ActualWidth = (int)col.MinWidth;
						// A moving column pinned at its minimum takes nothing from the available
						// width or the totals.
						if (col.State != ColumnStates.Moving)
						{
							if (col.State != ColumnStates.Hidden)
							{
								absoluteWidth += col.ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(col.GetShiftAmount(model));
								model.FullWidth += col.ActualWidth + controller.Model.ColumnSpacing;
							}

							int temp = col.ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(col.GetShiftAmount(model));
							totalWidth += temp;
							availableWidth -= temp;
						}
					}
				}
				targetUnitWidth = availableWidth / starCount;
			}

			if (availableWidth < 0)
				availableWidth = 0;

			double widthSoFarDouble = 0;
			// The second pass adds each ignored column to the pinned totals and sizes the rest
			// from the final unit width.
			foreach (ColumnInfo col in starCols)
			{
				if (ignore.Contains(col))
				{
					// this has already been set... but we need to update left/right spacers if this is a right/left column
					if (col.FixedPosition == PinnedPositions.Left)
					{
						controller.Model.FixedColumnWidthLeft += col.ActualWidth + controller.Model.ColumnSpacing;
					}
					if (col.FixedPosition == PinnedPositions.Right)
					{
						controller.Model.FixedColumnWidthRight += col.ActualWidth + controller.Model.ColumnSpacing;
					}
				}
				else
				{
					double thisWidth = Math.Max(col.MinWidth, targetUnitWidth * col.Width.Value);
					double widthSoFarDoublePost = widthSoFarDouble + thisWidth;
					widthSoFarDouble += thisWidth;
					// Rounds up when the running total rounds up or is whole, and down otherwise,
					// so per-column rounding errors do not pile up. With spacing 0 and three
					// widths of 33.4, the running totals 33.4, 66.8 and 100.2 give 33, 34 and 33,
					// which sum to 100.
					if (Math.Round(widthSoFarDoublePost) >= widthSoFarDoublePost)
					{
						col.ActualWidth = (int)Math.Ceiling(thisWidth);
					}
					else
					{
						col.ActualWidth = (int)Math.Floor(thisWidth);
					}

					if (col.FixedPosition == PinnedPositions.Left)
					{
						controller.Model.FixedColumnWidthLeft += col.ActualWidth + controller.Model.ColumnSpacing;
					}
					if (col.FixedPosition == PinnedPositions.Right)
					{
						controller.Model.FixedColumnWidthRight += col.ActualWidth + controller.Model.ColumnSpacing;
					}
					// Every non-ignored star column adds one spacing to all the sums, whether it
					// is hidden or not.
					absoluteWidth += controller.Model.ColumnSpacing;
					totalWidth += controller.Model.ColumnSpacing;
					widthSoFar += controller.Model.ColumnSpacing;
					widthSoFarDouble += controller.Model.ColumnSpacing;
					model.FullWidth += controller.Model.ColumnSpacing;


					// only do widths for visible cols.
					if (col.State != ColumnStates.Hidden)
					{
						if (col.State == ColumnStates.Moving)
						{
							absoluteWidth += col.ActualWidth;
						}
						else
						{
							absoluteWidth += col.ActualWidth - (int)Math.Round(col.GetShiftAmount(model));
						}
						model.FullWidth += col.ActualWidth;
					}

					if (col.State == ColumnStates.Moving)
					{
						totalWidth += col.ActualWidth;
						widthSoFar += col.ActualWidth;
					}
					else
					{
						totalWidth += col.ActualWidth - (int)Math.Round(col.GetShiftAmount(model));
						widthSoFar += col.ActualWidth - (int)Math.Round(col.GetShiftAmount(model));
					}
				}
			}

			// remove any extra width.
			controller.Model.FixedColumnWidthLeft = Math.Max(0, controller.Model.FixedColumnWidthLeft - controller.Model.ColumnSpacing);

			// adjust for rounding errors.
			if (widthSoFar < availableWidth)
			{
				int delta = availableWidth - widthSoFar - controller.Model.ColumnSpacing;
				starCols[starCols.Count - 1].ActualWidth += delta;
				absoluteWidth += delta;
				totalWidth += delta;
				model.FullWidth += delta;
			}

			if (widthSoFar > availableWidth)
			{
				int delta = availableWidth - widthSoFar - controller.Model.ColumnSpacing;
				starCols[starCols.Count - 1].ActualWidth += delta;
				absoluteWidth += delta;
				totalWidth += delta;
				model.FullWidth += delta;
			}

			return absoluteWidth;
		}

		#endregion


		#endregion

		#region offsets

		/// <summary>
		/// Gets the column offset for the column index.
		/// </summary>
		/// <param name="col"></param>
		/// <param name="controller"></param>
		/// <param name="model"></param>
		/// <returns></returns>
		public int GetColumnOffset(int col, Grid controller, VisualModel model)
		{
			// Ignores controller and always applies the column's resolved left offset.
			return this.GetColumnOffset(col, model, false);
		}

		/// <summary>
		/// Gets the column offset for the column index.
		/// </summary>
		/// <param name="col">The index of the column</param>
		/// <param name="model">The model to use</param>
		/// <param name="ignoreLeftOffset">If true then the 'left' expression will be ignored.</param>
		/// <returns></returns>
		public int GetColumnOffset(int col, VisualModel model, bool ignoreLeftOffset)
		{
			// The offset stacks pinned regions in render order. Left-pinned columns sum the left
			// columns before them. Normal columns add all left-pinned widths plus the normal
			// columns before them. Right-pinned columns add all left and normal widths plus the
			// right columns before them.
			int offset = 0;

			if (model.Columns[col].FixedPosition == PinnedPositions.Left)
			{
				offset += this.CalcOffsetForColumn(col, model.Columns[col].UniqueID, PinnedPositions.Left, model);
			}
			if (model.Columns[col].FixedPosition == PinnedPositions.None)
			{
				// add left fixed width
				offset += this.CalcOffsetForColumn(model.Columns.Count, model.Columns[col].UniqueID, PinnedPositions.Left, model);
				offset += this.CalcOffsetForColumn(col, model.Columns[col].UniqueID, PinnedPositions.None, model);
			}
			if (model.Columns[col].FixedPosition == PinnedPositions.Right)
			{
				// add left fixed width
				offset += this.CalcOffsetForColumn(model.Columns.Count, model.Columns[col].UniqueID, PinnedPositions.Left, model);
				// add normal width
				offset += this.CalcOffsetForColumn(model.Columns.Count, model.Columns[col].UniqueID, PinnedPositions.None, model);
				// add right
				offset += this.CalcOffsetForColumn(col, model.Columns[col].UniqueID, PinnedPositions.Right, model);
			}

			// The column's own left spacer comes last, so the offset marks where its content
			// starts.
			offset += (int)Math.Round(model.Spacers[col].GetLeftActualWidth(model.Columns[col].UniqueID));
			if (ignoreLeftOffset == false)
			{
				offset = (int)(offset + Math.Round(model.Columns[col].GetResolvedLeftOffset(model)));
			}

			return offset;
		}

		private int CalcOffsetForColumn(int columnLimit, long columnId, PinnedPositions filter, VisualModel model)
		{
			int result = 0;
			// Sums only columns before columnLimit that match filter; passing Columns.Count sums
			// the whole region. Spacers are measured as seen by columnId.
			for (int i = 0; i < columnLimit; i++)
			{
				if (model.Columns[i].FixedPosition == filter)
				{
					result += (int)Math.Round(model.Spacers[i].GetLeftActualWidth(columnId));
					// A moving column's slot width is left out, so it takes no place in the flow
					// while it animates.
					if (model.Columns[i].State != ColumnStates.Moving)
					{
						result += model.Columns[i].ActualWidth + model.ColumnSpacing - (int)Math.Round(model.Columns[i].GetShiftAmount(model));
					}
					result += (int)Math.Round(model.Spacers[i].GetRightActualWidth(columnId));
				}
			}

			return result;
		}


		#region render

		public int GetRenderedColumnIndex(PinnedPositions fixedColumnPosition, int columnIndex, VisualModel model)
		{
			// Worked example: columns [N, L, N, R, L] give left cache {1,4} and right cache {3}.
			// The rendered indexes are then L1→0, L4→1, N0→2, N2→3 and R3→4.
			int c = columnIndex;
			// this becomes the original number
			if (fixedColumnPosition == PinnedPositions.None)
			{
                int extraRenderedIndex = 0;
                for (int i = 0; i < columnIndex; i++)
                {
                    if(model.Columns[i].FixedPosition == PinnedPositions.None)
                    {
                        extraRenderedIndex++;
                    }
                }
				// A normal column comes after all left-pinned columns, at its position among the
				// normal columns.
				c = this._cachePinnedLeft.Count + extraRenderedIndex;
			}
			if (fixedColumnPosition == PinnedPositions.Left)
			{
				int extraRenderedIndex = 0;
                for (int i = 0; i < this._cachePinnedLeft.Count; i ++)
                {
                    if (this._cachePinnedLeft[i] < columnIndex)
                    {
                        extraRenderedIndex++;
                    }
                }
                c = extraRenderedIndex;
			}
			if (fixedColumnPosition == PinnedPositions.Right)
			{
				int extraRenderedIndex = 0;
                for (int i = 0; i < this._cachePinnedRight.Count; i ++)
                {
                    if (this._cachePinnedRight[i] > columnIndex)
                    {
                        extraRenderedIndex++;
                    }
                }
                // Right-pinned columns fill from the end. Each right column after this one pushes
                // it one slot left.
                c = model.Columns.Count - 1 - extraRenderedIndex;
			}

			return c;
		}

		public int GetColumnAtRenderedIndex(int renderedIndex, VisualModel model)
		{
			// A linear search that returns the first match, or -1 when no column has that rendered
			// index.
			for (int i = 0; i < model.Columns.Count; i++)
			{
				if (model.Columns[i].RenderedIndex == renderedIndex)
				{
					return i;
				}
			}

			return -1;
		}

		#endregion


		#endregion

		#region Positioning

		public int GetStartOfColumnArea(int col, Grid controller, VisualModel model)
		{
			long columnId = model.Columns[col].UniqueID;

			// Starts after the left inset, the whole left pinned area and one spacing. Only normal
			// columns before col are added below, so pinned columns are skipped.
			int xPosition = (int)controller.Inset.Left + model.FixedColumnWidthLeft + model.ColumnSpacing;

			var spacers = model.Spacers;
			var cols = model.Columns;

			for (int i = 0; i < col; i++)
			{
				if (cols[i].FixedPosition == PinnedPositions.None)
				{
					xPosition += (int)Math.Round(spacers[i].GetLeftActualWidth(columnId));
					if (cols[i].State != ColumnStates.Moving)
					{
						xPosition += cols[i].ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(cols[i].GetShiftAmount(model));
					}
					xPosition += (int)Math.Round(spacers[i].GetRightActualWidth(columnId));
				}
			}

			xPosition += (int)Math.Round(spacers[col].GetLeftActualWidth(columnId));

			return xPosition;
		}

		/// <summary>
		/// Returns the closest column within a horizontal offset.
		/// </summary>
		/// <param name="position"></param>
		/// <param name="controller"></param>
		/// <param name="model"></param>
		/// <returns></returns>
		public int PositionToColumn(double position, Grid controller, VisualModel model)
		{
			// Walks columns in model order, so col always equals i. Spacers are measured with -1
			// as the column id.
			int col = 0;
			int xPosition = 0;
			int left = (int)controller.Inset.Left;
			xPosition += left;


			var actualSpacers = model.Spacers;
			var actualCols = model.Columns;
			int colCount = actualCols.Count;
			for (int i = 0; i < colCount; i++)
			{
				ColumnInfo curCol = actualCols[i];

				xPosition += (int)Math.Round(actualSpacers[col].GetLeftActualWidth(-1));

				if (curCol.State != ColumnStates.Moving)
				{
					xPosition += curCol.ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(curCol.GetShiftAmount(model));
				}

				// Each column's right edge includes its trailing spacing. For example, with inset
				// 0, widths of 100 and spacing 0, position 150 returns column 1 and any position
				// up to 0 returns column 0.
				if (position <= xPosition)
				{
					// we've found the column.
					return col;
				}

				xPosition += (int)Math.Round(actualSpacers[col].GetRightActualWidth(-1));

				col++;
			}

			// Past the last column, the count is clamped to the last index. With no columns, this
			// returns -1.
			int max = model.Columns.Count - 1;
			if (col > max)
				col = max;

			return col;
		}



		public RowPath PositionToRow(double position, VisualModel model)
		{
			int count = model.Sections.Count;
			for (int i = 0; i < count; i++)
			{
				SectionInfo section = model.Sections[i];
				int top = section.Offset;
				int bottom = top + section.ResolveTotalHeight();
				// The first section whose bottom reaches the position is chosen. Positions above
				// its top snap to its top before the row lookup.
				if (position <= bottom)
				{
					if (position < top)
					{
						position = top;
					}
					return section.FindRowAtLocation(position);
				}
			}

			// Positions below every section map to the last row of the last section.
			return new RowPath(model.Sections.Count - 1, model.Sections[model.Sections.Count - 1].RowCount - 1);
		}

		#endregion

		#region mutation

		public void OnColumnRemovedAt(GridLayerController layerController, int index, Column column, VisualModel model)
		{
			// Discards the removed column's cell models and parks its spacers in _yankedSpacers.
			this.YankColumn(layerController, index, model, false);

			// Ascending order means each column's models move into an index its predecessor has
			// already vacated.
			for (int i = index + 1; i < model.Columns.Count; i++)
			{
				this.ShiftColumn(i, model, false, index);
			}
		}

		public void OnColumnInsertedAt(int index, Column column, VisualModel model)
		{
			// Descending order frees each target index before it is written; at index, only
			// right-side spacers move up.
			for (int i = model.Columns.Count - 1; i >= index; i--)
			{
				this.ShiftColumn(i, model, true, index);
			}
		}

		public void OnRowInsertedAt(RowPath row, VisualModel model)
		{
			int count = model.GridLayers.Count;
			for (int j = 0; j < count; j++)
			{
				// Every cell in a later section, or at or after the row in the same section, has
				// its Row incremented.
				var movedModels = new List<CellModel>();
				GridLayer layer = model.GridLayers[j];

				int layerCt = layer.KeyList.Count;
				for (int i = 0; i < layerCt; i++)
				{
					if (layer.RemovedList[i] == false)
					{
						CellPath key = layer.KeyList[i];
						if (key.Section > row.Section ||
							(key.Section == row.Section && key.Row >= row.Row))
						{
							movedModels.Add(layer.ValueList[i]);
						}
					}
				}

				// All moved models are removed before any is re-added, so a renumbered path never
				// collides with a key another moved model still holds. The path is changed only
				// after removal, because the layer is keyed by it.
				layer.SuspendCleaning = true;
				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					layer.Remove(value.Path);
					value.Path.Row = value.Path.Row + 1;
				}

				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					layer.Add(value.Path, value);
				}
				layer.SuspendCleaning = false;
			}
		}

		public void OnRowRemovedAt(GridLayerController layerController, RowPath row, VisualModel model)
		{
			int count = model.GridLayers.Count;
			for (int j = 0; j < count; j++)
			{
				var movedModels = new List<CellModel>();
				GridLayer layer = model.GridLayers[j];


				var toBeRemovedModels = new List<CellPath>();

				int layerCt = layer.KeyList.Count;
				for (int i = 0; i < layerCt; i++)
				{
					if (layer.RemovedList[i] == false)
					{
						CellPath key = layer.KeyList[i];

						// Strictly greater than: the removed row's own cells are discarded below
						// rather than shifted.
						if (key.Section > row.Section ||
							(key.Section == row.Section && key.Row > row.Row))
						{
							movedModels.Add(layer.ValueList[i]);
						}

						if (key.Section == row.Section && key.Row == row.Row)
						{
							// this one must be completely removed.
							toBeRemovedModels.Add(key);
						}
					}
				}

				layer.SuspendCleaning = true;

				for (int i = 0; i < toBeRemovedModels.Count; i++)
				{
					CellPath key = toBeRemovedModels[i];
					layerController.RemoveModelFromLayer(key, layer, model);
				}

				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					layer.Remove(value.Path);
					value.Path.Row = value.Path.Row - 1;
				}

				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					layer.Add(value.Path, value);
				}
				layer.SuspendCleaning = false;
			}
		}

		/// <summary>
		/// Moves only content and header content cells from column index one step up or down. Each
		/// cell is re-added immediately, which relies on callers ordering the shifts so the target
		/// column is already empty.
		/// </summary>
		private void ShiftColumn(int index, VisualModel model, bool up, int startIndex)
		{
			int count = model.GridLayers.Count;
			for (int j = 0; j < count; j++)
			{
				var movedModels = new List<CellModel>();
				GridLayer layer = model.GridLayers[j];

				int layerCt = layer.KeyList.Count;
				for (int i = 0; i < layerCt; i++)
				{
					if (layer.RemovedList[i] == false)
					{
						CellPath key = layer.KeyList[i];
						if (key.Column == index)
						{
							if (key.IsContentCell || key.IsHeaderContentCell)
							{
								movedModels.Add(layer.ValueList[i]);
							}
						}
					}
				}

				layer.SuspendCleaning = true;
				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					layer.Remove(value.Path);
					if (up)
					{
						value.Path.Column = value.Path.Column + 1;
					}
					else
					{
						value.Path.Column = value.Path.Column - 1;
					}

					layer.Add(value.Path, value);
				}
				layer.SuspendCleaning = false;
			}

			var spacers = model.Spacers;

			if (up)
			{
				// Shifting the last column up needs a spacer collection at index + 1, so one is
				// appended first.
				if (index == spacers.Count - 1)
				{
					spacers.Add(new GridColumnSpacerCollection());
				}

				// Iterates backwards so RemoveAt does not skip entries. At startIndex, left
				// spacers stay with the slot and only right spacers move.
				for (int i = spacers[index].Count - 1; i >= 0; i--)
				{
					GridColumnSpacer spacer = spacers[index][i];

					if (index == startIndex && spacer.IsRight == false)
					{
						continue;
					}

					spacers[index + 1].Add(spacer);
					spacers[index].RemoveAt(i);
				}
			}
			else
			{
				// we don't need a check because there should already
				// be spacers for the columns

				for (int i = spacers[index].Count - 1; i >= 0; i--)
				{
					// Moves every spacer to the previous column; index must be at least 1.
					GridColumnSpacer spacer = spacers[index][i];

					spacers[index - 1].Add(spacer);
					spacers[index].RemoveAt(i);
				}
			}
		}

		private void YankColumn(GridLayerController layerController, int index, VisualModel model, bool tempYank)
		{
			int count = model.GridLayers.Count;
			for (int j = 0; j < count; j++)
			{
				var movedModels = new List<CellModel>();
				GridLayer layer = model.GridLayers[j];

				int layerCt = layer.KeyList.Count;
				for (int i = 0; i < layerCt; i++)
				{
					if (layer.RemovedList[i] == false)
					{
						CellPath key = layer.KeyList[i];
						if (key.Column == index)
						{
							if (key.IsContentCell || key.IsHeaderContentCell)
							{
								movedModels.Add(layer.ValueList[i]);
							}
						}
					}
				}

				layer.SuspendCleaning = true;
				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					// A temporary yank keeps the models at TEMP_YANKED_COLUMN_INDEX for
					// RestoreColumn. Otherwise the layer controller removes them for good.
					if (tempYank)
					{
						layer.Remove(value.Path);
						value.Path.Column = CellPath.TEMP_YANKED_COLUMN_INDEX;

						// we do this so that we can still run animations on this model.

						layer.Add(value.Path, value);
					}
					else
					{
						layerController.RemoveModelFromLayer(value.Path, layer, model);
					}
				}
				layer.SuspendCleaning = false;
			}

			var spacers = model.Spacers;

			if (index < spacers.Count)
			{
				// Spacers are taken from the end, so _yankedSpacers holds them reversed.
				// OnColumnMoved reads it back from the end, which restores the original order.
				for (int i = spacers[index].Count - 1; i >= 0; i--)
				{
					_yankedSpacers.Add(spacers[index][i]);

					spacers[index].RemoveAt(i);
				}
			}
		}

		private void RestoreColumn(int index, VisualModel model)
		{
			int count = model.GridLayers.Count;
			for (int j = 0; j < count; j++)
			{
				var movedModels = new List<CellModel>();
				GridLayer layer = model.GridLayers[j];

				int layerCt = layer.KeyList.Count;
				for (int i = 0; i < layerCt; i++)
				{
					if (layer.RemovedList[i] == false)
					{
						CellPath key = layer.KeyList[i];
						// Finds only the content and header cells parked by a temporary yank and
						// gives them the destination index.
						if (key.Column == CellPath.TEMP_YANKED_COLUMN_INDEX)
						{
							if (key.IsContentCell || key.IsHeaderContentCell)
							{
								movedModels.Add(layer.ValueList[i]);
							}
						}
					}
				}

				layer.SuspendCleaning = true;
				for (int i = 0; i < movedModels.Count; i++)
				{
					CellModel value = movedModels[i];
					layer.Remove(value.Path);
					value.Path.Column = index;

					layer.Add(value.Path, value);
				}
				layer.SuspendCleaning = false;
			}
		}

		public void OnColumnsReset(GridLayerController layerController, VisualModel model)
		{
			int colCt = model.Columns.Count;
			for (int i = 0; i < colCt; i++)
			{
				// Permanently removes every column's cell models. Their spacers accumulate in
				// _yankedSpacers.
				this.YankColumn(layerController, i, model, false);
			}
		}

		private List<ColumnInfo> _pendingColumnShowingAnimation = new List<ColumnInfo>();

		/// <summary>
		/// Only filled during InvalidateLayoutData and cleared again before it returns.
		/// </summary>
		private Dictionary<long, ColumnInfo> _previousColumns = new Dictionary<long, ColumnInfo>();
		/// <summary>
		/// Ascending model indexes of left- and right-pinned columns, rebuilt on each layout
		/// rebuild.
		/// </summary>
		private List<int> _cachePinnedLeft = new List<int>();
		private List<int> _cachePinnedRight = new List<int>();

		internal void OnColumnMoved(GridLayerController layerController, VisualModel model, int oldIndex, int newIndex, long columnId)
		{
            // the column needs to animate to its new location.

			// take out the moving column first
			this.YankColumn(layerController, oldIndex, model, true);

			// now shift all the cols between
			for (int i = oldIndex + 1; i < model.Columns.Count; i++)
			{
				// Closes the gap left at oldIndex.
				this.ShiftColumn(i, model, false, oldIndex);
			}

			// Opens a slot at newIndex. For example, moving column 1 to 3 of five leaves the
			// original columns 0, 2, 3, 1, 4 in that order.
			for (int i = model.Columns.Count - 1; i >= newIndex; i--)
			{
				this.ShiftColumn(i, model, true, newIndex);
			}

			// put moving col back in.
			this.RestoreColumn(newIndex, model);

			// put spacers back in.
			var spacers = model.Spacers;

			// The yanked spacers are placed at oldIndex, in their original order, and the holding
			// list is emptied.
			for (int i = this._yankedSpacers.Count-1; i >= 0; i--)
			{
				spacers[oldIndex].Add(_yankedSpacers[i]);
				_yankedSpacers.RemoveAt(i);
			}
		}

		/// <summary>
		/// Holds spacers between a yank and OnColumnMoved.
		/// </summary>
		private GridColumnSpacerCollection _yankedSpacers = new GridColumnSpacerCollection();
		#endregion

		public int GetAbsoluteIndex(VisualModel model, RowPath rowPath)
		{
			// A null path counts as index 0.
			if (rowPath == null)
			{
				return 0;
			}

			int result = 0;
			// Adds the row counts of all earlier sections to the row. For example, sections of 10
			// and 5 rows and the path (1, 3) give 13.
			for (int i = 0; i < rowPath.Section; i++)
			{
				result += model.Sections[i].RowCount;
			}
			result += rowPath.Row;

			return result;
		}
	}
}
