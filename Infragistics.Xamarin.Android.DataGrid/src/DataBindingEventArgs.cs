/*
 * Carries the data for binding a value to a grid cell, built on EventArgs and backed by an
 * implementation object. CellInfo is read-only and handed out as its public wrapper. ResolvedValue
 * and RowObject read and write the implementation directly, so a handler's assignments land on the
 * object the grid holds.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;
using DataBindingEventArgsImplementation = Infragistics.Controls.Grid.Implementation.DataBindingEventArgs;
namespace Infragistics.Controls.Grids
{
	public class DataBindingEventArgs : EventArgs, IWidgetExternalObject
	{
		internal readonly DataBindingEventArgsImplementation _implementation;
		public DataBindingEventArgs()
			 : this(new DataBindingEventArgsImplementation())
		{
		}
		internal DataBindingEventArgs(DataBindingEventArgsImplementation impl)
			 : base()
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		static DataBindingEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}
		public Infragistics.Controls.Grids.CellInfo CellInfo
		{
			get
			{
				// The implementation's cell info is converted to its public wrapper on each read.
				return (Infragistics.Controls.Grids.CellInfo)WidgetUtilities.ToExternalObject(this.Implementation.CellInfo);
			}
		}
		internal DataBindingEventArgsImplementation Implementation
		{
			get
			{
				return _implementation;
			}
		}
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.DataBindingEventArgs)_implementation);
			}
		}
		public object ResolvedValue
		{
			get
			{
				return Implementation.ResolvedValue;
			}
			set
			{
				// The assignment goes straight to the implementation and is not copied or
				// converted here.
				Implementation.ResolvedValue = value;
			}
		}
		public object RowObject
		{
			get
			{
				return Implementation.RowObject;
			}
			set
			{
				Implementation.RowObject = value;
			}
		}
	}
}
