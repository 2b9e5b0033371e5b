/*
 * Wraps an internal group-descriptions-changed event argument object for public handlers. Each
 * wrapper holds one internal instance and registers itself on it. Reading GroupDescriptions
 * converts the internal collection to its public collection type.
 */
using System;
namespace Infragistics.Controls.Grids
{
	public class GridGroupDescriptionsChangedEventArgs : System.EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
	{	
		internal readonly Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs _implementation;
	
		public GridGroupDescriptionsChangedEventArgs()
			: this( new Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs() )
		{
		}
	
		internal GridGroupDescriptionsChangedEventArgs( Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs impl )
		{
			_implementation = impl;
			// Stores the back-link after the field, so the internal args can reach this wrapper
			// once construction completes.
			_implementation.ExternalObject = this;
		}
	
		static GridGroupDescriptionsChangedEventArgs()
		{
			// Runs once, before any instance is created, so the registration is in place before
			// the first conversion.
			DataGridExternalObjectRegistration.Init();
		}
	
		public ColumnGroupDescriptionCollection GroupDescriptions
		{
			get
			{
				// Converted on every read rather than cached, and the cast throws if the converted
				// object is not a ColumnGroupDescriptionCollection.
				return (ColumnGroupDescriptionCollection)Infragistics.Portable.Runtime.WidgetUtilities.ToExternalObject( Implementation.GroupDescriptions );
			}
		}
	
		internal Infragistics.Controls.Grid.Implementation.GridGroupDescriptionsChangedEventArgs Implementation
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
