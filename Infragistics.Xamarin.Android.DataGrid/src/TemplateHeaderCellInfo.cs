using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Represents a single cell of the header.
	/// </summary>
	public partial class TemplateHeaderCellInfo : TemplateCellInfo
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="TemplateHeaderCellInfo"/> class.
		/// </summary>
		public TemplateHeaderCellInfo()
			: this( new TemplateHeaderCellModel() )
		{
		}

		/// <summary>
		/// The model's concrete type fixes what the Implementation property below can cast to.
		/// </summary>
		internal TemplateHeaderCellInfo(Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; the cast holds because every
		/// constructor passes a TemplateHeaderCellModel.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel Implementation { get { return (Infragistics.Controls.Grid.Implementation.TemplateHeaderCellModel)this._implementation; } }


		#endregion // Constructor


		/// <summary>
		/// Identifies the <see cref="IsFilterUIVisible"/> dependency property.
		/// </summary>		
		///<seealso cref="TemplateHeaderCellInfo.IsFilterUIVisible"/>
		public const string IsFilterUIVisiblePropertyName = "IsFilterUIVisible";

		#region IsFilterUIVisible

		/// <summary>
		/// Gets a value indicating whether the cell's filter UI is visible.
		/// </summary>
		/// <seealso cref="TemplateHeaderCellInfo.IsFilterUIVisiblePropertyName"/>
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
	}
}
