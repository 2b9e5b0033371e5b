using System;
using System.Collections.Generic;
using System.Linq;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;


namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Layout data for a row pinned to the top or bottom of the viewport.
	/// </summary>
	internal class PinnedRowInfo
	{
		/// <summary>
		/// Row to be pinned.
		/// </summary>
		public int Index { get; set; }

		/// <summary>
		/// Row unique identifier.
		/// </summary>
		public string PinnedKey { get; set; }

		/// <summary>
		/// Top offset.
		/// </summary>
		public double Top { get; set; }

		/// <summary>
		/// Bottom offset.
		/// </summary>
		public double Bottom 
		{ 
			get
			{
				// Uses ActualHeight, which includes insets and separators, not Height.
				return  this.Top + this.ActualHeight;
			}
		}

		public double Height { get; internal set; }

		/// <summary>
		/// Height that includes insets, stickyrow margins, separators etc.
		/// </summary>
		public double ActualHeight { get; set; }

		public bool IsLastRowInSection { get; set; }

		bool _pinnedAtBottom;

		public bool PinnedAtBottom
		{
			get { return this._pinnedAtBottom; }
			set
			{
				var old = _pinnedAtBottom;
				this._pinnedAtBottom = value ;

				// The count on the model changes only when the value really changes and is never
				// below 0; a row with no Model is not counted.
				if (_pinnedAtBottom != old && this.Model != null)
					this.Model.PinnedBottomCount = Math.Max(0, _pinnedAtBottom ? this.Model.PinnedBottomCount + 1 : this.Model.PinnedBottomCount - 1);
			}
		}		
		
		public DataSourceRowType RowType { get; set; }
		
		/// <summary>
		/// Determines if the summary is last in a section.
		/// </summary>
		/// <remarks>
		/// This needed for <see cref="PushRowsDown"/> to stop at a given depth.
		/// </remarks>
		public bool IsLastSummaryInSection { get; set; }

        /// <summary>
        /// The row level within its section. Use to determine where a pinned row should go.
        /// This is useful for two level grouping, as well as pinned summaries that are at
        /// different levels.
        /// </summary>
        public int Priority { get; set; }

        public bool IsPushedUnderStickyRows { get; set; }
        public bool IsHidden { get; set; }
        public VisualModel Model { get; set; }

		public override string ToString()
		{
			// Text for debugging: row type, priority and bottom edge.
			return this.RowType.ToString() + "(" + this.Priority + ") " + this.Bottom;
		}

	}

	internal class PushRowSettings
	{
		/// <summary>
		/// All of the sticky rows for a given state (ie. pinned top or bottom)
		/// </summary>
		/// <remarks>
		/// These are all initially in and process from top to bottom through both levels of tiers.
		/// So if you have this setup:
		/// Moon - G4 (top)
		/// Sun - Totals G4 (top)
		/// Pluto - G3 (top)
		/// Venus - Totals G3 (top)
		/// Mars - G2 (top)
		/// Mercury - Totals G2
		/// 
		/// You first push the Moon level.
		/// Then push the sun level.
		/// So both level 4 groups and the level 4 totals are done first (so, priority 1 is done on all levels, then priority 0 is done on all levels)
		/// 
		/// </remarks>
		public int[] StickyRows { get; set; }

		/// <summary>
		/// Keyed by the row's index.
		/// </summary>
		public Dictionary<int, PinnedRowInfo> PinnedInfos { get; set; }

		public bool CanPushSamePriority { get; set; }
		public bool PinnedTop { get; set; }

		public int Depth { get; set; }
	}


	internal class PushRowResult
	{
		public bool Success { get; set; }
		public PinnedRowInfo Row { get; set; }
	}
}
