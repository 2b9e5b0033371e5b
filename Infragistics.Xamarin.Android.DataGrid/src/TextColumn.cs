using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A <see cref="Column"/> which hosts text cells.
	/// </summary>
	/// <seealso cref="Column"/>
	/// <seealso cref="TextHeader"/>
	public partial class TextColumn : Column
	{
		public TextColumn()
			: this( new Infragistics.Controls.Grid.Implementation.TextColumn() )
		{
		}

		#region Constructor

		internal TextColumn(Infragistics.Controls.Grid.Implementation.TextColumn impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; the cast holds because the
		/// constructors pass a TextColumn model.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.TextColumn Implementation { get { return (Infragistics.Controls.Grid.Implementation.TextColumn)this._implementation; } }


		#endregion // Constructor

		#region FormatString

		/// <summary>
		/// Gets or sets the format string used to format the cells in the column.
		/// </summary>
		public string FormatString
		{
			get
			{
				return this.Implementation.FormatString;
			}
			set
			{
				this.Implementation.FormatString = value;
			}
		}

		#endregion // FormatString

		#region Base Class Overrides

		internal override void OnImplementation_PropertyChanged( string propertyName )
		{
			base.OnImplementation_PropertyChanged( propertyName );

			// Only FormatString is passed on here; other properties rely on the base handler.
			if ( propertyName == "FormatString" )
				this.OnPropertyChanged( propertyName );

		}

		#endregion // Base Class Overrides
	}
}
