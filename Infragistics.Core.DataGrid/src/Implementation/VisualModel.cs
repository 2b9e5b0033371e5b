/*
 * Holds the laid-out visual state of the grid: many named GridLayer instances holding cell models,
 * plus column and section info, per-column spacer collections and scalar layout metrics. The
 * constructor creates each layer and then calls UpdateLayerOrder, which fixes the layers' order in
 * GridLayers; each layer setter rebuilds that list. Hit testing, layer checks and per-column cell
 * lookups walk GridLayers, while HiddenLayer sits outside it. Columns and ColumnIndexes are kept
 * in step by AddColumn and ResetColumns, and GetColumnById caches its last lookup. Export copies
 * the metrics and every ordered layer into a VisualModelExport snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.VisualData;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class VisualModel
	{
		GridLayer _subContentLayer;
		GridLayer _fixedSubContentLayer;
		GridLayer _contentLayer;
		GridLayer _fixedContentLayer;
		GridLayer _superContentLayer;
		GridLayer _fixedSuperContentLayer;
		GridLayer _fixedSeparatorLayer;
		GridLayer _decoratorLayer;
		GridLayer _subHeaderLayer;
		GridLayer _fixedSubHeaderLayer;
		GridLayer _fixedSubHeaderDecoratorLayer;
		GridLayer _subHeaderDecoratorLayer;
		GridLayer _headerLayer;
		GridLayer _headerDecoratorLayer;
		GridLayer _fixedHeaderDecoratorLayer;
		GridLayer _superHeaderLayer;
		GridLayer _fixedSuperHeaderLayer;
		GridLayer _fixedSuperHeaderDecoratorLayer;
		GridLayer _superHeaderDecoratorLayer;
		GridLayer _fixedHeaderLayer;
		GridLayer _pinnedRowsLayer;
		GridLayer _fixedPinnedRowsLayer;
		GridLayer _pinnedRowsSubLayer;
		GridLayer _pinnedRowsSuperLayer;
		GridLayer _pinnedSectionLayer;
		GridLayer _pinnedSectionSubLayer;
		GridLayer _pinnedSectionSuperLayer;
		GridLayer _sectionLayer;
		GridLayer _verticalSeparatorLayer;
		/// <summary>
		/// Holds the cell that GetHitCell returned most recently; it is tested before the full scan
		/// on the next call.
		/// </summary>
		CellModel _lastHitCell;
		/// <summary>
		/// Maps cell paths to lists of cell models; it is not part of GridLayers, so hit testing,
		/// CheckLayers, Reset and Export leave it alone.
		/// </summary>
		FastIterationDictionary<CellPath, List<CellModel>> _hiddenLayer;
		public VisualModel()
		{
			this.ActualVisibleRegion = Rect.Empty;
			this._subContentLayer = new GridLayer("SubContentLayer");
			this._contentLayer = new GridLayer("ContentLayer");
			this._superContentLayer = new GridLayer("SuperContentLayer");
			this._decoratorLayer = new GridLayer("DecoratorLayer");
			this._pinnedRowsLayer = new GridLayer("PinnedRowsLayer");
			this._pinnedRowsSubLayer = new GridLayer("PinnedRowsSubLayer");
			this._pinnedRowsSuperLayer = new GridLayer("PinnedRowsSuperLayer");
			this._pinnedSectionLayer = new GridLayer("PinnedSectionLayer");
			this._pinnedSectionSubLayer = new GridLayer("PinnedSectionSubLayer");
			this._pinnedSectionSuperLayer = new GridLayer("PinnedSectionSuperLayer");
			this._sectionLayer = new GridLayer("SectionLayer");
			this._subHeaderLayer = new GridLayer("SubHeaderLayer");
			this._headerLayer = new GridLayer("HeaderLayer");
			this._headerDecoratorLayer = new GridLayer("HeaderDecoratorLayer");
			this._superHeaderLayer = new GridLayer("SuperHeaderLayer");
			this._verticalSeparatorLayer = new GridLayer("VerticalSeparatorLayer");

			this._subHeaderDecoratorLayer = new GridLayer("SubHeaderDecoratorLayer");
			this._superHeaderDecoratorLayer = new GridLayer("SuperHeaderDecoratorLayer");


			this._fixedContentLayer = new GridLayer("FixedContentLayer");
			this._fixedHeaderLayer = new GridLayer("FixedHeaderLayer");
			this._fixedPinnedRowsLayer = new GridLayer("FixedPinnedRowsLayer");
			this._fixedSeparatorLayer = new GridLayer("FixedSeparatorLayer");
			this._fixedSubContentLayer = new GridLayer("FixedSubContentLayer");
			this._fixedSubHeaderLayer = new GridLayer("FixedSubHeaderLayer");
			this._fixedSuperContentLayer = new GridLayer("FixedSuperContentLayer");
			this._fixedSuperHeaderLayer = new GridLayer("FixedSuperHeaderLayer");

			this._fixedSubHeaderDecoratorLayer = new GridLayer("FixedSubHeaderDecoratorLayer");
			this._fixedSuperHeaderLayer = new GridLayer("FixedSuperHeaderLayer");
			this._fixedSuperHeaderDecoratorLayer = new GridLayer("FixedSuperHeaderDecoratorLayer");
			this._fixedHeaderDecoratorLayer = new GridLayer("FixedHeaderDecoratorLayer");

			this._hiddenLayer = new FastIterationDictionary<CellPath, List<CellModel>>();

			// Must run after every layer field is assigned, because it captures the current layer
			// references into GridLayers; the remaining lists are created afterwards and are not
			// read by it.
			this.UpdateLayerOrder();
			this.Sections = new List<SectionInfo>();
			this.Columns = new List<ColumnInfo>();
			this.ColumnIndexes = new Dictionary<long, int>();
			this.VisibleColumns = new List<int>();
		}

		/// <summary>
		/// Holds one spacer collection per column position, indexed like Columns.
		/// </summary>
		List<GridColumnSpacerCollection> _spacers = new List<GridColumnSpacerCollection>();

		public List<GridColumnSpacerCollection> Spacers
		{
			get
			{
				// Pads with empty collections until there is one per column, so Spacers[i] is
				// valid for any i below Columns.Count; for example, 3 columns and 1 collection
				// adds 2 more. The getter never trims, and a list assigned through the setter is
				// padded on its next read.
				while(_spacers.Count < Columns.Count)
				{
					_spacers.Add(new GridColumnSpacerCollection());
				}
				return _spacers;
			}
			set
			{
				_spacers = value;
			}
		}

		/// <summary>
		/// Maps a column's UniqueID to its position in Columns; AddColumn fills it and ResetColumns
		/// clears it.
		/// </summary>
		public Dictionary<long, int> ColumnIndexes { get; set; }

		public RowPath TopRow { get; set; }
		public RowPath BottomRow { get; set; }


		/// <summary>
		/// True only when both rows are present and neither row index is negative; for example,
		/// TopRow.Row of -1 gives false.
		/// </summary>
		public bool IsRangeValid()
		{
			if (this.TopRow != null && this.BottomRow != null && this.TopRow.Row >= 0 && this.BottomRow.Row >= 0)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// -1 means no lookup is cached; ResetColumns restores it.
		/// </summary>
		private long _lastRequest = -1;
		private ColumnInfo _lastRequestColumnInfo;

		/// <summary>
		/// Uses a one-entry cache keyed on the id. A miss is cached too, as null, and AddColumn
		/// does not touch the cache, so only a different id or ResetColumns replaces a cached
		/// result.
		/// </summary>
		public ColumnInfo GetColumnById(long uniqueId)
		{
			if (uniqueId == _lastRequest)
				return this._lastRequestColumnInfo;

			ColumnInfo result = null;
			if (this.ColumnIndexes.ContainsKey(uniqueId))
			{
				result = this.Columns[this.ColumnIndexes[uniqueId]];
			}
			_lastRequest = uniqueId;
			_lastRequestColumnInfo = result;
			return result;
		}

		/// <summary>
		/// The column's index is Count - 1 after the append. Dictionary.Add throws
		/// ArgumentException on a duplicate UniqueID, and by then the column has already been
		/// appended to Columns.
		/// </summary>
		public void AddColumn(ColumnInfo column)
		{
			this.Columns.Add(column);
			this.ColumnIndexes.Add(column.UniqueID, this.Columns.Count - 1);
		}

		private List<GridLayer> _gridLayers;

		[DontObfuscate]
		public Rect ActualVisibleRegion { get; set; }

		[DontObfuscate]
		public int AbsoluteWidth { get; set; }

		[DontObfuscate]
		public int AbsoluteHeight { get; set; }

		public int FullHeaderHeight { get; set; }

		public int HeaderHeight { get; set; }

		public int HeaderRowSeparatorHeight { get; set; }

		public int FixedRowHeight { get; set; }

		public int FixedColumnWidthLeft { get; set; }

		public int FixedColumnWidthRight { get; set; }

		public int ColumnSpacing { get; set; }

		public int SeparatorLeft { get; set; }

		public int SeparatorRight { get; set; }

		public double PinnedLeftSeparatorLeft { get; set; }

		public double PinnedRightSeparatorLeft { get; set; }

		public int FirstNormalColumn { get; set; }

		public int FirstRightPinnedColumn { get; set; }

		public int FullWidth { get; set; }

		public int PinnedBottomCount { get; set; }

		public double RootSummaryCount { get; set; }



		/// <summary>
		/// These edges and sizes are cast to int and back, which truncates toward zero: a Top of
		/// 10.7 reads as 10 and -2.5 reads as -2.
		/// </summary>
		public double Top { get { return (int)ActualVisibleRegion.Top; } }

		public double Left { get { return (int)ActualVisibleRegion.Left; } }

		public double Right { get { return (int)ActualVisibleRegion.Right; } }

		public double Height { get { return (int)ActualVisibleRegion.Height; } }

		public double Width { get { return (int)ActualVisibleRegion.Width; } }

		public double InsetLeft { get; set; }

		public double InsetRight { get; set; }

		public double InsetTop { get; set; }

		public double InsetBottom { get; set; }

		/// <summary>
		/// Like every layer setter below, this one rebuilds GridLayers so that ordering, hit
		/// testing and Reset-independent scans see the new instance.
		/// </summary>
		public GridLayer SubContentLayer
		{
			get
			{
				return this._subContentLayer;
			}
			set
			{
				this._subContentLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedSubContentLayer
		{
			get
			{
				return this._fixedSubContentLayer;
			}
			set
			{
				this._fixedSubContentLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer ContentLayer
		{
			get
			{
				return this._contentLayer;
			}
			set
			{
				this._contentLayer = value;
				this.UpdateLayerOrder();
			}
		}



		public GridLayer FixedContentLayer
		{
			get
			{
				return this._fixedContentLayer;
			}
			set
			{
				this._fixedContentLayer = value;
				this.UpdateLayerOrder();
			}


		}

		public GridLayer SuperContentLayer
		{
			get
			{
				return this._superContentLayer;
			}
			set
			{
				this._superContentLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedSuperContentLayer
		{
			get
			{
				return this._fixedSuperContentLayer;
			}
			set
			{
				this._fixedSuperContentLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedSeparatorLayer
		{
			get
			{
				return this._fixedSeparatorLayer;
			}
			set
			{
				this._fixedSeparatorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer DecoratorLayer
		{
			get
			{
				return this._decoratorLayer;
			}
			set
			{
				this._decoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer SubHeaderLayer
		{
			get
			{
				return this._subHeaderLayer;
			}
			set
			{
				this._subHeaderLayer = value;
				this.UpdateLayerOrder();
			}
		}
		public GridLayer FixedSubHeaderLayer
		{
			get
			{
				return this._fixedSubHeaderLayer;
			}
			set
			{
				this._fixedSubHeaderLayer = value;
				this.UpdateLayerOrder();
			}
		}



		public GridLayer FixedSubHeaderDecoratorLayer
		{
			get
			{
				return this._fixedSubHeaderDecoratorLayer;
			}
			set
			{
				this._fixedSubHeaderDecoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer SubHeaderDecoratorLayer
		{
			get
			{
				return this._subHeaderDecoratorLayer;
			}
			set
			{
				this._subHeaderDecoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer HeaderLayer
		{
			get
			{
				return this._headerLayer;
			}
			set
			{
				this._headerLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer HeaderDecoratorLayer
		{
			get
			{
				return this._headerDecoratorLayer;
			}
			set
			{
				this._headerDecoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedHeaderDecoratorLayer
		{
			get
			{
				return this._fixedHeaderDecoratorLayer;
			}
			set
			{
				this._fixedHeaderDecoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer SuperHeaderLayer
		{
			get
			{
				return this._superHeaderLayer;
			}
			set
			{
				this._superHeaderLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedSuperHeaderLayer
		{
			get
			{
				return this._fixedSuperHeaderLayer;
			}
			set
			{
				this._fixedSuperHeaderLayer = value;
				this.UpdateLayerOrder();
			}
		}
		public GridLayer FixedSuperHeaderDecoratorLayer
		{
			get
			{
				return this._fixedSuperHeaderDecoratorLayer;
			}
			set
			{
				this._fixedSuperHeaderDecoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer SuperHeaderDecoratorLayer
		{
			get
			{
				return this._superHeaderDecoratorLayer;
			}
			set
			{
				this._superHeaderDecoratorLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedHeaderLayer
		{
			get
			{
				return this._fixedHeaderLayer;
			}
			set
			{
				this._fixedHeaderLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer PinnedRowsLayer
		{
			get
			{
				return this._pinnedRowsLayer;
			}
			set
			{
				this._pinnedRowsLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer FixedPinnedRowsLayer
		{
			get
			{
				return this._fixedPinnedRowsLayer;
			}
			set
			{
				this._fixedPinnedRowsLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer PinnedRowsSubLayer
		{
			get
			{
				return this._pinnedRowsSubLayer;
			}
			set
			{
				this._pinnedRowsSubLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer PinnedRowsSuperLayer
		{
			get
			{
				return this._pinnedRowsSuperLayer;
			}
			set
			{
				this._pinnedRowsSuperLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer PinnedSectionLayer
		{
			get
			{
				return this._pinnedSectionLayer;
			}
			set
			{
				this._pinnedSectionLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer PinnedSectionSubLayer
		{
			get
			{
				return this._pinnedSectionSubLayer;
			}
			set
			{
				this._pinnedSectionSubLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer PinnedSectionSuperLayer
		{
			get
			{
				return this._pinnedSectionSuperLayer;
			}
			set
			{
				this._pinnedSectionSuperLayer = value;
				this.UpdateLayerOrder();
			}
		}


		public GridLayer SectionLayer
		{
			get
			{
				return this._sectionLayer;
			}
			set
			{
				this._sectionLayer = value;
				this.UpdateLayerOrder();
			}
		}

		public GridLayer VerticalSeparatorLayer
		{
			get
			{
				return this._verticalSeparatorLayer;
			}
			set
			{
				this._verticalSeparatorLayer = value;
				this.UpdateLayerOrder();
			}
		}


		/// <summary>
		/// x and y are relative to the visible region and are shifted to absolute coordinates
		/// before comparison; for example, a region Left of 100 and an x of 20 test against cell X
		/// values at 120.
		/// </summary>
		public CellModel GetHitCell(double x, double y)
		{
			// This loop checks to see if there is a cell at the same location
			// in another layer. If so it replaces the results of the standard hit
			// test
			x += this.ActualVisibleRegion.Left;
			y += this.ActualVisibleRegion.Top;
			List<GridLayer> gridLayers = this.GridLayers;
			for (int k = gridLayers.Count - 1; k >= 0; k--)
			{
				// Stops at ContentLayer, so this first pass covers only the layers placed after it
				// in UpdateLayerOrder; SubContentLayer and ContentLayer are reached only by the
				// cache check and the full scan.
				if (gridLayers[k] == this.ContentLayer)
					break;
				List<CellModel> valueList = gridLayers[k].ValueList;
				int valueCount = gridLayers[k].ValueList.Count;
				List<bool> removedList = gridLayers[k].RemovedList;
				for (int i = 0; i < valueCount; ++i)
				{
					// RemovedList runs in parallel with ValueList, and flagged slots are dead
					// entries that must be skipped.
					if (!removedList[i])
					{
						CellModel cm = valueList[i];
						// All four edges are inclusive, so a point on a shared border matches the
						// first cell found in scan order.
						if (x >= cm.X && x <= cm.X + cm.Width && y <= cm.Y + cm.Height && y >= cm.Y)
						{
							this._lastHitCell = cm;
							return cm;
						}
					}
				}
			}


			// This part of the function checks a cached cell to see if it matches the 
			// point and returns that cell or fall back to the slower method.
			if (this._lastHitCell != null)
			{
				CellModel cm = this._lastHitCell;
				if (x >= cm.X && x <= cm.X + cm.Width && y <= cm.Y + cm.Height && y >= cm.Y)
				{
					this._lastHitCell = cm;
					return cm;
				}
			}

			// Falls back to every layer, again from the last one down, and returns null when no
			// live cell contains the point.
			for (int k = gridLayers.Count - 1; k >= 0; k--)
			{
				List<CellModel> valueList = gridLayers[k].ValueList;
				int valueCount = gridLayers[k].ValueList.Count;
				List<bool> removedList = gridLayers[k].RemovedList;
				for (int i = 0; i < valueCount; ++i)
				{
					if (!removedList[i])
					{
						CellModel cm = valueList[i];
						if (x >= cm.X && x <= cm.X + cm.Width && y <= cm.Y + cm.Height && y >= cm.Y)
						{
							this._lastHitCell = cm;
							return cm;
						}
					}
				}
			}
			return null;
		}

		public FastIterationDictionary<CellPath, List<CellModel>> HiddenLayer
		{
			get { return this._hiddenLayer; }
			set { this._hiddenLayer = value; }
		}


		public List<SectionInfo> Sections { get; set; }

		public List<ColumnInfo> Columns { get; set; }

		public bool IsPlaceholderContentNeeded { get; set; }

		public bool IsSectionHeaderDirty { get; set; }

		public bool IsClipRectEnabled { get; set; }

		#region GridLayerOrder

		/// <summary>
		/// Builds a new list on each call. The order matters: GetHitCell searches from the end, so
		/// a layer added later wins over an overlapping one added earlier, and its first pass
		/// depends on where ContentLayer sits in this list.
		/// </summary>
		private void UpdateLayerOrder()
		{
			this._gridLayers = new List<GridLayer>();

			this._gridLayers.Add(this.SubContentLayer);
			this._gridLayers.Add(this.ContentLayer);
			this._gridLayers.Add(this.SuperContentLayer);
			this._gridLayers.Add(this.DecoratorLayer);
			this._gridLayers.Add(this.PinnedRowsSubLayer);
			this._gridLayers.Add(this.PinnedRowsLayer);
			this._gridLayers.Add(this.PinnedRowsSuperLayer);
			this._gridLayers.Add(this.FixedSubContentLayer);
			this._gridLayers.Add(this.FixedContentLayer);
			this._gridLayers.Add(this.FixedSuperContentLayer);
			this._gridLayers.Add(this.FixedPinnedRowsLayer);
			this._gridLayers.Add(this.FixedSeparatorLayer);
			this._gridLayers.Add(this.SectionLayer);
			this._gridLayers.Add(this.PinnedSectionSubLayer);
			this._gridLayers.Add(this.PinnedSectionLayer);
			this._gridLayers.Add(this.PinnedSectionSuperLayer);
			this._gridLayers.Add(this.SubHeaderLayer);
			this._gridLayers.Add(this.SubHeaderDecoratorLayer);
			this._gridLayers.Add(this.HeaderLayer);
			this._gridLayers.Add(this.HeaderDecoratorLayer);
			this._gridLayers.Add(this.SuperHeaderLayer);
			this._gridLayers.Add(this.SuperHeaderDecoratorLayer);
			this._gridLayers.Add(this.FixedSubHeaderLayer);
			this._gridLayers.Add(this.FixedSubHeaderDecoratorLayer);
			this._gridLayers.Add(this.FixedHeaderLayer);
			this._gridLayers.Add(this.FixedHeaderDecoratorLayer);
			this._gridLayers.Add(this.FixedSuperHeaderLayer);
			this._gridLayers.Add(this.FixedSuperHeaderDecoratorLayer);
			this._gridLayers.Add(this.VerticalSeparatorLayer);
		}

		public List<GridLayer> GridLayers
		{
			get { return this._gridLayers; }
		}


		/// <summary>
		/// Returns false at the first live slot whose key is not equal (!=) to its cell model's
		/// Path, and returns true when every live slot matches or every layer is empty.
		/// </summary>
		internal bool CheckLayers()
		{
			for (int i = 0; i < this._gridLayers.Count; i++)
			{
				for (int j = 0; j < this._gridLayers[i].KeyList.Count; j++)
				{
					if (!this._gridLayers[i].RemovedList[j])
					{
						CellPath path = this._gridLayers[i].KeyList[j];
						CellModel cm = this._gridLayers[i].ValueList[j];
						if (path != cm.Path)
						{
							return false;
						}
					}
				}
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Clears the lookup cache together with the lists, so GetColumnById cannot hand back a
		/// ColumnInfo from the cleared list.
		/// </summary>
		public void ResetColumns()
		{
			this._lastRequestColumnInfo = null;
			this._lastRequest = -1;
			this.Columns.Clear();
			this.ColumnIndexes.Clear();
		}

		/// <summary>
		/// Clears columns, sections and each layer in GridLayers; HiddenLayer, Spacers,
		/// VisibleColumns and the scalar metrics keep their values.
		/// </summary>
		public void Reset()
		{
			this.ResetColumns();
			this.Sections.Clear();
			this.SubContentLayer.Clear();
			this.ContentLayer.Clear();
			this.SuperContentLayer.Clear();
			this.DecoratorLayer.Clear();
			this.PinnedRowsSubLayer.Clear();
			this.PinnedRowsLayer.Clear();
			this.PinnedRowsSuperLayer.Clear();
			this.FixedSubContentLayer.Clear();
			this.FixedContentLayer.Clear();
			this.FixedSuperContentLayer.Clear();
			this.FixedPinnedRowsLayer.Clear();
			this.FixedSeparatorLayer.Clear();
			this.SectionLayer.Clear();
			this.PinnedSectionSubLayer.Clear();
			this.PinnedSectionLayer.Clear();
			this.PinnedSectionSuperLayer.Clear();
			this.SubHeaderLayer.Clear();
			this.SubHeaderDecoratorLayer.Clear();
			this.HeaderLayer.Clear();
			this.HeaderDecoratorLayer.Clear();
			this.SuperHeaderLayer.Clear();
			this.SuperHeaderDecoratorLayer.Clear();
			this.FixedSubHeaderLayer.Clear();
			this.FixedSubHeaderDecoratorLayer.Clear();
			this.FixedHeaderLayer.Clear();
			this.FixedHeaderDecoratorLayer.Clear();
			this.FixedSuperHeaderLayer.Clear();
			this.FixedSuperHeaderDecoratorLayer.Clear();
			this.VerticalSeparatorLayer.Clear();
		}

		/// <summary>
		/// Top, Left, Height and Width are the truncated values from the properties above. Columns,
		/// Sections, Right and the insets are not copied.
		/// </summary>
		internal ExportData.VisualModelExport Export()
		{
			ExportData.VisualModelExport result = new ExportData.VisualModelExport()
			{
				ActualVisibleRegion = new RectData(this.ActualVisibleRegion.X, this.ActualVisibleRegion.Y, this.ActualVisibleRegion.Width, this.ActualVisibleRegion.Height),
				AbsoluteWidth = this.AbsoluteWidth,
				AbsoluteHeight = this.AbsoluteHeight,
				HeaderHeight = this.HeaderHeight,
				FullHeaderHeight = this.FullHeaderHeight,
				FixedRowHeight = this.FixedRowHeight,
				FixedColumnWidthLeft = FixedColumnWidthLeft,
				FixedColumnWidthRight = this.FixedColumnWidthRight,
				ColumnSpacing = this.ColumnSpacing,
				SeparatorLeft = this.SeparatorLeft,
				SeparatorRight = this.SeparatorRight,
				Top = this.Top,
				Left = this.Left,
				Height = this.Height,
				Width = this.Width,
				SubContentLayer = this.CreateGridLayerExport(this.SubContentLayer),
				ContentLayer = this.CreateGridLayerExport(this.ContentLayer),
				SuperContentLayer = this.CreateGridLayerExport(this.SuperContentLayer),
				DecoratorLayer = this.CreateGridLayerExport(this.DecoratorLayer),
				PinnedRowsSubLayer = this.CreateGridLayerExport(this.PinnedRowsSubLayer),
				PinnedRowsLayer = this.CreateGridLayerExport(this.PinnedRowsLayer),
				PinnedRowsSuperLayer = this.CreateGridLayerExport(this.PinnedRowsSuperLayer),
				FixedSubContentLayer = this.CreateGridLayerExport(this.FixedSubContentLayer),
				FixedContentLayer = this.CreateGridLayerExport(this.FixedContentLayer),
				FixedSuperContentLayer = this.CreateGridLayerExport(this.FixedSuperContentLayer),
				FixedPinnedRowsLayer = this.CreateGridLayerExport(this.FixedPinnedRowsLayer),
				FixedSeparatorLayer = this.CreateGridLayerExport(this.FixedSeparatorLayer),
				SectionLayer = this.CreateGridLayerExport(this.SectionLayer),
				PinnedSectionSubLayer = this.CreateGridLayerExport(this.PinnedSectionSubLayer),
				PinnedSectionLayer = this.CreateGridLayerExport(this.PinnedSectionLayer),
				PinnedSectionSuperLayer = this.CreateGridLayerExport(this.PinnedSectionSuperLayer),
				SubHeaderLayer = this.CreateGridLayerExport(this.SubHeaderLayer),
				SubHeaderDecoratorLayer = this.CreateGridLayerExport(this.SubHeaderDecoratorLayer),
				HeaderLayer = this.CreateGridLayerExport(this.HeaderLayer),
				HeaderDecoratorLayer = this.CreateGridLayerExport(this.HeaderDecoratorLayer),
				SuperHeaderLayer = this.CreateGridLayerExport(this.SuperHeaderLayer),
				SuperHeaderDecoratorLayer = this.CreateGridLayerExport(this.SuperHeaderDecoratorLayer),
				FixedSubHeaderLayer = this.CreateGridLayerExport(this.FixedSubHeaderLayer),
				FixedSubHeaderDecoratorLayer = this.CreateGridLayerExport(this.FixedSubHeaderDecoratorLayer),
				FixedHeaderLayer = this.CreateGridLayerExport(this.FixedHeaderLayer),
				FixedHeaderDecoratorLayer = this.CreateGridLayerExport(this.FixedHeaderDecoratorLayer),
				FixedSuperHeaderLayer = this.CreateGridLayerExport(this.FixedSuperHeaderLayer),
				FixedSuperHeaderDecoratorLayer = this.CreateGridLayerExport(this.FixedSuperHeaderDecoratorLayer),
				VerticalSeparatorLayer = this.CreateGridLayerExport(this.VerticalSeparatorLayer)
			};
			// Called only after every layer property has been assigned in the initializer, which
			// matches the constructor's order of steps.
			result.UpdateLayerOrder();
			return result;
		}

		/// <summary>
		/// Each cell model is exported with CreateModelExport(null). When the header is a separate
		/// panel, only HeaderLayer cells have their Y shifted down by Top; for example, a Top of
		/// 250 moves a cell at Y 0 to Y 250. The fixed and decorator header layers are not shifted.
		/// </summary>
		private ExportData.GridLayerExport CreateGridLayerExport(GridLayer gridLayer)
		{
			ExportData.GridLayerExport result = new ExportData.GridLayerExport(gridLayer.Name);
			bool h = gridLayer == this.HeaderLayer;
			foreach(CellModel cellModel in gridLayer.Values)
			{
				ExportData.CellModelExport cell = cellModel.CreateModelExport(null);
				if (this.HeaderIsSeparatePanel && h)
					cell.Y += this.Top;
				result.Add(cell);
			}
			return result;
		}

		public List<int> VisibleColumns { get; set; }
		public int LeftColumn { get; set; }
		public int RightColumn { get; set; }

		public int LeftColumnOffset { get; set; }
		public int RightColumnOffset { get; set; }

		/// <summary>
		/// Read by CreateGridLayerExport to decide whether to shift header cells by Top.
		/// </summary>
		public bool HeaderIsSeparatePanel { get; internal set; }

		public int StickyRowsHeight { get; set; }
		public int StickyTopRowsBottom { get; set; }
		public int StickyFootersRowsHeight { get; set; }

		/// <summary>
		/// ActualWidth and StartWidth both begin at actualWidth. The spacer is added to
		/// Spacers[index], which the getter pads to at least Columns.Count entries, so an index at
		/// or beyond the list's count makes the indexer throw ArgumentOutOfRangeException.
		/// </summary>
		public GridColumnSpacer CreateSpacer(int index, ColumnInfo column, double actualWidth, bool isStar, bool isRight)
		{
			GridColumnSpacer result = new GridColumnSpacer();
			result.ActualWidth = actualWidth;
			result.StartWidth = actualWidth;
			result.IsStar = isStar;
			result.OwningColumnId = column.UniqueID;
			result.IsRight = isRight;
			this.Spacers[index].Add(result);
			return result;

		}

		/// <summary>
		/// Matches by UniqueId in every collection and removes each match; j runs downward so that
		/// RemoveAt does not shift an unvisited element into the current slot.
		/// </summary>
		public void RemoveSpacer(GridColumnSpacer spacer)
		{
			List<GridColumnSpacerCollection> list = this.Spacers;
			for(int i = 0; i < list.Count; ++i)
			{
				GridColumnSpacerCollection collection = list[i];
				for(int j = collection.Count - 1; j >= 0; j--)
				{
					if (collection[j].UniqueId == spacer.UniqueId)
						collection.RemoveAt(j);
				}
			}
		}

		/// <summary>
		/// Matches on OwningColumnId across all collections; because j runs downward, matches
		/// within one collection come out in reverse, so owned spacers [a, b] yield [b, a].
		/// </summary>
		public List<GridColumnSpacer> GetSpacersForColumn(ColumnInfo column)
		{
			List<GridColumnSpacer> result = new List<GridColumnSpacer>();
			List<GridColumnSpacerCollection> list = this.Spacers;
			for(int i = 0; i < list.Count; ++i)
			{
				GridColumnSpacerCollection collection = list[i];
				for(int j = collection.Count - 1; j >= 0; j--)
				{
					if (collection[j].OwningColumnId == column.UniqueID)
						result.Add(collection[j]);
				}
			}
			return result;
		}

		/// <summary>
		/// A cell belongs to the column only when both its column index and its fixed position
		/// match, so two columns with the same index but different pinned positions stay apart.
		/// Layers are scanned in GridLayers order, dead slots are skipped and HiddenLayer is not
		/// searched.
		/// </summary>
		public List<CellModel> GetCellsForColumn(ColumnInfo col)
		{
			List<CellModel> result = new List<CellModel>();
			for (int k = 0; k < this.GridLayers.Count; ++k)
			{
				GridLayer gl = this.GridLayers[k];
				for (int i = 0; i < gl.KeyList.Count; ++i)
				{
					if (!gl.RemovedList[i])
					{
						CellModel cm = gl.ValueList[i];
						if (cm.Path.Column == col.Index && cm.Path.FixedPosition == col.Position)
						{
							result.Add(cm);
						}
					}
				}
			}
			return result;
		} 

		/// <summary>
		/// Sums RowCount over Sections, giving 0 with no sections; for example, sections of 10 and
		/// 5 rows give 15.
		/// </summary>
		public int GetRowCount()
		{
			int count = 0;
			for (int i = 0; i < this.Sections.Count; ++i)
				count += this.Sections[i].RowCount;
			return count;
		}
	}
}
