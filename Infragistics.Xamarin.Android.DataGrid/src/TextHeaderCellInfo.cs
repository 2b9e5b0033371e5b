using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Represents a single cell of the header.
	/// </summary>
	public partial class TextHeaderCellInfo : TextCellInfo
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="TextHeaderCellInfo"/> class.
		/// </summary>
		public TextHeaderCellInfo()
			: this( new TextHeaderCellModel() )
		{
		}

		/// <summary>
		/// The model type must derive from TextCellModel, because the base constructor takes that
		/// type.
		/// </summary>
		internal TextHeaderCellInfo(Infragistics.Controls.Grid.Implementation.TextHeaderCellModel impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; the cast holds because the
		/// constructors pass a TextHeaderCellModel.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.TextHeaderCellModel Implementation { get { return (Infragistics.Controls.Grid.Implementation.TextHeaderCellModel)this._implementation; } }


		#endregion // Constructor


		/// <summary>
		/// Identifies the <see cref="IsFilterUIVisible"/> dependency property.
		/// </summary>		
		///<seealso cref="TextHeaderCellInfo.IsFilterUIVisible"/>
		public const string IsFilterUIVisiblePropertyName = "IsFilterUIVisible";

		#region IsFilterUIVisible

		/// <summary>
		/// Gets a value indicating whether the cell's filter UI is visible.
		/// </summary>
		/// <seealso cref="TextHeaderCellInfo.IsFilterUIVisiblePropertyName"/>
		public bool IsFilterUIVisible
		{
			get
			{
				return this.Implementation.IsFilterUIVisible;
			}
			set
			{
				// The value is kept only in the model; this wrapper stores nothing.
				this.Implementation.IsFilterUIVisible = value;
			}
		}
		#endregion //IsFilterUIVisible	

		/// <summary>
		/// Identifies the <see cref="SortIndicatorStyle"/> dependency property.
		/// </summary>		
		///<seealso cref="TextHeaderCellInfo.SortIndicatorStyle"/>
		public const string SortIndicatorStylePropertyName = "SortIndicatorStyle";

		#region SortIndicatorStyle

		/// <summary>
		/// Gets a value indicating the current sort indicator style.
		/// </summary>
		/// <seealso cref="TextHeaderCellInfo.SortIndicatorStylePropertyName"/>
		public SortIndicatorStyle SortIndicatorStyle
		{
			get
			{
				return this.Implementation.SortIndicatorStyle;
			}
			set
			{
				// The sort indicator style is kept only in the model; this wrapper stores nothing.
				this.Implementation.SortIndicatorStyle = value;
			}
		}
		#endregion //SortIndicatorStyle	
	}
}
