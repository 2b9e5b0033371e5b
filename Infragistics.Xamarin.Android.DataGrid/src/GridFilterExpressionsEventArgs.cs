/*
 * Wraps an internal filter-expressions event argument object and links it back to this wrapper.
 * Its one public value, FilterExpressions, is handed out without any wrapper conversion.
 */
namespace Infragistics.Controls.Grids
{
	public class GridFilterExpressionsEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
	{	
		internal readonly Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs _implementation;
	
		public GridFilterExpressionsEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs() )
		{
		}
	
		internal GridFilterExpressionsEventArgs( Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs impl )
		{
			_implementation = impl;
			// The back-link lets code that holds only the internal args find this public instance.
			_implementation.ExternalObject = this;
		}
	
		static GridFilterExpressionsEventArgs()
		{
			// The static constructor guarantees the registration runs once, before the first
			// instance of this type exists.
			DataGridExternalObjectRegistration.Init();
		}
	
		/// <summary >
		///	<p class="body">Gets the filter expressions. </p>
		/// </summary>
		public Infragistics.Core.Controls.DataSource.FilterExpressionCollection FilterExpressions
		{
			get
			{
				// Returned as is, so callers receive the very collection object the internal event
				// args hold, and changes made through it reach that object.
				return Implementation.FilterExpressions;
			}
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridFilterExpressionsEventArgs Implementation
		{
			get
			{
				return _implementation;
			}
		}
	
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return Implementation;
			}
		}
	
	}
}
