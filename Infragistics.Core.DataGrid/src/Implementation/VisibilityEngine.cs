/*
 * Works out which grid cells, headers, separators and sticky rows fall inside the visible region,
 * and places or removes their visual models in the matching grid layers. A call to Calculate first
 * checks that there is something to lay out. It then builds a CalculationParameters snapshot,
 * which holds the bounds, the top and bottom rows and a rebuilt visible-column list, and writes
 * the column offsets and visible range into the VisualModel. With refresh suspended, it removes
 * models that fell out of range, then lays out headers, rows and the pinned-area separators, in
 * that order. Sticky rows are floated to the top or bottom edge, and overlaps between them are
 * settled by recursive push helpers that compare priorities. The last top and bottom rows are kept
 * in fields because the removal pass reads them.
 */
using Infragistics.Controls;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// The only state kept between passes is the last top and bottom rows, a one-shot refresh flag,
    /// the header-panel flag and the region expansion. Everything else is rebuilt from the model on
    /// each Calculate call.
    /// </summary>
    internal class VisibilityEngine
    {
        /// <summary>
        /// Gets or sets a value that indicates whether or not the header is hosted in a separate panel.
        /// </summary>
        public bool				HeaderIsSeparatePanel { get; internal set; }        


        /// <summary>
        /// First visible row of the latest full pass. Calculate copies it here before calling
        /// HideNonVisibleModels, which reads its Section and Row as the lower edge of the kept
        /// range.
        /// </summary>
        private RowPath _topRow;
        /// <summary>
        /// Last visible row of the latest full pass. Calculate reads a Row of -1 as "no data rows
        /// visible" and then skips row and pinned-area layout.
        /// </summary>
        private RowPath _bottomRow;

        public VisibilityEngine() { }

        /// <summary>
        /// Turns a pending MarkRefreshRequired into exactly one call with forceRefresh set to true,
        /// then runs the full overload with the controller's own model and spatial engine.
        /// </summary>
        public void Calculate(Grid controller)
        {
            bool forceRefresh = false;
            // The flag is cleared before the call, so a second Calculate without a new mark passes
            // false.
            if (_refreshRequired)
            {
                _refreshRequired = false;
                forceRefresh = true;
            }

            this.Calculate(controller, controller.Model, controller.SpatialEngine, forceRefresh);
        }

        /// <summary>
        /// Set by MarkRefreshRequired and cleared only by Calculate(Grid). The full overload never
        /// reads it directly.
        /// </summary>
        private bool _refreshRequired;
        public void MarkRefreshRequired()
        {
            _refreshRequired = true;
        }

        /// <summary>
        /// Runs one layout pass. The later steps depend on their order: parameters and column
        /// offsets come first, then removal, headers, the FixedRowHeight shift, rows, and finally
        /// the pinned separators.
        /// </summary>
        public void Calculate( Grid controller, VisualModel model, SpatialEngine spatialEngine, bool forceRefresh )
        {
            // Runs before any of the early returns, so it happens even when the rest of the pass
            // is skipped.
            controller.FlushRowsInvalidate();

            Rect actualVisibleRegion = model.ActualVisibleRegion;
            
            // An empty or zero-sized region, no columns, or a missing adapter ends the pass with
            // the model's range fields left as they were.
            if( actualVisibleRegion.IsEmpty )
                return;

            if( actualVisibleRegion.Width == 0 || actualVisibleRegion.Height == 0 )
                return;

            if( model.Columns.Count == 0)
                return;

            if( controller.Adapter == null )
                return;

            // Besides returning the bounds, this call clears and refills model.VisibleColumns, so
            // the offset loop below sees the list for the current scroll position.
            CalculationParameters calculationParameters = this.GetCalculationParameters(controller, model, spatialEngine, actualVisibleRegion);

            // ComputedOffset is refreshed only for listed columns. CalculateRow, the header
            // separators and the pinned-column placement all read it later in this pass, so this
            // loop must come before them.
            for( int i = 0; i < model.VisibleColumns.Count; i++ )
            {
                int column_index = model.VisibleColumns[i];
                int col_off = spatialEngine.GetColumnOffset(column_index, controller, model);
                model.Columns[column_index].ComputedOffset = col_off;
            }

            // These counters are reset at the start of every pass so they do not build up across
            // passes. RootSummaryCount is incremented again while sticky rows are placed.
            model.PinnedBottomCount = 0;
            model.StickyRowsHeight = 0;
            model.RootSummaryCount = 0;
            
            model.TopRow = calculationParameters.TopRow;
            model.BottomRow = calculationParameters.BottomRow;
            model.LeftColumn = calculationParameters.LeftColumn;
            model.RightColumn = calculationParameters.RightColumn;
            model.LeftColumnOffset = calculationParameters.LeftColumnOffset;
            model.RightColumnOffset = calculationParameters.RightColumnOffset;

            // The range change is reported after all six range fields are written, and before the
            // no-visible-column return, so listeners hear about it even when nothing is drawn.
            controller.OnVisibleRangeChanged();

            // Returning here leaves existing models in place and never sets RefreshSuspended.
            if( model.VisibleColumns.Count == 0 ) 
                return;

            // These copies must be set before HideNonVisibleModels runs, because that method takes
            // its range from the fields rather than from the parameters.
            _topRow = calculationParameters.TopRow;
            _bottomRow = calculationParameters.BottomRow;

            GridLayerController layersController = controller.GridLayerController;

            // Both returns below reset RefreshSuspended to false after ticking the effect manager.
            controller.RefreshSuspended = true;

            // Removal runs before any model is placed. Models that are still in range stay in
            // their layers, and the calls below reposition them through EnsureModelReady.
            this.HideNonVisibleModels(controller, model, calculationParameters, layersController);
            this.CalculateHeaders(controller, model, calculationParameters, layersController);

            // Headers have already been placed with the unshifted Top. From here on, rows,
            // sticky-row heights and the pinned separators measure from Top + FixedRowHeight. For
            // example, Top 0 with FixedRowHeight 30 makes StickyRowsHeight count from 30.
            calculationParameters.Top += model.FixedRowHeight;

            // A bottom row of -1 means there are no data rows to place. Headers stay laid out, but
            // rows and pinned-area separators are skipped for this pass.
            if( _bottomRow.Row == -1 ) 
            {
                controller.EffectManager.ForceTickCells();
                controller.RefreshSuspended = false;
                return;
            }

            // testRun is false, so every row this call selects gets real cell and separator
            // models.
            this.CalculateRows(controller, model, actualVisibleRegion, calculationParameters, false);
            
            this.CalculatePinnedArea(controller, model, calculationParameters, layersController);

            controller.EffectManager.ForceTickCells();
            controller.RefreshSuspended = false;
        }

        /// <summary>
        /// Builds the pass's bounds and visible rows, and fills model.VisibleColumns in three
        /// blocks: left-pinned columns in index order, then scrolled columns that touch the
        /// viewport, then right-pinned columns. Unpinned columns that lie fully off either side are
        /// counted in LeftColumnOffset or RightColumnOffset instead of being listed.
        /// </summary>
        public CalculationParameters GetCalculationParameters(Grid controller, VisualModel model, SpatialEngine spatialEngine, Rect actualVisibleRegion)
        {
            CalculationParameters parameters = new CalculationParameters();

            parameters.Top = actualVisibleRegion.Top;
            parameters.Bottom = actualVisibleRegion.Bottom;
            parameters.Left = actualVisibleRegion.Left;
            parameters.Right = actualVisibleRegion.Right;
            
            // The margin is measured in whole rows. For example, expansion 2 with RowHeight 25
            // gives 50, so a region from 100 to 400 becomes 50 to 450, clamped to [0,
            // AbsoluteHeight]. Left and Right widen by the same 50, clamped to [0, AbsoluteWidth].
            // A value of 0 or less leaves the region unchanged.
            if( this.VisibleRegionExpansion > 0 )
            {
                int rowHeight = this.VisibleRegionExpansion * controller.RowHeight;
                
                parameters.Top = Math.Max(parameters.Top - rowHeight, 0);
                parameters.Bottom = Math.Min(parameters.Bottom + rowHeight, model.AbsoluteHeight);
                parameters.Left = Math.Max(parameters.Left - rowHeight, 0);
                parameters.Right = Math.Min(parameters.Right + rowHeight, model.AbsoluteWidth);
            }

            parameters.Inset = controller.Inset;
            // The adjusted edges remove the insets. For example, Left 0 with Inset.Left 10 gives
            // AdjustedLeft 10, and Right 800 with AbsoluteWidth 800 and Inset.Right 10 gives
            // AdjustedRight 790 and AdjustedMaxWidth 780.
            parameters.AdjustedLeft = Math.Max(parameters.Left, controller.Inset.Left);
            parameters.AdjustedRight = Math.Min(parameters.Right, model.AbsoluteWidth - controller.Inset.Right);
            parameters.AdjustedMaxWidth = parameters.AdjustedRight - parameters.AdjustedLeft;
            // The top row is looked up below the header and the header-row separator, so a row
            // covered by the header is not taken as the first visible one. The bottom row is
            // looked up at the raw bottom edge.
            parameters.TopRow = spatialEngine.PositionToRow(parameters.Top + model.HeaderHeight + model.HeaderRowSeparatorHeight, model);
            parameters.BottomRow = spatialEngine.PositionToRow(parameters.Bottom, model);

            parameters.LeftColumn = 0;
            parameters.RightColumn = 0;            
            model.VisibleColumns.Clear();

            // left holds the running right edge of the current unpinned column, including spacing,
            // and left2 holds where the previous column ended before its right spacer. Both start
            // past the left-pinned width and the left inset, so pinned columns take no part in the
            // scroll test.
            double left = model.FixedColumnWidthLeft + (int)controller.Inset.Left;
            double left2 = left;

            int leftCount = 0;
            int rightCount = 0;

            for( int i = 0; i < model.Columns.Count; i++ )
            {
                ColumnInfo columnInfo = model.Columns[i];
                GridColumnSpacerCollection columnSpacerCollection = model.Spacers[i];

                // Only unpinned columns move the running edges. Pinned columns are listed whatever
                // the scroll position is.
                bool colVisible = model.Columns[i].FixedPosition == PinnedPositions.None;

                if (colVisible)
                {
                    left += (int)Math.Round(columnSpacerCollection.GetLeftActualWidth(-1));

                    // A column in the Moving state adds only its spacers, not its width, spacing
                    // or shift, so later columns are measured as if it had no width.
                    if (columnInfo.State != ColumnStates.Moving)
                    {
                        left += columnInfo.ActualWidth + controller.Model.ColumnSpacing - (int)Math.Round(columnInfo.GetShiftAmount(model));
                    }
                }

                if (model.Columns[i].FixedPosition == PinnedPositions.Left)
                {
                    // Left-pinned columns are inserted at leftCount, keeping them ahead of
                    // everything else in index order. Right-pinned columns are appended at the
                    // end. Unpinned columns go just before the right-pinned block, at Count -
                    // rightCount.
                    model.VisibleColumns.Insert(leftCount, i);
                    leftCount++;
                }
                else if (model.Columns[i].FixedPosition == PinnedPositions.Right)
                {
                    model.VisibleColumns.Insert(model.VisibleColumns.Count, i);
                    rightCount++;
                }
                else if (left >= parameters.AdjustedLeft + model.FixedColumnWidthLeft && left2 <= parameters.AdjustedRight - model.FixedColumnWidthRight)
                {
                    model.VisibleColumns.Insert(model.VisibleColumns.Count - rightCount, i);
                }
                else if (model.Columns[i].State == ColumnStates.Hiding || model.Columns[i].State == ColumnStates.Showing || model.Columns[i].State == ColumnStates.Moving)
                {
                    model.VisibleColumns.Insert(model.VisibleColumns.Count - rightCount, i);
                }
                else if (left < parameters.AdjustedLeft + model.FixedColumnWidthLeft)
                {
                    parameters.LeftColumnOffset++;
                }
                else if (left2 > parameters.AdjustedRight - model.FixedColumnWidthRight)
                {
                    parameters.RightColumnOffset++;
                }

                if (colVisible)
                {
                    left2 = left;
                    left += (int)Math.Round(columnSpacerCollection.GetRightActualWidth(-1));
                }
            }

            // LeftColumn and RightColumn are the first and last entries of the list, so when
            // columns are pinned they name pinned columns rather than the edges of the scrolled
            // area. Both stay 0 when the list is empty.
            if( model.VisibleColumns.Count > 0 )
            {
                parameters.LeftColumn = model.VisibleColumns[0];
                parameters.RightColumn = model.VisibleColumns[model.VisibleColumns.Count - 1];
            }

            return parameters;
        }

        /// <summary>
        /// Extra margin, in rows, added around the visible region by GetCalculationParameters. Only
        /// positive values have an effect.
        /// </summary>
        public int VisibleRegionExpansion 
        { 
            get
            {
                return _visibleRegionExpansion;
            }
            set
            {
                _visibleRegionExpansion= value;
            }
        }

        private int _visibleRegionExpansion;

        /// <summary>
        /// Goes through every live key of every grid layer and removes the model when its cell path
        /// fails any of the rules below. Models that pass are left for later placement to reuse.
        /// The row range comes from _topRow and _bottomRow, the column test uses
        /// model.VisibleColumns, and IsSectionHeaderDirty is cleared once all layers are done.
        /// </summary>
        private void HideNonVisibleModels(Grid controller, VisualModel model, CalculationParameters parameters, GridLayerController layersController)
        {
            int startPass = _topRow.Section;
            int endPass = _bottomRow.Section;
            int startRowIndex = _topRow.Row;
            int endRowIndex = _bottomRow.Row;

            int currentSectionIndex= 0;
            int currentRowIndex = 0;
            int currentColumnIndex= 0;

            bool hideModel = false;
            bool isRowSeparator = false;
            bool isResizeSeparator = false;
            bool ignoreReal = false;
            bool isHeaderSeparator = false;
            

            // A zero header height or zero row-separator height means every header cell or
            // row-separator model is removed.
            bool ignoreHeightCheck = controller.HeaderHeight == 0;
            bool ignoreRowSepCheck = controller.RowSeparatorHeight == 0;

            // The set stays null when the adapter returns null or an empty array, and then no row
            // is exempt from the range test.
            HashSet<int> stickyRows = null;
            int[] stickyRowsArr = controller.Adapter.GetStickyRows();
            if (stickyRowsArr != null)
            {
                for (int i = 0; i < stickyRowsArr.Length; i++)
                {
                    if (stickyRows == null)
                    {
                        stickyRows = new HashSet<int>();
                    }
                    stickyRows.Add(stickyRowsArr[i]);
                }
            }

            for (int i = 0; i < model.GridLayers.Count; i++)
            {
                GridLayer layer = model.GridLayers[i];
                // Cleaning is suspended for the duration of the key scan and turned back on
                // afterwards. KeyList and RemovedList are read at the same index j, and keys
                // already flagged as removed are skipped.
                layer.SuspendCleaning = true;
                
                for (int j = 0; j < layer.KeyList.Count; j++)
                {
                    if (layer.RemovedList[j])
                    {
                        continue;
                    }

                    CellPath path = layer.KeyList[j];

                    // hideModel and isRowSeparator are reset for each path, so one key's result
                    // never carries over to the next.
                    hideModel = false;
                    isRowSeparator = false;

                    currentSectionIndex = path.Section;
                    currentRowIndex = path.Row;
                    currentColumnIndex = path.Column;

                    // isRowSeparator covers every path that is not tied to a single column: row
                    // separators, section bounding cells, spanning cells and the pinned
                    // separators. These paths skip the visible-column test.
                    isRowSeparator = path.IsRowSeparator || path.IsSectionBoundingCell || path.IsSpanningCell || path.IsPinnedLeftSeparatorCell || path.IsPinnedRightSeparatorCell || path.IsPinnedLeftHeaderSeparatorCell || path.IsPinnedRightHeaderSeparatorCell;
                    isResizeSeparator = path.IsResizeSeparatorCell || path.IsPinnedLeftSeparatorCell || path.IsPinnedRightSeparatorCell;
                    isHeaderSeparator = path.IsHeaderCell;
                    // Sticky rows are exempt from the top and bottom row checks, because they may
                    // be drawn at a floating position outside the scrolled range.
                    ignoreReal = stickyRows != null && stickyRows.Contains(currentRowIndex);

                    if( path.IsRowSeparator && ignoreRowSepCheck )
                        hideModel = true;

                    if( path.IsHeaderCell && ignoreHeightCheck )                    
                        hideModel = true;

                    // Resize separators are kept only while the dragger reports an active drag.
                    if (path.IsResizeSeparatorCell && !controller.Dragger.IsDragActive)
                    {
                        hideModel = true;
                    }

                    // A pinned-area separator is removed when its side has no pinned width.
                    if (path.IsPinnedLeftSeparatorCell || path.IsPinnedLeftHeaderSeparatorCell)
                    {
                        if ( model.FixedColumnWidthLeft == 0 )
                            hideModel = true;
                    }

                    if (path.IsPinnedRightSeparatorCell || path.IsPinnedRightHeaderSeparatorCell)
                    {
                        if (model.FixedColumnWidthRight == 0)
                            hideModel = true;
                    }

                    // don't hide Fixed Columns
                    if (isRowSeparator == false && model.VisibleColumns.Contains(currentColumnIndex) == false)
                    {
                        hideModel = true;
                    }
                    else
                    {
                        // Header cells skip the section-range test. For other paths with a top of
                        // section 1 row 5 and a bottom of section 1 row 20, section 1 row 3 and
                        // row 21 are removed while row 10 is kept; any path in section 0 or
                        // section 2 is removed.
                        if (!isHeaderSeparator && (currentSectionIndex < startPass || currentSectionIndex > endPass))
                        {
                            hideModel = true;
                        }
                        else
                        {
                            // The row-index limits apply only to non-sticky paths that are neither
                            // resize nor pinned separators. Rows in sections strictly between
                            // startPass and endPass are never trimmed by index.
                            if (!ignoreReal && !isResizeSeparator && !path.IsPinnedLeftSeparatorCell && !path.IsPinnedRightSeparatorCell && !path.IsPinnedLeftHeaderSeparatorCell && !path.IsPinnedRightHeaderSeparatorCell)
                            {
                                if (currentSectionIndex == startPass && currentRowIndex < startRowIndex)
                                {
                                    hideModel = true;
                                }

                                if (currentSectionIndex == endPass && currentRowIndex > endRowIndex)
                                {
                                    hideModel = true;
                                }
                            }
                        }
                    }

                    // The pinned-left and pinned-right spanning pieces are created only when
                    // ShiftSectionContent is set, so without it they are always removed.
                    if (!controller.ShiftSectionContent && (path.Column == CellPath.SPANNING_ELEMENT_PINNED_LEFT_COLUMN_INDEX || path.Column == CellPath.SPANNING_ELEMENT_PINNED_RIGHT_COLUMN_INDEX))
                    {
                        hideModel = true;
                    }

                    if ( !hideModel )
                    {
                        // The adapter is asked for the row type only for paths that passed all
                        // earlier tests. Header paths also reach this lookup with their own Row
                        // value.
                        DataSourceRowType rowType = controller.Adapter.GetRowType(currentRowIndex);
                        bool isSpanningRow = controller.Adapter.IsRowSpanning(rowType) && controller.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells;

                        if (path.IsRowSeparator == false && path.IsResizeSeparatorCell == false && path.IsPinnedLeftSeparatorCell == false && path.IsPinnedRightSeparatorCell == false && path.IsPinnedLeftHeaderSeparatorCell == false && path.IsPinnedRightHeaderSeparatorCell == false)
                        {
                            // While the model is marked section-header-dirty, every cell on a
                            // SectionHeader or SectionFooter row is removed. The flag is cleared
                            // after this scan, so the rule applies for a single pass.
                            if (model.IsSectionHeaderDirty && (rowType == DataSourceRowType.SectionHeader || rowType == DataSourceRowType.SectionFooter))
                            {
                                hideModel = true;
                            }
                            else if ((isSpanningRow && !isRowSeparator) || (isRowSeparator && !isSpanningRow))
                            {
                                hideModel = true;
                            }
                            else if ((path.IsSectionSummaryCell && rowType != DataSourceRowType.SectionSummary) || (path.IsRootSummaryCell && rowType != DataSourceRowType.RootSummary) || (!path.IsSectionSummaryCell && rowType == DataSourceRowType.SectionSummary) || (!path.IsRootSummaryCell && rowType == DataSourceRowType.RootSummary))
                            {
                                hideModel = true;
                            }
                        }
                        else
                        {
                            // For the separator kinds, the root-summary separator flag must agree
                            // with whether the row is a root summary.
                            if ((rowType == DataSourceRowType.RootSummary && path.IsRootSummarySeparator == false) || (rowType != DataSourceRowType.RootSummary && path.IsRootSummarySeparator == true))
                            {
                                hideModel = true;
                            }
                        }
                    }

                    if (hideModel)
                    {
                        controller.GridLayerController.RemoveModelFromLayer(path, layer, model);
                    }
                }

                layer.SuspendCleaning = false;
            }

            // Cleared only after every layer has been scanned, so all layers see the same dirty
            // state.
            model.IsSectionHeaderDirty = false;
        }

        /// <summary>
        /// Runs CalculateSection for each section from the top row's section through the bottom
        /// row's section, and all of them share one reusable path.
        /// </summary>
        private void CalculateSections(Grid controller, VisualModel model, CalculationParameters parameters)
        {
            RowPath topRow = parameters.TopRow;
            int bottomRowSection = parameters.BottomRow.Section;
            CellPath reusablePath = new CellPath(0, 0, 0);

            for (int i = topRow.Section; i <= bottomRowSection; i++)
            {
                CalculateSection(i, controller, model, parameters, reusablePath);
            }
        }

        /// <summary>
        /// Places the header and footer of one section. When the top row of the top section is the
        /// footer index, only the footer is placed, at its static position, and the header is
        /// skipped.
        /// </summary>
        private void CalculateSection(int sectionIndex, Grid controller, VisualModel model, CalculationParameters parameters, CellPath reusablePath)
        {            
            RowPath topRow = parameters.TopRow;
            RowPath bottomRow = parameters.BottomRow;

            List<SectionInfo> sections = model.Sections;
            GridLayerController layersController = controller.GridLayerController;

            int bottomRowSection = bottomRow.Section;

            double adjustedColumnLeft = parameters.AdjustedLeft;
            double adjustedMaxWidth = parameters.AdjustedMaxWidth;

            SectionInfo sectionInfo = sections[sectionIndex];

            int startIndex = 0;
            if (topRow.Section == sectionIndex)
            {                
                // A top row on the section-header index counts as starting from row 0.
                startIndex = topRow.Row == RowPath.SECTION_HEADER_ROW_INDEX ? 0 : topRow.Row;
            }

            if (startIndex == RowPath.SECTION_FOOTER_ROW_INDEX)
            {
                CellPath sectionFooterPath = new CellPath(0, sectionIndex, -200);
                UpdateSectionVisual(sectionFooterPath, model, adjustedColumnLeft, sectionInfo.Offset + sectionInfo.ResolveTotalHeight() - sectionInfo.FooterHeight, adjustedMaxWidth, sectionIndex, false, controller);
                
                // The shared path is left pointing at this section's footer so that later callers
                // see that position.
                reusablePath.Section = sectionIndex;
                reusablePath.Row = RowPath.SECTION_FOOTER_ROW_INDEX;
                reusablePath.Column = 0;


                return;
            }


            #region SECTION_HEADER
            // calculate the section header
            if (sectionInfo.HeaderHeight > 0)
            {
                CalculateSectionHeader(sectionIndex, controller, model, parameters, reusablePath, topRow, sectionInfo, startIndex);
            }
            #endregion

            #region SECTION_FOOTER
            // calculate the section footer
            if (sectionInfo.FooterHeight > 0)
            {
                CalculateSectionFooter(sectionIndex, controller, model, parameters, reusablePath, layersController, bottomRowSection, sectionInfo);
            }
            #endregion
            
            
            reusablePath.Section = sectionIndex;
        }

        /// <summary>
        /// Rebuilds the parameters, and with them model.VisibleColumns, then runs the sticky-row
        /// placement without creating any row models. It returns the rows that would be drawn
        /// pinned at the top. Model counters such as StickyFootersRowsHeight and RootSummaryCount
        /// are still written.
        /// </summary>
        public List<PinnedRowInfo> TestRunCalculateRows(Grid controller, VisualModel model, Rect actualVisibleRegion)
        {
            CalculationParameters parameters = GetCalculationParameters(controller, model, controller.SpatialEngine, actualVisibleRegion);
            return this.CalculateRows(controller, model, actualVisibleRegion, parameters, true);
        }
		
        /// <summary>
        /// State shared by one chain of push calls. StickyRows maps positions to row indexes, and
        /// PinnedInfos is keyed by row index. PinnedTop set to false marks every pushed row as
        /// bottom-pinned. Depth rises by one on each PushRowsUpV3 call.
        /// </summary>
        private class PushRowSettings
        {
            public int[] StickyRows;
            public Dictionary<int, PinnedRowInfo> PinnedInfos;
            public bool PinnedTop;
            public bool CanPushSamePriority;
            public int Depth;
        }

        /// <summary>
        /// Outcome of a push chain. Success is false when a row could not be moved. Row is the
        /// entry where the chain stopped, and callers place the current row at its Bottom.
        /// </summary>
        private class PushRowResult
        {
            public bool Success;
            public PinnedRowInfo Row;
        }

        /// <summary>
        /// Works in two phases. First, the sticky rows in range become PinnedRowInfo entries and
        /// are moved to floating positions: stacked under the header, or stacked above the bottom
        /// edge. Then the regular rows from the top row to the bottom row are placed at their
        /// scroll offsets, skipping those already drawn as pinned. The returned list holds the
        /// top-pinned entries.
        /// </summary>
        public List<PinnedRowInfo> CalculateRows(Grid controller, VisualModel model, Rect actualVisibleRegion, CalculationParameters parameters, bool testRun)
        {
            RowPath bottomRow = parameters.BottomRow;
            RowPath topRow = parameters.TopRow;

            int bottomRowSection = parameters.BottomRow.Section;
            int topRowSection = parameters.TopRow.Section;

            // A single path is reused for every row. CalculateRow clones it before each model is
            // handed on, so the mutations here are safe to repeat.
            CellPath reusablePath = new CellPath(0, 0, 0);
            
            // Only section 0 supplies row heights and offsets in this method.
            SectionInfo sectionInfo = model.Sections[0];

            int[] stickyRowsArr = controller.Adapter.GetStickyRowsInRange(topRow.Row, bottomRow.Row);

            // primStartPinnedIndex is a position in the sticky array, and primEndPinnedIndex,
            // pinnedStartIndex and pinnedEndIndex are row indexes. A value of -1 means unset. They
            // decide where the regular-row loop starts and which bottom-pinned range it skips.
            int primEndPinnedIndex = -1;
            int pinnedStartIndex = -1;
            int pinnedEndIndex = -1;
            int primStartPinnedIndex = -1;

            bool hasPinnedAtBottom = false;
            int rowSeparatorHeight = controller.RowSeparatorHeight;


            // In RowBottom mode, section summaries may be pinned to the bottom just like section
            // footers.
            bool useFooter = controller.GroupSummaryDisplayMode == GroupSummaryDisplayMode.RowBottom;
            Dictionary<int, PinnedRowInfo> pinnedRows = new Dictionary<int, PinnedRowInfo>();

            List<PinnedRowInfo> rowsThatWillBeCalculated = new List<PinnedRowInfo>();

            model.StickyFootersRowsHeight = 0;
            if (stickyRowsArr != null)
            {
                // Sticky placement runs when there is no grouping, or when there is grouping and
                // group rows are set to be sticky.
                if ((controller.GroupDescriptions.All.Count > 0 && controller.IsGroupRowSticky) || controller.GroupDescriptions.All.Count == 0)
                {
                    // Rows are held just below the full header. For example, a region top of 0
                    // with FullHeaderHeight 40 makes 40 the lowest Top a top-pinned row can have.
                    double pinnedTopLimit = actualVisibleRegion.Top + model.FullHeaderHeight;
                    double pinnedBottomLimit = actualVisibleRegion.Bottom;

                    for (int i = 0; i < stickyRowsArr.Length; i++)
                    {
                        int rowToBeFixed = stickyRowsArr[i];
                        DataSourceRowType rowType = controller.Adapter.GetRowType(rowToBeFixed);
                        // The static top is the index times the section's full row height plus the
                        // section offset, not GetOffsetForRow. For example, row 12 with full
                        // height 30 and offset 0 gives 360.
                        int staticTopForRow = rowToBeFixed * sectionInfo.ResolveFullRowHeight() + sectionInfo.Offset;
                        PinnedRowInfo pinnedRowInfo = new PinnedRowInfo();

                        pinnedRowInfo.Model = model;
                        pinnedRowInfo.RowType = rowType;
                        pinnedRowInfo.Height = sectionInfo.GetHeightForRow(rowToBeFixed);
                        pinnedRowInfo.ActualHeight = sectionInfo.ResolveFullHeightForRow(rowToBeFixed);
                        pinnedRowInfo.Priority = controller.Adapter.GetStickRowPriority(rowToBeFixed);
                        pinnedRowInfo.Index = rowToBeFixed;
                        pinnedRowInfo.Top = staticTopForRow;
                        // A sticky row is last in its section when it is the final entry or the
                        // next entry is not the next index. For the array [3,4,9], row 3 gives
                        // false and rows 4 and 9 give true.
                        pinnedRowInfo.IsLastRowInSection = i == (stickyRowsArr.Length - 1) || stickyRowsArr[i + 1] != (rowToBeFixed + 1);
                        // This is only a first value. It is recomputed for this row when the next
                        // sticky row is processed.
                        pinnedRowInfo.IsLastSummaryInSection = rowType == DataSourceRowType.SectionSummary && i == stickyRowsArr.Length - 1;

                        pinnedRows.Add(rowToBeFixed, pinnedRowInfo);

                        if (i == 0)
                        {
                            if (pinnedRowInfo.RowType != DataSourceRowType.RootSummary)
                            {
                                if (pinnedRowInfo.Top <= pinnedTopLimit)
                                {
                                    // Adding the gap snaps the row onto the limit. For example,
                                    // Top 0 with a limit of 40 gives Top 40. The row then becomes
                                    // the first of the top-pinned stack.
                                    pinnedRowInfo.Top += pinnedTopLimit - pinnedRowInfo.Top;
                                    primStartPinnedIndex = i;
                                }
                                else if (pinnedRowInfo.Bottom > actualVisibleRegion.Bottom)
                                {
                                    pinnedRowInfo.Top += actualVisibleRegion.Bottom - pinnedRowInfo.Bottom;
                                    hasPinnedAtBottom = true;
                                }
                            }
                            else
                            {
                                // A root summary that is first in the sticky list is anchored to
                                // the viewport bottom only if it would otherwise extend past it.
                                if (pinnedRowInfo.Bottom > actualVisibleRegion.Bottom)
                                {
                                    pinnedRowInfo.Top += actualVisibleRegion.Bottom - pinnedRowInfo.Bottom;
                                    pinnedRowInfo.PinnedAtBottom = true;
                                    hasPinnedAtBottom = true;
                                }
                            }                            
                        }
                        else
                        {
                            int prevRowIndex = stickyRowsArr[i-1];

                            int prevPriority = controller.Adapter.GetStickRowPriority(prevRowIndex);
                            int currPriority = controller.Adapter.GetStickRowPriority(rowToBeFixed);

                            PinnedRowInfo prevRow = pinnedRows[prevRowIndex];

                            // Decides whether this row may push an earlier sticky row that has the
                            // same priority.
                            bool canPushSamePriority = controller.Adapter.IsExclusivelySticky(rowToBeFixed);

                            // Only the most recent top-pinned entry counts, so a chain forms when
                            // each overlapping row takes over primStartPinnedIndex in turn.
                            bool prevRowPinnedTop = (i - 1) == primStartPinnedIndex;

                            // The previous row's summary flag is recomputed now that this row's
                            // type is known: it becomes true when a section summary is followed by
                            // a non-summary, or when this row is a section summary and is the
                            // final entry.
                            prevRow.IsLastSummaryInSection = (rowType != DataSourceRowType.SectionSummary && prevRow.RowType == DataSourceRowType.SectionSummary) || (rowType == DataSourceRowType.SectionSummary && i == stickyRowsArr.Length - 1);

                            PushRowSettings settings = new PushRowSettings()
                            {
                                StickyRows = stickyRowsArr,
                                PinnedInfos = pinnedRows,
                                PinnedTop = true,
                                CanPushSamePriority = canPushSamePriority
                            };     

                            if (pinnedRowInfo.RowType != DataSourceRowType.RootSummary)
                            {
                                // A row reaching into the top-pinned stack becomes its new last
                                // member and pushes the stack up by the overlap. For example, a
                                // previous row at 40–70 and a current row at 60 move the previous
                                // row to 30–60. When the push fails, as with equal priority and no
                                // exclusive flag, the current row is set to the blocking row's
                                // Bottom, here 70.
                                if (pinnedRowInfo.Top <= prevRow.Bottom && prevRowPinnedTop)
                                {
                                    primStartPinnedIndex = i;
                                    PushRowResult result = this.PushRowsUpV3((i - 1), i, i, settings);

                                    if (!result.Success)
                                    {
                                        pinnedRowInfo.Top = result.Row.Bottom;
                                    }
                                }

                                // The bottom limit leaves room for root summaries. For example,
                                // Bottom 600 with 2 summaries of full height 30 gives 540, so a
                                // footer at 530–560 moves up to 510–540, is marked bottom-pinned,
                                // and pushes earlier rows with PinnedTop off so they are marked
                                // bottom-pinned too.
                                if (pinnedRowInfo.RowType == DataSourceRowType.SectionFooter)
                                {
                                    int summaryRows = controller.Adapter.GetRootSummaryRowCount();                                    
                                    double tempBottomLimit = actualVisibleRegion.Bottom - (summaryRows * sectionInfo.ResolveFullRowHeight());

                                    if (pinnedRowInfo.Bottom > tempBottomLimit)
                                    {
                                        pinnedRowInfo.Top -= pinnedRowInfo.Bottom - tempBottomLimit;
                                        pinnedRowInfo.PinnedAtBottom = true;
                                        hasPinnedAtBottom = true;

                                        settings.PinnedTop = false;
                                        PushRowResult result = this.PushRowsUpV3((i - 1), i, i, settings);

                                        if (!result.Success)
                                        {
                                            pinnedRowInfo.Top = result.Row.Bottom;
                                        }
                                    }
                                }
                                else if(useFooter && pinnedRowInfo.RowType == DataSourceRowType.SectionSummary)
                                {
                                    int summaryRows = controller.Adapter.GetRootSummaryRowCount();
                                    double tempBottomLimit = actualVisibleRegion.Bottom - (summaryRows * sectionInfo.ResolveFullRowHeight());

                                    if (pinnedRowInfo.Bottom > tempBottomLimit)
                                    {
                                        pinnedRowInfo.Top -= pinnedRowInfo.Bottom - tempBottomLimit;
                                        pinnedRowInfo.PinnedAtBottom = true;
                                        hasPinnedAtBottom = true;

                                        settings.PinnedTop = false;
                                        PushRowResult result = this.PushRowsUpV3((i - 1), i, i, settings);

                                        if (!result.Success)
                                        {
                                            pinnedRowInfo.Top = result.Row.Bottom;
                                        }
                                    }
                                }
                            }

                            // Root summaries are always anchored to the viewport bottom, even if
                            // that moves them down. For example, a row ending at 500 in a viewport
                            // ending at 600 moves down by 100. Earlier consecutive root summaries
                            // are then stacked above it.
                            if (rowType == DataSourceRowType.RootSummary)
                            {
                                pinnedRowInfo.Top += actualVisibleRegion.Bottom - pinnedRowInfo.Bottom;
                                pinnedRowInfo.PinnedAtBottom = true;
                                model.RootSummaryCount++;
                                hasPinnedAtBottom = true;

                                this.PushRootSummaries(controller, (i - 1), i, DataSourceRowType.RootSummary, stickyRowsArr, pinnedRows);
                            }
                        }
                    }

                    // test if we need to walk up for any other kind of overlap
                    for (int i = 0; i < stickyRowsArr.Length; i++)
                    {
                        for (int j = i+1; j < stickyRowsArr.Length; j++)
                        {
                            PinnedRowInfo row1 = pinnedRows[stickyRowsArr[i]];
                            PinnedRowInfo row2 = pinnedRows[stickyRowsArr[j]];

                            bool overlaps = row2.Top < row1.Bottom;

                            if (!overlaps)
                            {
                                break;
                            }

                            row2.IsPushedUnderStickyRows = true;
                            row2.IsHidden = Math.Round(row2.Bottom) <= Math.Round(row1.Bottom);
                        }
                    }

                    // Every sticky entry up to the last top-pinned position is drawn floating at
                    // its computed Top and added to the returned list. Only ChildData rows are
                    // flagged as pinned and sticky.
                    for (int i = 0; i <= primStartPinnedIndex; i++)
                    {
                        int rowToBeFixed = stickyRowsArr[i];                        
                        double top = pinnedRows[rowToBeFixed].Top;
                        double bottom = pinnedRows[rowToBeFixed].Bottom;
                        double height = pinnedRows[rowToBeFixed].Height;
                        bool isPushedUnderStickyRows = pinnedRows[rowToBeFixed].IsPushedUnderStickyRows;
                        bool isHidden = pinnedRows[rowToBeFixed].IsHidden;

                        // Keeps the row index of the last drawn top-pinned row, so that the
                        // regular loop starts after it.
                        primEndPinnedIndex = rowToBeFixed;

                        bool isPinned = false;
                        bool isSticky = false;
                        bool isLastPinnedRow = false;

                        if (pinnedRows[rowToBeFixed].RowType == DataSourceRowType.ChildData)
                        {
                            isPinned = true;
                            isSticky = true;
                        }

                        if (pinnedRows[rowToBeFixed].RowType == DataSourceRowType.ChildData && pinnedRows[rowToBeFixed].IsLastRowInSection)
                        {
                            isLastPinnedRow = true;
                        }

                        rowsThatWillBeCalculated.Add(pinnedRows[rowToBeFixed]);
                        if (!testRun)
                        {
                            this.CalculateRow(controller, model, parameters, reusablePath, controller.GridLayerController, rowToBeFixed, top, height, true, isPinned, isSticky, isLastPinnedRow, isPushedUnderStickyRows, isHidden);
                        }                            
                    }

                    // Bottom-pinned entries are drawn in sticky-array order. BottomPinnedPosition
                    // counts down from PinnedBottomCount - 1 for each one, and the flags are
                    // cleared on the shared path after each row so that regular rows do not
                    // inherit them.
                    if (hasPinnedAtBottom)
                    {
                        int pinnedCounter = 0;
                        for (int i = 0; i < stickyRowsArr.Length; i++)
                        {
                            int rowToBeFixed = stickyRowsArr[i];

                            if (pinnedRows[rowToBeFixed].PinnedAtBottom)
                            {
                                if (pinnedStartIndex == -1)
                                {
                                    pinnedStartIndex = rowToBeFixed;
                                }

                                double top = pinnedRows[rowToBeFixed].Top;
                                double bottom = pinnedRows[rowToBeFixed].Bottom;
                                double height = pinnedRows[rowToBeFixed].Height;
                                bool isPushedUnderStickyRows = pinnedRows[rowToBeFixed].IsPushedUnderStickyRows;
                                bool isHidden = pinnedRows[rowToBeFixed].IsHidden;

                                pinnedEndIndex = rowToBeFixed;

                                bool isLastPinnedRow = false;

                                if (pinnedRows[rowToBeFixed].RowType == DataSourceRowType.ChildData && pinnedRows[rowToBeFixed].IsLastRowInSection)
                                {
                                    isLastPinnedRow = true;
                                }

                                bool isSticky = false;
                                if (pinnedRows[rowToBeFixed].RowType == DataSourceRowType.ChildData)
                                {
                                    isSticky = true;
                                }

                                if (!testRun)
                                {
                                    reusablePath.IsPinnedBottom = true;
                                    reusablePath.BottomPinnedPosition = model.PinnedBottomCount - 1 - pinnedCounter;
                                    this.CalculateRow(controller, model, parameters, reusablePath, controller.GridLayerController, rowToBeFixed, top, height, true, isSticky, isSticky, isLastPinnedRow, isPushedUnderStickyRows, isHidden);
                                    reusablePath.IsPinnedBottom = false;
                                    reusablePath.BottomPinnedPosition = -1;
                                }
                                

                                pinnedCounter++;
                            }
                        }
                    }
                }
            }

            // The start skips rows already drawn at the top. For example, with top-pinned rows 3
            // and 5 and a top row of 4, the loop starts at 6. Every index from the first to the
            // last bottom-pinned row is skipped, including non-sticky rows that lie between them.
            for (int i = Math.Max(primEndPinnedIndex + 1, topRow.Row); i <= bottomRow.Row; i++)
            {
                if (pinnedStartIndex == -1 || pinnedEndIndex == -1 || i < pinnedStartIndex || i > pinnedEndIndex)
                {
                    // Regular rows use the per-row offset within the section plus the section
                    // offset, unlike the sticky phase, which multiplies by the full row height.
                    int offsetIndex = sectionInfo.GetOffsetForRow(i);
                    offsetIndex += sectionInfo.Offset;
                    int rowHeight = sectionInfo.GetHeightForRow(i);
                    bool isLastPinnedRow = false;
                    bool isPinned = false;
                    bool isSticky = false;

                    DataSourceRowType rowType = controller.Adapter.GetRowType(i);

                    if (rowType == DataSourceRowType.ChildData)
                    {
                        isSticky = true;
                        isPinned = true;
                    }

                    // Pinned state is asked of the adapter for data rows: a pinned item's own row
                    // is drawn pinned in place. ChildData rows are always treated as pinned and
                    // sticky here.
                    if (rowType == DataSourceRowType.Data)
                    {
                        if (controller.Adapter.IsRowPinned(i))
                        {
                            isPinned = true;
                        }
                    }

                    // A ChildData row is marked as last pinned only when it is also in the sticky
                    // dictionary with IsLastRowInSection set.
                    if (rowType == DataSourceRowType.ChildData && pinnedRows.ContainsKey(i) && pinnedRows[i].IsLastRowInSection)
                    {
                        isLastPinnedRow = true;
                    }

                    if (!testRun)
                    {
                        // Regular rows are never floating, pushed under or hidden.
                        this.CalculateRow(controller, model, parameters, reusablePath, controller.GridLayerController, i, offsetIndex, rowHeight, false, isPinned, isSticky, isLastPinnedRow, false, false);
                    }
                }
            }

            return rowsThatWillBeCalculated;
        }

        /// <summary>
        /// Walks backwards through the sticky array. Each earlier entry of the same type that
        /// overlaps the one after it is moved up until its Bottom meets that entry's Top, and is
        /// marked bottom-pinned. The walk stops at a different type, at a gap, or at position 0.
        /// For example, two root summaries both anchored at 570–600 end up at 540–570 and 570–600.
        /// </summary>
        private void PushRootSummaries(Grid controller, int rowToPush, int currentRow, DataSourceRowType rowType, int[] pinnedRows, Dictionary<int, PinnedRowInfo> pinnedInfos)
        {
            if (rowToPush < 0)
            {
                return;
            }

            int rowToBeFixed = pinnedRows[rowToPush];
            int currentRowToBeFixed = pinnedRows[currentRow];
            if (pinnedInfos[rowToBeFixed].RowType == rowType && pinnedInfos[rowToBeFixed].Bottom > pinnedInfos[currentRowToBeFixed].Top)
            {
                pinnedInfos[rowToBeFixed].Top -= pinnedInfos[rowToBeFixed].Bottom - pinnedInfos[currentRowToBeFixed].Top;
                pinnedInfos[rowToBeFixed].PinnedAtBottom = true;

                this.PushRootSummaries(controller, rowToPush - 1, rowToPush, rowType, pinnedRows, pinnedInfos);
            }
        }

        /// <summary>
        /// Settles an overlap between the sticky entries at positions topRow and curRow. A
        /// higher-priority current row, or an equal-priority one when pushing is allowed, pushes
        /// the top row and then rechecks each earlier entry against initialRow. An equal priority
        /// without permission fails. A lower priority succeeds only when the initial row outranks
        /// or ties with the top row. No overlap means success.
        /// </summary>
        private PushRowResult PushRowsUpV3(int topRow, int curRow, int initialRow, PushRowSettings settings)
        {
            int topRowToBeFixed = settings.StickyRows[topRow];
            int curRowToBeFixed = settings.StickyRows[curRow];
            int initialRowToBeFixed = settings.StickyRows[initialRow];

            Dictionary<int, PinnedRowInfo> infos = settings.PinnedInfos;

            int priority1 = infos[topRowToBeFixed].Priority;
            int priority2 = infos[curRowToBeFixed].Priority;
            int priority3 = infos[initialRowToBeFixed].Priority;

            bool initTest = true;

            settings.Depth++;

            if (infos[curRowToBeFixed].Top < infos[topRowToBeFixed].Bottom)
            {
                if (priority2 > priority1 || (priority2 == priority1 && settings.CanPushSamePriority))
                {
                    // A negative dif is the overlap. For example, a current Top of 60 against a
                    // top-row Bottom of 70 gives -10, which moves the top row up by 10.
                    double dif = infos[curRowToBeFixed].Top - infos[topRowToBeFixed].Bottom;
                    bool result = PushRow(dif, topRow, initialRow, settings);

                    PushRowResult lastResult = null;
                    // After a successful push, earlier entries are rechecked one by one against
                    // the initial row until a check fails or position 0 is reached. The last
                    // check's result is returned.
                    while (result && topRow > 0)
                    {
                        topRow -= 1;
                        lastResult = this.PushRowsUpV3(topRow, initialRow, initialRow, settings);
                        result = lastResult.Success;
                    }

                    // When no recheck ran, the result reflects the PushRow outcome itself, with
                    // the entry at topRow as the stopping row.
                    if (lastResult == null)
                    {
                        lastResult = new PushRowResult()
                        {
                            Success = result,
                            Row = infos[settings.StickyRows[topRow]]
                        };
                    }

                    return lastResult;
                }
                else if(priority2 == priority1 && !settings.CanPushSamePriority)
                {
                    return new PushRowResult() { Success = false, Row = infos[topRowToBeFixed] };
                }
                else if(priority2 < priority1)
                {
                    if (priority3 >= priority1)
                    {
                        if (!initTest)
                        {
                            double dif = infos[curRowToBeFixed].Top - infos[topRowToBeFixed].Bottom;

                            return new PushRowResult() { Success = this.PushRow(dif, topRow, initialRow, settings), Row = infos[topRowToBeFixed] };
                        }
                        else
                        {
                            // A lower-priority row in the middle of a chain cannot push, but the
                            // initial row still moves the top row by its own overlap when it
                            // overlaps that row.
                            if (infos[initialRowToBeFixed].Top < infos[topRowToBeFixed].Bottom)
                            {
                                double dif = infos[initialRowToBeFixed].Top - infos[topRowToBeFixed].Bottom;
                                return new PushRowResult() { Success = this.PushRow(dif, topRow, initialRow, settings), Row = infos[topRowToBeFixed] };
                            }

                            return new PushRowResult() { Success = true, Row = infos[topRowToBeFixed] };
                        }
                    }
                    else
                    {
                        return new PushRowResult() { Success = false, Row = infos[topRowToBeFixed] };
                    }
                }                
            }

            return new PushRowResult() { Success = true, Row = infos[topRowToBeFixed] };
        }

        /// <summary>
        /// Moves one entry by amount and sets its bottom-pinned flag from the settings, then checks
        /// the entry above it. When same-priority pushing is off, or the push is toward the bottom,
        /// a failed check snaps this entry back to the previous entry's Bottom and returns false.
        /// Otherwise the result is true.
        /// </summary>
        private bool PushRow(double amount, int rowToPush, int initialRow, PushRowSettings settings)
        {
            int rowToBeFixed = settings.StickyRows[rowToPush];
            settings.PinnedInfos[rowToBeFixed].Top += amount;
            settings.PinnedInfos[rowToBeFixed].PinnedAtBottom = !settings.PinnedTop;

            if (rowToPush > 0)
            {
                PushRowResult result = this.PushRowsUpV3(rowToPush - 1, rowToPush, initialRow, settings);
                if (!settings.CanPushSamePriority || !settings.PinnedTop)
                {
                    if (!result.Success)
                    {
                        int prevToBeFixed = settings.StickyRows[rowToPush - 1];
                        settings.PinnedInfos[rowToBeFixed].Top = settings.PinnedInfos[prevToBeFixed].Bottom;
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Places the models for one row. A spanning row gets up to three spanning pieces, and any
        /// other row gets one cell per visible column. Floating rows then update the sticky header
        /// or footer heights, and a row separator is placed below the row when separators have
        /// height.
        /// </summary>
        private void CalculateRow(Grid controller, VisualModel model, CalculationParameters parameters, CellPath reusablePath, GridLayerController layersController, int rowIndex, double top, double height, bool isFloating, bool isPinned, bool isSticky, bool isLastPinnedRow, bool isPushedUnderStickyRows, bool isHidden)
        {
            // These fields are overwritten on every call, but IsPinnedBottom and
            // BottomPinnedPosition are left as the caller set them.
            reusablePath.Row = rowIndex;
            reusablePath.Pinned = PinnedPositions.None;
            reusablePath.IsPushedUnderStickyRows = isPushedUnderStickyRows;
            reusablePath.IsCompletelyHiddenUnderStickyRows = isHidden;

            List<ColumnInfo> columns = model.Columns;

            double adjustedColumnLeft = parameters.AdjustedLeft;
            double adjustedColumnRight = parameters.AdjustedRight;
            double adjustedMaxWidth = parameters.AdjustedMaxWidth;

            int rowSeparatorHeight = controller.RowSeparatorHeight;

            DataSourceRowType rowType = controller.Adapter.GetRowType(rowIndex);

            // The summary flags are set on the shared path, so every clone made below carries
            // them.
            reusablePath.IsRootSummaryCell = rowType == DataSourceRowType.RootSummary;
            reusablePath.IsSectionSummaryCell = rowType == DataSourceRowType.SectionSummary;

            bool shouldUseTopAndBottomSpan = false;
            // Rows of Unknown type never span.
            if (rowType != DataSourceRowType.Unknown)
            {
                shouldUseTopAndBottomSpan = controller.Adapter.IsRowSpanning(rowType) && controller.GroupSummaryDisplayMode != GroupSummaryDisplayMode.Cells;
            }

            if (shouldUseTopAndBottomSpan)
            {
                // These hold the pinned-area widths, and they stay 0 unless ShiftSectionContent is
                // set. For example, with AdjustedLeft 10, a width of 780, 100 pinned on the left
                // and 50 on the right, the pieces cover 10–110, 110–740 and 740–790.
                int topColumns = controller.ShiftSectionContent ? model.FixedColumnWidthLeft : 0;
                int bottomColumns = controller.ShiftSectionContent ? model.FixedColumnWidthRight : 0;

                double columnLeft = adjustedColumnLeft;
                double columnWidth = adjustedMaxWidth;

                if (topColumns > 0)
                {
                    reusablePath.Column = CellPath.SPANNING_ELEMENT_PINNED_LEFT_COLUMN_INDEX;
                    columnWidth = model.FixedColumnWidthLeft;
                    // Each piece gets its own clone because the shared path's Column changes right
                    // after.
                    this.UpdateCellModel(columnLeft, columnWidth, top, height, (CellPath)reusablePath.Clone(), model, adjustedColumnLeft, adjustedColumnRight, controller, isFloating, isPinned, isSticky, isLastPinnedRow, rowType);
                }

                reusablePath.Column = CellPath.SPANNING_ELEMENT_COLUMN_INDEX;
                columnLeft = adjustedColumnLeft + topColumns;
                columnWidth = adjustedMaxWidth - topColumns - bottomColumns;
                this.UpdateCellModel(columnLeft, columnWidth, top, height, (CellPath)reusablePath.Clone(), model, adjustedColumnLeft, adjustedColumnRight, controller, isFloating, isPinned, isSticky, isLastPinnedRow, rowType);

                if (bottomColumns > 0)
                {
                    reusablePath.Column = CellPath.SPANNING_ELEMENT_PINNED_RIGHT_COLUMN_INDEX;
                    columnLeft = adjustedColumnRight - model.FixedColumnWidthRight;
                    columnWidth = model.FixedColumnWidthRight;

                    this.UpdateCellModel(columnLeft, columnWidth, top, height, (CellPath)reusablePath.Clone(), model, adjustedColumnLeft, adjustedColumnRight, controller, isFloating, isPinned, isSticky, isLastPinnedRow, rowType);
                }
            }
            else
            {
                ColumnInfo columnInfo;

                for (int col = 0; col < model.VisibleColumns.Count; col++)
                {
                    int colIndex = model.VisibleColumns[col];

                    columnInfo = columns[colIndex];
                    reusablePath.Column = columnInfo.Index;
                    reusablePath.Pinned = columnInfo.FixedPosition;
                    CellPath path = (CellPath)reusablePath.Clone();

                    // Cells start at the left inset plus the column's computed offset.
                    // UpdateCellModel recomputes the left edge for pinned columns.
                    this.UpdateCellModel(parameters.Inset.Left + columnInfo.ComputedOffset, columnInfo.ActualWidth, top, height, path, model, adjustedColumnLeft, adjustedColumnRight, controller, isFloating, isPinned, isSticky, isLastPinnedRow, rowType);
                }
            }

            // For floating rows that are not root summaries, footers or RowBottom section
            // summaries, StickyRowsHeight is set to the row's bottom measured from parameters.Top,
            // so the last such row decides the value. For example, Top 0, row top 40, height 30
            // and spacing 2 give 72.
            bool shouldUpdateStickyRowsHeight = rowType != DataSourceRowType.RootSummary && rowType != DataSourceRowType.SectionFooter && (rowType != DataSourceRowType.SectionSummary || controller.GroupSummaryDisplayMode != GroupSummaryDisplayMode.RowBottom);

            if (shouldUpdateStickyRowsHeight && isFloating)
            {
                model.StickyRowsHeight = (int)Math.Round(top + height + controller.RowSpacingHeight - parameters.Top);
            }

            // Footer height builds up only for floating rows whose top is above parameters.Bottom.
            // For example, two root summaries of height 30 with spacing 2 and separator 1 add up
            // to 66.
            bool shouldUpdateStickyFootersRowsHeight = rowType == DataSourceRowType.RootSummary || (rowType == DataSourceRowType.SectionSummary && controller.GroupSummaryDisplayMode == GroupSummaryDisplayMode.RowBottom);

            if (shouldUpdateStickyFootersRowsHeight && isFloating)
            {
                bool cannotSee = !(top < parameters.Bottom);

                if (!cannotSee)
                {
                    model.StickyFootersRowsHeight += (int)height + controller.RowSpacingHeight;
                }
            }
            

            // The separator sits right under the row and its spacing, at top + height +
            // RowSpacingHeight. The sticky heights are raised to include it.
            if (rowSeparatorHeight > 0)
            {
                if (shouldUpdateStickyRowsHeight && isFloating)
                {
                    model.StickyRowsHeight = (int)Math.Round(top + height + controller.RowSpacingHeight + rowSeparatorHeight - parameters.Top);
                }

                if (shouldUpdateStickyFootersRowsHeight && isFloating)
                {
                    bool cannotSee = !(top < parameters.Bottom);

                    if (!cannotSee)
                    {
                        model.StickyFootersRowsHeight += rowSeparatorHeight;
                    }                    
                }

                // The pinned side is cleared so the separator is not treated as part of a pinned
                // column. The root-summary flag is what HideNonVisibleModels later compares with
                // the row type.
                reusablePath.Pinned = PinnedPositions.None;
                reusablePath.Column = CellPath.ROW_SEPARATOR_COLUMN_INDEX;
                reusablePath.IsRootSummarySeparator = rowType == DataSourceRowType.RootSummary;

                this.UpdateSeparatorVisual(parameters, (CellPath)reusablePath.Clone(), model, adjustedColumnLeft, adjustedMaxWidth, top + height + controller.RowSpacingHeight, rowSeparatorHeight, controller, isFloating, isPinned, isSticky, isLastPinnedRow, rowType);
            }
        }

        /// <summary>
        /// The footer rests at the section end minus its height, except in the bottom visible
        /// section, where it rises to the viewport bottom but never above the section header. For
        /// example, with section offset 0, total height 1000 and footer 40, the static position is
        /// 960; Bottom 500 gives 460, and Bottom 20 clamps to the header height.
        /// </summary>
        private void CalculateSectionFooter(int sectionIndex, Grid controller, VisualModel model, CalculationParameters parameters, CellPath reusablePath, GridLayerController layersController, int bottomRowSection, SectionInfo sectionInfo)
        {
            double adjustedColumnLeft = parameters.AdjustedLeft;
            double adjustedColumnRight = parameters.AdjustedRight;
            double adjustedMaxWidth = parameters.AdjustedMaxWidth;

            reusablePath.Section = sectionIndex;
            reusablePath.Row = RowPath.SECTION_FOOTER_ROW_INDEX;
            reusablePath.Column = 0;

            CellPath path = new CellPath(reusablePath.Column, reusablePath.Section, reusablePath.Row);
            int staticYPos = ((sectionInfo.Offset + sectionInfo.ResolveTotalHeight()) - sectionInfo.FooterHeight);
            double y = staticYPos;

            if (sectionIndex == bottomRowSection)
            {
                y = parameters.Bottom - sectionInfo.FooterHeight;
                if (y < sectionInfo.Offset + sectionInfo.HeaderHeight)
                {
                    y = sectionInfo.Offset + sectionInfo.HeaderHeight;
                }

                UpdateSectionVisual(path, model, adjustedColumnLeft, Math.Min(staticYPos, y), adjustedMaxWidth, sectionIndex, false, true, controller);
            }
            else
            {
                UpdateSectionVisual(path, model, adjustedColumnLeft, Math.Min(staticYPos, y), adjustedMaxWidth, sectionIndex, false, controller);
            }
        }

        /// <summary>
        /// In the top visible section the header sticks to the viewport top, at Top minus the top
        /// inset but never above the section offset. When the top row is the section's last row,
        /// the header slides up with the section end: row offset 900 + offset 0 + height 30 -
        /// header 40 gives 890, which wins over a Top of 895.
        /// </summary>
        private void CalculateSectionHeader(int sectionIndex, Grid controller, VisualModel model, CalculationParameters parameters, CellPath reusablePath, RowPath topRow, SectionInfo sectionInfo, int startIndex)
        {
            double adjustedColumnLeft = parameters.AdjustedLeft;
            double adjustedColumnRight = parameters.AdjustedRight;
            double adjustedMaxWidth = parameters.AdjustedMaxWidth;

            reusablePath.Section = sectionIndex;
            reusablePath.Row = RowPath.SECTION_HEADER_ROW_INDEX;
            reusablePath.Column = 0;

            CellPath path = new CellPath(reusablePath.Column, reusablePath.Section, reusablePath.Row);

            if (sectionIndex == topRow.Section)
            {
                if (startIndex == sectionInfo.RowCount - 1)
                {
                    // at the end section
                    // get total height for the section
                    int fullHeight = sectionInfo.ResolveFullHeightForRow(startIndex);

                    // calc top position as section offset to top value plus height 
                    int finalTop = sectionInfo.GetOffsetForRow(startIndex) + sectionInfo.Offset + fullHeight;
                    finalTop -= sectionInfo.HeaderHeight;

                    UpdateSectionVisual(path, model, adjustedColumnLeft, Math.Min(finalTop, parameters.Top), adjustedMaxWidth, sectionIndex, true, true, controller);
                }
                else
                {
                    UpdateSectionVisual(path, model, adjustedColumnLeft, Math.Max(sectionInfo.Offset, parameters.Top - controller.Inset.Top), adjustedMaxWidth, sectionIndex, true, true, controller);
                }
            }
            else
            {
                UpdateSectionVisual(path, model, adjustedColumnLeft, sectionInfo.Offset, adjustedMaxWidth, sectionIndex, true, controller);
            }
        }

        /// <summary>
        /// Places one header per visible column, with an optional vertical separator at each
        /// column's right edge, the horizontal separator under the header row, and the owner-drawn
        /// drag indicators.
        /// </summary>
        private void CalculateHeaders(Grid controller, VisualModel model, CalculationParameters parameters, GridLayerController layersController)
        {
            List<ColumnInfo> columns = model.Columns;
            double inset1Top = controller.Inset.Top;

            //// Pinned header rows                        
            if (model.FullHeaderHeight > 0)
            {
                // The header follows the scroll top but never goes above the top inset. A separate
                // header panel pins it at the inset instead.
                double top = Math.Max(parameters.Top, inset1Top);
                model.HeaderIsSeparatePanel = this.HeaderIsSeparatePanel;

                if (this.HeaderIsSeparatePanel)
                {
                    top = inset1Top;
                }

                for (int i = 0; i < model.VisibleColumns.Count; i++)
                {
                    int columnIndex = model.VisibleColumns[i];
                    ColumnInfo column = columns[columnIndex];

                    CellPath path = new CellPath(column.Index, RowPath.HEADER_SECTION_INDEX, RowPath.HEADER_ROW_INDEX);
                    path.Pinned = column.FixedPosition;
                    this.UpdateHeaderVisual(path, model, top, parameters.AdjustedLeft, parameters.AdjustedRight, controller);
                    if (controller.IsHeaderSeparatorVisible)
                    {
                        CellPath verticalHeaderSeparatorPath = new CellPath(column.Index, RowPath.HEADER_SECTION_INDEX, RowPath.HEADER_SEPARATOR_INDEX);
                        verticalHeaderSeparatorPath.Pinned = column.FixedPosition;

                        // The separator is the separator width plus a border on each side, ending
                        // at the column's right edge plus the border. For example, offset 200,
                        // width 100, no inset, separator 1 and border 2 give left 297 and width 5.
                        int borderWidth = controller.CalculateHeaderSeparatorBorderWidth(controller.HeaderSeparatorWidth);
                        int width = controller.HeaderSeparatorWidth + (borderWidth * 2);
                        double left = parameters.Inset.Left + model.Columns[verticalHeaderSeparatorPath.Column].ComputedOffset + model.Columns[verticalHeaderSeparatorPath.Column].ActualWidth - controller.HeaderSeparatorWidth - borderWidth;
                        this.UpdateVerticalSeparatorVisual(verticalHeaderSeparatorPath, model, top, left, width, model.HeaderHeight, parameters.AdjustedLeft, parameters.AdjustedRight, controller);
                    }
                }

                if (model.HeaderRowSeparatorHeight > 0)
                {
                    CellPath horizontalHeaderSeparatorPath = new CellPath(CellPath.ROW_SEPARATOR_COLUMN_INDEX, RowPath.HEADER_SECTION_INDEX, RowPath.HEADER_ROW_INDEX);
                    // The top passed in is 0 because UpdateSeparatorVisual computes the top of
                    // header separators itself.
                    this.UpdateSeparatorVisual(parameters, horizontalHeaderSeparatorPath, model, parameters.AdjustedLeft, parameters.AdjustedMaxWidth, 0, model.HeaderRowSeparatorHeight, controller, false, false, false, false, DataSourceRowType.Unknown);
                }
            }            

            // The resize indicator is drawn only for an owner-drawn, active header-resize drag, at
            // ResizePosition and for the full model height, clamped below the top inset.
            if (controller.ColumnResizingMode == ColumnResizingMode.OwnerDrawn && controller.Dragger != null && controller.Dragger.IsDragActive == true && controller.Dragger.DragType == DragType.HeaderResize)
            {
                CellPath path = new CellPath(CellPath.SPANNING_ELEMENT_COLUMN_INDEX, 0, RowPath.RESIZE_SEPARATOR_INDEX);
                UpdateVerticalSeparatorVisual(path, model, Math.Max(parameters.Top, inset1Top), controller.ResizePosition, controller.ColumnResizingSeparatorWidth, model.Height, parameters.Left, parameters.Right, controller);
            }

            // The column-move indicator uses the same path and ResizePosition, but its top is not
            // clamped to the inset.
            if (controller.ColumnMovingMode != ColumnMovingMode.None && controller.Dragger != null && controller.Dragger.IsDragActive == true && controller.Dragger.DragType == DragType.ColumnMove)
            {
                CellPath path = new CellPath(CellPath.SPANNING_ELEMENT_COLUMN_INDEX, 0, RowPath.RESIZE_SEPARATOR_INDEX);
                UpdateVerticalSeparatorVisual(path, model, parameters.Top, controller.ResizePosition, controller.ColumnMovingSeparatorWidth, model.Height, parameters.Left, parameters.Right, controller);
            }
        }

        /// <summary>
        /// Works out the x positions of the left and right pinned-area separators, then places up
        /// to three vertical segments on each side that has pinned width: one beside the header,
        /// one through the body, and one beside the root-summary footer rows.
        /// </summary>
        private void CalculatePinnedArea(Grid controller, VisualModel model, CalculationParameters parameters, GridLayerController layersController)
        {
            // update positions for the pinned area separators
            if (model.FirstNormalColumn > -1)
            {
                // The left separator ends where the first unpinned column begins.
                model.PinnedLeftSeparatorLeft = parameters.AdjustedLeft + (controller.SpatialEngine.GetColumnOffset(model.FirstNormalColumn, controller, model) - controller.PinnedAreaSeparatorWidth);
            }

            if (model.FirstRightPinnedColumn > -1)
            {
                int offset = model.Columns[model.FirstRightPinnedColumn].ComputedOffset - controller.PinnedAreaSeparatorWidth;
                // At the right scroll end the separator sits at its offset plus the left inset.
                // Otherwise it shifts left by the unseen width. For example, AbsoluteWidth 1000,
                // Right 800 and zero insets give offset - 200.
                if (parameters.Right >= model.AbsoluteWidth)
                {
                    model.PinnedRightSeparatorLeft = offset + controller.Inset.Left;
                }
                else
                {
                    model.PinnedRightSeparatorLeft = offset - (model.AbsoluteWidth - parameters.Right - controller.Inset.Left - controller.Inset.Right);
                }
            }

            double top = Math.Max(parameters.Top - model.FullHeaderHeight, controller.Inset.Top);
            double realTop = parameters.Top;
            // Each root summary takes a row, a separator and spacing. For example, 2 × (30 + 1 +
            // 2) = 66, so a Bottom of 600 puts the footer segment at 534, and the body height runs
            // from Top to the smaller of AbsoluteHeight - 66 and 534, never below 0.
            double footerHeightOfStickyFooter = model.RootSummaryCount * (controller.RowHeight + controller.RowSeparatorHeight + controller.RowSpacingHeight);
            double realBottom = parameters.Bottom - footerHeightOfStickyFooter;
            double bottom = Math.Min(model.AbsoluteHeight - footerHeightOfStickyFooter, parameters.Bottom - footerHeightOfStickyFooter);
            double bottomHeight = Math.Max(0, bottom - realTop);

            // add pinned separator if there are any pinned contents (left or right)
            CellPath path = new CellPath(0,0,0);
            // One path is mutated and cloned for each segment, because the placed models keep
            // their own copies.
            if (model.FixedColumnWidthLeft > 0)
            {
                path.Column = CellPath.PINNED_LEFT_COLUMN_INDEX;

                if (model.FullHeaderHeight > 0)
                {
                    path.Row = RowPath.HEADER_ROW_INDEX;
                    this.UpdateVerticalSeparatorVisual((CellPath)path.Clone(), model, top, model.PinnedLeftSeparatorLeft, controller.PinnedAreaSeparatorWidth, model.FullHeaderHeight, parameters.AdjustedLeft, parameters.Right, controller);
                }

                path.Row = RowPath.PINNED_SEPARATOR_INDEX;
                this.UpdateVerticalSeparatorVisual((CellPath)path.Clone(), model, realTop, model.PinnedLeftSeparatorLeft, controller.PinnedAreaSeparatorWidth, bottomHeight, parameters.AdjustedLeft, parameters.Right, controller);

                if (model.RootSummaryCount > 0)
                {
                    path.Row = RowPath.PINNED_SEPARATOR_SUMMARY_INDEX;
                    this.UpdateVerticalSeparatorVisual((CellPath)path.Clone(), model, realBottom, model.PinnedLeftSeparatorLeft, controller.PinnedAreaSeparatorWidth, footerHeightOfStickyFooter, parameters.AdjustedLeft, parameters.Right, controller);
                }
            }

            if (model.FixedColumnWidthRight > 0)
            {
                path.Column = CellPath.PINNED_RIGHT_COLUMN_INDEX;

                if (model.FullHeaderHeight > 0)
                {
                    path.Row = RowPath.HEADER_ROW_INDEX;
                    this.UpdateVerticalSeparatorVisual((CellPath)path.Clone(), model, top, model.PinnedRightSeparatorLeft, controller.PinnedAreaSeparatorWidth, model.FullHeaderHeight, parameters.AdjustedLeft, parameters.Right, controller);
                }

                path.Row = RowPath.PINNED_SEPARATOR_INDEX;
                this.UpdateVerticalSeparatorVisual((CellPath)path.Clone(), model, realTop, model.PinnedRightSeparatorLeft, controller.PinnedAreaSeparatorWidth, bottomHeight, parameters.AdjustedLeft, parameters.Right, controller);

                if (model.RootSummaryCount > 0)
                {
                    path.Row = RowPath.PINNED_SEPARATOR_SUMMARY_INDEX;
                    this.UpdateVerticalSeparatorVisual((CellPath)path.Clone(), model, realBottom, model.PinnedRightSeparatorLeft, controller.PinnedAreaSeparatorWidth, footerHeightOfStickyFooter, parameters.AdjustedLeft, parameters.Right, controller);
                }
            }
        }

        /// <summary>
        /// Shortcut for models that are neither pinned, sticky nor last pinned.
        /// </summary>
        private void PrepareModel(Grid controller, VisualModel model, CellPath path, GridLayer desiredLayer, ModelTypes modelType, double left, double top, double width, double height)
        {
            this.PrepareModel(controller, model, path, desiredLayer, modelType, left, top, width, height, false, false, false);
        }

        /// <summary>
        /// The model is first made ready in the chosen layer and then positioned, both through the
        /// layer controller.
        /// </summary>
        private void PrepareModel(Grid controller, VisualModel model, CellPath path, GridLayer desiredLayer, ModelTypes modelType, double left, double top, double width, double height, bool isPinned, bool isSticky, bool isLastPinnedModel)
        {
            CellModel cellModel = controller.GridLayerController.EnsureModelReady(path, controller, model, desiredLayer, modelType, isPinned, isSticky, isLastPinnedModel);
            controller.GridLayerController.PositionModel(cellModel, model, left, top, width, height);
        }

        /// <summary>
        /// Picks the layer for a cell from its column state, whether it is floating, and its pinned
        /// side, then recomputes the left edge for pinned columns. Showing, hiding and hidden
        /// columns use sub layers. Moving columns use super layers, counted as pinned when they are
        /// pinned now or were pinned before. Floating root summaries use header layers, and other
        /// floating rows use the pinned-row layers.
        /// </summary>
        private void UpdateCellModel(double left, double width, double top, double height, CellPath path, VisualModel model, double leftEdge, double rightEdge, Grid controller, bool isFloating, bool isPinned, bool isSticky, bool isLastPinnedRow, DataSourceRowType rowType)
        {
            GridLayer layer = model.ContentLayer;
            PinnedPositions colPos = path.Pinned;
            bool sub = path.Pinned != PinnedPositions.None;
            SpatialEngine spatialEngine = controller.SpatialEngine;
            ModelTypes modelType = ModelTypes.Cell;


            // Section header and footer rows get their own model types. Every other row type is a
            // plain cell.
            if (rowType == DataSourceRowType.SectionHeader)
            {
                modelType = ModelTypes.SectionHeader;
            }
            if (rowType == DataSourceRowType.SectionFooter)
            {
                modelType = ModelTypes.SectionFooter;
            }

            // Spanning pieces leave the content layer only on section header or footer rows. Other
            // spanning rows stay in ContentLayer.
            if (path.Column == CellPath.SPANNING_ELEMENT_COLUMN_INDEX || path.Column == CellPath.SPANNING_ELEMENT_PINNED_LEFT_COLUMN_INDEX || path.Column == CellPath.SPANNING_ELEMENT_PINNED_RIGHT_COLUMN_INDEX)
            {
                if (rowType == DataSourceRowType.SectionHeader || rowType == DataSourceRowType.SectionFooter)
                {
                    if (!path.IsCompletelyHiddenUnderStickyRows)
                    {
                        // Floating sections that are not pushed under go to the pinned section
                        // layer. Sections that are completely hidden drop back to the content
                        // layer.
                        layer = isFloating && !path.IsPushedUnderStickyRows ? model.PinnedSectionLayer : model.SectionLayer;
                    }
                    else
                    {
                        layer = model.ContentLayer;
                    }                    
                }                
            }
            else
            {
                if (model.Columns[path.Column].State == ColumnStates.Showing || model.Columns[path.Column].State == ColumnStates.Hiding || model.Columns[path.Column].State == ColumnStates.Hidden)
                {
                    if (isFloating)
                    {
                        layer = rowType != DataSourceRowType.RootSummary ? model.PinnedRowsSubLayer : model.SubHeaderLayer;
                    }
                    else
                    {
                        layer = sub ? model.FixedSubContentLayer : model.SubContentLayer;
                    }
                }
                else if (model.Columns[path.Column].State == ColumnStates.Moving)
                {
                    sub = path.Pinned != PinnedPositions.None || controller.Columns[path.Column].OldPinned != PinnedPositions.None;
                    if (isFloating)
                    {
                        layer = rowType != DataSourceRowType.RootSummary ? model.PinnedRowsSuperLayer : model.SuperHeaderLayer;
                    }
                    else
                    {
                        layer = sub ? model.FixedSuperContentLayer : model.SuperContentLayer;
                    }
                }
                else if (isFloating)
                {
                    layer = rowType != DataSourceRowType.RootSummary ? (sub ? model.FixedPinnedRowsLayer : model.PinnedRowsLayer) : (sub ? model.FixedHeaderLayer : model.HeaderLayer);
                }
                else
                {
                    layer = sub ? model.FixedContentLayer : model.ContentLayer;
                }
            }            

            // Pinned columns ignore the passed left. Left-pinned cells sit at leftEdge plus their
            // offset. Right-pinned cells at the right scroll end sit at offset plus the left
            // inset, and otherwise shift left by the unseen width, for example by 200 when
            // AbsoluteWidth is 1000 and the right edge is 800.
            if (colPos == PinnedPositions.Left)
            {
                int offset = model.Columns[path.Column].ComputedOffset;
                left = leftEdge + offset;
            }
            else if (colPos == PinnedPositions.Right)
            {
                int offset = model.Columns[path.Column].ComputedOffset;
                if (rightEdge >= model.AbsoluteWidth)
                {
                    left = offset + controller.Inset.Left;
                }
                else
                {
                    left = offset - (model.AbsoluteWidth - rightEdge - controller.Inset.Left - controller.Inset.Right);
                }

            }

            this.PrepareModel(controller, model, path, layer, modelType, left, top, width, height, isPinned, isSticky, isLastPinnedRow);
        }

        /// <summary>
        /// Chooses the header layer from the column's pinned side and state in the same way cells
        /// do, and positions the header at the column's offset. Pinned columns are shifted by the
        /// same edge rules as cells, and the header takes the model's header height.
        /// </summary>
        private void UpdateHeaderVisual(CellPath path, VisualModel model, double top, double leftEdge, double rightEdge, Grid controller)
        {
            GridLayer layer = path.Pinned == PinnedPositions.None ? model.HeaderLayer : model.FixedHeaderLayer;

            if (model.Columns[path.Column].State == ColumnStates.Showing || model.Columns[path.Column].State == ColumnStates.Hiding || model.Columns[path.Column].State == ColumnStates.Hidden)
            {
                layer = path.Pinned == PinnedPositions.None ? model.SubHeaderLayer : model.FixedSubHeaderLayer;
            }

            if (model.Columns[path.Column].State == ColumnStates.Moving)
            {
                layer = path.Pinned == PinnedPositions.None && controller.Columns[path.Column].OldPinned == PinnedPositions.None ? model.SuperHeaderLayer : model.FixedSuperHeaderLayer;
            }            

            double left = model.Columns[path.Column].ComputedOffset + controller.Inset.Left;
            int width = model.Columns[path.Column].ActualWidth;

            if (path.Pinned == PinnedPositions.Left)
            {
                left = leftEdge + model.Columns[path.Column].ComputedOffset;
            }
            else if (path.Pinned == PinnedPositions.Right)
            {
                int offset = model.Columns[path.Column].ComputedOffset;

                if (rightEdge >= model.AbsoluteWidth)
                {
                    left = offset + controller.Inset.Left;
                }
                else
                {
                    left = offset - (model.AbsoluteWidth - rightEdge - controller.Inset.Left - controller.Inset.Right);
                }
            }

            this.PrepareModel(controller, model, path, layer, ModelTypes.ColumnHeader, left, top, width, model.HeaderHeight);
        }

        /// <summary>
        /// Vertical separators go to the VerticalSeparatorLayer by default. Header separators use
        /// the decorator layers that match the column's state and pinned side, and are shifted with
        /// pinned columns.
        /// </summary>
        private void UpdateVerticalSeparatorVisual(CellPath path, VisualModel model, double top, double left, double width, double height, double leftEdge, double rightEdge, Grid controller)
        {
            GridLayer layer = model.VerticalSeparatorLayer;

            if (path.IsHeaderSeparatorCell)
            {
                layer = path.Pinned == PinnedPositions.None ? model.HeaderDecoratorLayer : model.FixedHeaderDecoratorLayer;

                if (model.Columns[path.Column].State == ColumnStates.Showing || model.Columns[path.Column].State == ColumnStates.Hiding || model.Columns[path.Column].State == ColumnStates.Hidden)
                {
                    layer = path.Pinned == PinnedPositions.None ? model.SubHeaderDecoratorLayer : model.FixedSubHeaderDecoratorLayer;
                }

                if (model.Columns[path.Column].State == ColumnStates.Moving)
                {
                    layer = path.Pinned == PinnedPositions.None && controller.Columns[path.Column].OldPinned == PinnedPositions.None ? model.SuperHeaderDecoratorLayer : model.FixedSuperHeaderDecoratorLayer;
                }

                if (path.Pinned == PinnedPositions.Left)
                {
                    // The incoming left already includes the left inset, so only the rest of the
                    // edge is added. For example, leftEdge 150 with inset 10 adds 140.
                    left += leftEdge - controller.Inset.Left;
                }
                else if (path.Pinned == PinnedPositions.Right && rightEdge < model.AbsoluteWidth)
                {
                    // Unlike cells, the left inset is not subtracted here, because it is already
                    // included in the incoming left.
                    left -= model.AbsoluteWidth - rightEdge - controller.Inset.Right;
                }
            }

            // Pinned-area separators go to the fixed separator layer unless ShiftSectionContent is
            // set or the segment is the root-summary one.
            if (!controller.ShiftSectionContent && (path.IsPinnedLeftSeparatorCell || path.IsPinnedRightSeparatorCell ))
            {
                if (path.Row != RowPath.PINNED_SEPARATOR_SUMMARY_INDEX)
                {
                    layer = model.FixedSeparatorLayer;
                }
            }

            this.PrepareModel(controller, model, path, layer, ModelTypes.VerticalSeparator, left, top, width, height);
        }

        /// <summary>
        /// Places the section visual in the default front-order position.
        /// </summary>
        private void UpdateSectionVisual(CellPath path, VisualModel model, double x, double y, double width, int section, bool isHeader, Grid controller)
        {
            UpdateSectionVisual(path, model, x, y, width, section, isHeader, false, controller);
        }

        /// <summary>
        /// The height comes from the section's header or footer height, depending on isHeader.
        /// </summary>
        private void UpdateSectionVisual(CellPath path, VisualModel model, double x, double y, double width, int section, bool isHeader, bool bringToFront, Grid controller)
        {
            int height = isHeader ? model.Sections[section].HeaderHeight : model.Sections[section].FooterHeight;
            ModelTypes modelType = ModelTypes.SectionFooter;
            GridLayer layer = model.SectionLayer;

            if (isHeader)
            {
                modelType = ModelTypes.SectionHeader;
            }

            if(bringToFront)
            {
                layer = model.SectionLayer;
            }

            this.PrepareModel(controller, model, path, layer, modelType, x, y, width, height);
        }

        /// <summary>
        /// Picks the row separator's layer from whether it is floating and from the row type.
        /// Header separators are repositioned under the header here, and the passed top is ignored
        /// for them.
        /// </summary>
        private void UpdateSeparatorVisual(CalculationParameters parameters, CellPath path, VisualModel model, double left, double width, double top, double height, Grid controller, bool isFloating, bool isPinned, bool isSticky, bool isLastPinnedRow, DataSourceRowType rowType)
        {
            double newTop = 0;
            GridLayer layer = model.ContentLayer;

            if (isFloating)
            {
                if (rowType == DataSourceRowType.SectionHeader || rowType == DataSourceRowType.SectionFooter)
                {
                    layer = !path.IsPushedUnderStickyRows ? model.PinnedSectionLayer : model.SectionLayer;
                }
                else if (rowType == DataSourceRowType.SectionSummary)
                {
                    layer = model.PinnedRowsLayer;
                }
                else if(rowType == DataSourceRowType.RootSummary)
                {
                    layer = model.PinnedSectionSuperLayer;
                }
                else
                {
                    layer = model.FixedPinnedRowsLayer;
                }
            }
            else
            {
                if (rowType == DataSourceRowType.SectionHeader || rowType == DataSourceRowType.SectionFooter)
                {
                    layer = model.SectionLayer;
                }
            }

            if (path.IsHeaderCell)
            {
                double inset1Top = controller.Inset.Top;
                // The separator sits under the header. For example, Top 0, inset 5 and
                // HeaderHeight 40 give 45, and with a separate header panel it sits at the inset
                // top plus the header height.
                newTop = Math.Max(parameters.Top, inset1Top) + model.HeaderHeight;

                if (this.HeaderIsSeparatePanel)
                {
                    newTop = parameters.Inset.Top + model.HeaderHeight;
                }
                layer = model.HeaderDecoratorLayer;
            }
            else
            {
                SectionInfo si = model.Sections[path.Section];
                newTop = top;
            }            

            this.PrepareModel(controller, model, path, layer, ModelTypes.RowSeparator, left, newTop, width, height, isPinned, isSticky, isLastPinnedRow);
        }
    }
}
