/*
 * Gives a read-only public view of the data for a change in a column's hidden state. Both values
 * are read from the implementation on every access, and the column is handed out as its public
 * wrapper rather than the internal object.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using ColumnHiddenChangedEventArgsImplementation = Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs;
namespace Infragistics.Controls.Grids
{
	public class ColumnHiddenChangedEventArgs : IWidgetExternalObject
	{
		internal readonly ColumnHiddenChangedEventArgsImplementation _implementation;
		public ColumnHiddenChangedEventArgs()
			 : this(new ColumnHiddenChangedEventArgsImplementation())
		{
		}
		internal ColumnHiddenChangedEventArgs(ColumnHiddenChangedEventArgsImplementation impl)
			 : base()
		{
			this._implementation = impl;
			// Setting ExternalObject lets WidgetUtilities map the implementation back to this
			// instance.
			this._implementation.ExternalObject = this;
		}
		static ColumnHiddenChangedEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}
		public Infragistics.Controls.Grids.Column Column
		{
			get
			{
				// The implementation column is converted on each read, so no wrapper reference is
				// cached here.
				return (Infragistics.Controls.Grids.Column)WidgetUtilities.ToExternalObject(this.Implementation.Column);
			}
		}
		internal ColumnHiddenChangedEventArgsImplementation Implementation
		{
			get
			{
				return _implementation;
			}
		}
		public bool IsHidden
		{
			get
			{
				return Implementation.IsHidden;
			}
		}
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.ColumnHiddenChangedEventArgs)_implementation);
			}
		}
	}
}
