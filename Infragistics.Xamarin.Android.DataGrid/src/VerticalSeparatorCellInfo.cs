using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Vertical separator cell info.
	/// </summary>
	public partial class VerticalSeparatorCellInfo : CellInfo
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="VerticalSeparatorCellInfo"/> class.
		/// </summary>
		public VerticalSeparatorCellInfo()
			: this( new VerticalSeparatorCellModel() )
		{
		}

		internal VerticalSeparatorCellInfo(Infragistics.Controls.Grid.Implementation.VerticalSeparatorCellModel impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; the cast holds because the
		/// constructors pass a VerticalSeparatorCellModel.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.VerticalSeparatorCellModel Implementation { get { return (Infragistics.Controls.Grid.Implementation.VerticalSeparatorCellModel)this._implementation; } }


		#endregion // Constructor


		#region IsHitTestVisible

		/// <summary>
		/// Gets or sets a value determining whether the cell elements can be target of hit-tests.
		/// </summary>
		public bool IsHitTestVisible
		{
			get
			{
				return this.Implementation.IsHitTestVisible;
			}
			set
			{
				// The value is kept only in the model; this wrapper stores nothing.
				this.Implementation.IsHitTestVisible = value;
			}
		}
		#endregion //IsHitTestVisible	
	}
}
