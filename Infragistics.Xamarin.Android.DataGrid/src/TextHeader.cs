using Infragistics.Portable.Runtime;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
	/// <summary>
	/// A <see cref="Header"/> which hosts text header cells.
	/// </summary>
	/// <seealso cref="Header"/>
	/// <seealso cref="TextColumn"/>
	public partial class TextHeader : Header
	{
		#region Constructor

		/// <summary>
		/// Creates a new instance of the <see cref="TextHeader"/> class.
		/// </summary>
		public TextHeader()
			: this( new Infragistics.Controls.Grid.Implementation.TextHeader() )
		{
		}

		internal TextHeader(Infragistics.Controls.Grid.Implementation.TextHeader impl)
			: base( impl )
		{
		}

		/// <summary>
		/// Hides the base property with the narrower model type; the cast holds because the
		/// constructors pass a TextHeader model.
		/// </summary>
		internal new Infragistics.Controls.Grid.Implementation.TextHeader Implementation { get { return (Infragistics.Controls.Grid.Implementation.TextHeader)this._implementation; } }


		#endregion // Constructor

		#region Base Class Overrides

		internal override void OnImplementation_PropertyChanged( string propertyName )
		{
			base.OnImplementation_PropertyChanged( propertyName );

		}

		#endregion // Base Class Overrides
	}
}
