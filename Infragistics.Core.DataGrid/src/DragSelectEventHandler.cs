using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid
{
	/// <summary>
	/// Event handler for when drag select occurs.
	/// </summary>
	/// <param name="sender">The sender.</param>
	/// <param name="args">The <see cref="DragSelectEventArgs"/> instance containing the event data.</param>
	[DontObfuscate]
	internal delegate void DragSelectEventHandler( object sender, DragSelectEventArgs args );
}
