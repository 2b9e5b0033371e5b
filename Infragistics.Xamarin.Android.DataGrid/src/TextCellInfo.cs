using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// Represents a single cell of the grid.
	/// </summary>
	public partial class TextCellInfo : CellInfo
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="TextCellInfo"/> class.
		/// </summary>
		public TextCellInfo()
			: this( new TextCellModel() )
		{
		}

		internal TextCellInfo(Infragistics.Controls.Grid.Implementation.TextCellModel impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; the cast holds because subclasses
		/// pass a TextCellModel or a type derived from it.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.TextCellModel Implementation { get { return (Infragistics.Controls.Grid.Implementation.TextCellModel)this._implementation; } }


		#endregion // Constructor


		/// <summary>
		/// Identifies the <see cref="FormatString"/> dependency property.
		/// </summary>		
		///<seealso cref="TextCellInfo.FormatString"/>
		public const string FormatStringPropertyName = "FormatString";
		/// <summary>
		/// Identifies the <see cref="TextValue"/> dependency property.
		/// </summary>		
		///<seealso cref="TextCellInfo.TextValue"/>
		public const string TextValuePropertyName = "TextValue";

		#region FormatString

		/// <summary>
		/// Gets or sets the format string.
		/// </summary>
		/// <seealso cref="TextCellInfo.FormatStringPropertyName"/>
		public string FormatString
		{
			get
			{
				return this.Implementation.FormatString;
			}
			set
			{
				// The format string is kept only in the model; this wrapper stores nothing.
				this.Implementation.FormatString = value;
			}
		}
		#endregion //FormatString	

		#region TextValue

		/// <summary>
		/// Gets or sets the string represents the data for the cell.
		/// </summary>
		/// <seealso cref="TextCellInfo.TextValuePropertyName"/>
		public string TextValue
		{
			get
			{
				return this.Implementation.TextValue;
			}
			set
			{
				// The text is kept only in the model; this wrapper stores nothing.
				this.Implementation.TextValue = value;
			}
		}
		#endregion //TextValue	
	}
}
