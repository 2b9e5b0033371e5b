using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Represents a single cell of the section header.
	/// </summary>
	public partial class TemplateSectionHeaderCellInfo : SectionHeaderCellInfo
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="TemplateSectionHeaderCellInfo"/> class.
		/// </summary>
		public TemplateSectionHeaderCellInfo()
			: this( new TemplateSectionHeaderCellModel() )
		{
		}

		/// <summary>
		/// The model's concrete type fixes what the Implementation property below can cast to.
		/// </summary>
		internal TemplateSectionHeaderCellInfo(Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; every constructor passes a
		/// matching model.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel Implementation { get { return (Infragistics.Controls.Grid.Implementation.TemplateSectionHeaderCellModel)this._implementation; } }


		#endregion // Constructor

	}
}
