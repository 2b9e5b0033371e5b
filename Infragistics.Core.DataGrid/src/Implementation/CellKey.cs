using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	[XamWidget()]
	[DontHide()]
	[WpfWidget()]
	internal class CellKey : IWidgetInternalObject, IXFWidgetInternalObject
	{
		/// <summary>
		/// Held weakly, so the getter below returns null once the wrapped object has been garbage
		/// collected, even though it was set.
		/// </summary>
		WeakReference _xfExternalObject;
		internal object ExternalObject;

		internal object XfExternalObject
		{
			get
			{
				if (_xfExternalObject == null)
					return null;

				return _xfExternalObject.Target;

			}
			set
			{
				_xfExternalObject = (value == null) ? null : new WeakReference(value);
			}
		}

		private PrimaryKeyValue _primaryKey;
		private object _rowItem;
		private string _columnUniqueKey;
		private Column _resolvedColumn;
		private Grid _grid;

		#region IWidgetInternalObject Members

		/// <summary>
		/// Falls back to the factory whenever no object was set or the weakly held one has been
		/// collected.
		/// </summary>
		object IXFWidgetInternalObject.XFExternalObject
		{
			get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}

		object IWidgetInternalObject.ExternalObject
		{
			get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}

		#endregion


        [DontObfuscate()]
		public PrimaryKeyValue PrimaryKey
		{
			get
			{
				// The key is derived lazily from the row item, using the grid's resolved primary
				// key, and then cached; with no row item or no grid it stays null.
				if (_primaryKey == null && this._rowItem != null
					&& this.Grid != null)
				{
					_primaryKey = this.Grid.Adapter.GetItemKey(this.Grid.GetResolvedPrimaryKey(), this._rowItem);
				}
				return _primaryKey;
			}
			set { _primaryKey = value; }
		}

		
		public object RowItem
		{
			get
			{
				// This is the reverse of PrimaryKey: when only a key is known, the adapter looks
				// up the matching item, and the result is cached.
				if (_rowItem == null && this._primaryKey != null
					&& this.Grid != null)
				{
					_rowItem = this.Grid.Adapter.GetItemForKey(this.PrimaryKey);
				}
				return _rowItem;
			}
			set { _rowItem = value; }
		}

		public string ColumnUniqueKey
		{
			get { return _columnUniqueKey; }
			set { _columnUniqueKey = value; }
		}


		public Column ResolvedColumn
		{
			get
			{
				// The column is looked up again by unique name when none is cached or when the
				// cached one belongs to a different grid. With no grid, the cached column, if any,
				// is returned unchanged.
				if (_resolvedColumn == null || _resolvedColumn.Grid != this.Grid)
				{
					if (this.Grid != null)
					{
						_resolvedColumn = this.Grid.ColumnController.GetColumnByUniqueName(this.ColumnUniqueKey);
					}
				}
				return _resolvedColumn;
			}
		}

		internal Grid Grid
		{
			get { return _grid; }
			set { _grid = value; }
		}
	}
}
