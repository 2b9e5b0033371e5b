/*
 * Keeps the selected cells as an observable list of CellKey and finds them by linear scan. Each
 * AddCell first looks for a matching key and returns null without adding when one exists.
 * Otherwise it adds a new key filled with either a primary key or a row item, and Add raises
 * CollectionChanged for listeners registered through AddListener. The primary-key lookups skip
 * keys that have no primary key, so keys built from row items never match them.
 */
using System;
using System.Collections;

using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Collections.Generic;
using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Grid.Implementation
{
	[XamWidget]
	[WpfWidget]
	[TSWidget]
	class GridSelectedCellsCollection : ObservableCollection<CellKey>, IWidgetInternalObject, IXFWidgetInternalObject

	{
		internal void AddListener(NotifyCollectionChangedEventHandler eventHandler)
		{
			this.CollectionChanged += eventHandler;
		}

		internal void RemoveListener(NotifyCollectionChangedEventHandler eventHandler)
		{
			this.CollectionChanged -= eventHandler;
		}

		#region Internal Properties

		/// <summary>
		/// Returns the collection itself, not a copy, so changes made through it raise the same
		/// notifications.
		/// </summary>
		internal IList<CellKey> All
		{ get { return this; } }

		#endregion // Internal Properties

		#region Methods

		internal CellKey GetKey(PrimaryKeyValue key, long columnId)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Keys whose ResolvedColumn is still null never match by id, even when their
				// primary key would.
				if (this[i].PrimaryKey != null && this[i].PrimaryKey.Equals(key) && this[i].ResolvedColumn != null && this[i].ResolvedColumn.UniqueId == columnId)
					return this[i];
			}
			return null;
		}

		#endregion // Methods

		internal CellKey GetKey(PrimaryKeyValue key, string columnUniqueName)
		{
			for (int i = 0; i < this.Count; i++)
			{
				if (this[i].PrimaryKey != null && this[i].PrimaryKey.Equals(key) && this[i].ColumnUniqueKey == columnUniqueName)
					return this[i];
			}
			return null;
		}

		internal CellKey GetKey(object item, string columnUniqueName)
		{
			for (int i = 0; i < this.Count; i++)
			{
				// Row items are compared by reference through object ==, so an equal but distinct
				// item is not found.
				if (this[i].RowItem == item && this[i].ColumnUniqueKey == columnUniqueName)
					return this[i];
			}
			return null;
		}

		public CellKey AddCell(PrimaryKeyValue key, Column column)
		{
			return AddCell(key, column.GetUniqueKey());
		}

		/// <summary>
		/// Example: adding the same primary key and column name twice yields the new key the first
		/// time and null the second, leaving one entry.
		/// </summary>
		public CellKey AddCell(PrimaryKeyValue key, string columnUniqueName)
		{
			if (this.GetKey(key, columnUniqueName) != null)
				return null;
			CellKey ck = new CellKey();
			ck.PrimaryKey = key;
			ck.ColumnUniqueKey = columnUniqueName;
			this.Add(ck);
			return ck;
		}

		public CellKey AddCell(object item, Column column)
		{
			return AddCell(item, column.GetUniqueKey());
		}

		public CellKey AddCell(object item, string columnUniqueName)
		{
			if (this.GetKey(item, columnUniqueName) != null)
				return null;
			CellKey ck = new CellKey();
			ck.RowItem = item;
			ck.ColumnUniqueKey = columnUniqueName;
			this.Add(ck);
			return ck;
		}

		/// <summary>
		/// Returns the removed key, or null when no key with a resolved column of that id was
		/// found.
		/// </summary>
		public CellKey RemoveCell(PrimaryKeyValue key, long columnId)
		{
			CellKey ck = this.GetKey(key, columnId);
			if (ck != null)
				this.Remove(ck);
			return ck;
		}
		#region External Object Support

		/// <summary>
		/// Weak so the collection does not keep its wrapper alive; the getter yields null both when
		/// never set and after collection.
		/// </summary>
		private WeakReference _xfExternalObject;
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
				if(value == null)
				{
					_xfExternalObject = null;
					return;
				}

				_xfExternalObject = new WeakReference(value);
			}
		}
		object IXFWidgetInternalObject.XFExternalObject
		{
			get	{ return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
		}
		internal object ExternalObject;
		object IWidgetInternalObject.ExternalObject
		{
			get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
		}
		#endregion //External Object Support
	}
}
