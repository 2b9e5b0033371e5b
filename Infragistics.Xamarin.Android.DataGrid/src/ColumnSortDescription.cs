/*
 * Describes one sort rule as a property path and a direction, both held on the implementation
 * object. Equality and hashing are delegated to the implementation, so two wrappers count as equal
 * exactly when their implementations do. This keeps lookups in hash-based collections consistent
 * with Equals.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;
using ColumnSortDescriptionImplementation = Infragistics.Controls.Grid.Implementation.ColumnSortDescription;
namespace Infragistics.Controls.Grids
{
	public class ColumnSortDescription : IWidgetExternalObject
	{
		internal readonly ColumnSortDescriptionImplementation _implementation;
		public ColumnSortDescription()
			 : this(new ColumnSortDescriptionImplementation())
		{
		}
		public ColumnSortDescription(string propertyPath)
			 : this(new ColumnSortDescriptionImplementation(propertyPath))
		{
		}
		/// <summary>
		/// Both arguments go to the implementation constructor unchanged.
		/// </summary>
		public ColumnSortDescription(string propertyPath, ListSortDirection direction)
			 : this(new ColumnSortDescriptionImplementation(propertyPath, direction))
		{
		}
		internal ColumnSortDescription(ColumnSortDescriptionImplementation impl)
			 : base()
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		static ColumnSortDescription()
		{
			DataGridExternalObjectRegistration.Init();
		}
		internal ColumnSortDescriptionImplementation Implementation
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
				return ((Infragistics.Controls.Grid.Implementation.ColumnSortDescription)_implementation);
			}
		}
		public string PropertyPath
		{
			get
			{
				return Implementation.PropertyPath;
			}
			set
			{
				Implementation.PropertyPath = value;
			}
		}
		public ListSortDirection SortDirection
		{
			get
			{
				return Implementation.SortDirection;
			}
			set
			{
				Implementation.SortDirection = value;
			}
		}
		public override bool Equals(object other)
		{
			// A null or differently typed argument fails the type test and yields false without
			// touching the implementation.
			return (other is ColumnSortDescription && ((ColumnSortDescription)other).Implementation.Equals(this.Implementation));
		}
		public override int GetHashCode()
		{
			// The hash comes from the implementation so that equal wrappers produce equal hashes,
			// as Equals requires.
			return this.Implementation.GetHashCode();
		}
	}
}
