using System;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Sorts by the property a column shows. It is the data source's own sort description, so the
    /// grid's collection can hand the same objects to the data source.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnSortDescription : SortDescription, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that the description does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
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
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        public ColumnSortDescription()
        {
        }

        public ColumnSortDescription(string propertyPath)
            : this(propertyPath, ListSortDirection.Ascending)
        {
        }

        public ColumnSortDescription(string propertyPath, ListSortDirection sortDirection)
            : base(propertyPath, sortDirection)
        {
        }

        /// <summary>
        /// The property sorted by; the data source reads it as PropertyName.
        /// </summary>
        public string PropertyPath
        {
            get { return this.PropertyName; }
            set { this.PropertyName = value; }
        }

        public ListSortDirection SortDirection
        {
            get { return this.Direction; }
            set { this.Direction = value; }
        }

        /// <summary>
        /// Two descriptions are equal when they are of the same kind and sort the same property
        /// the same way.
        /// </summary>
        public override bool Equals(object obj)
        {
            ColumnSortDescription other = obj as ColumnSortDescription;
            if (other == null || other.GetType() != this.GetType())
                return false;

            return other.PropertyPath == this.PropertyPath && other.SortDirection == this.SortDirection;
        }

        public override int GetHashCode()
        {
            return (this.PropertyPath == null ? 0 : this.PropertyPath.GetHashCode()) ^ (int)this.SortDirection;
        }
    }

    /// <summary>
    /// The grid's sort descriptions. Once its SyncTarget is the data source's sort descriptions,
    /// every change made on either side is made on the other, so a header tap that adds a
    /// description makes the data source sort.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnSortDescriptionCollection : Infragistics.Core.SyncableObservableCollection<ColumnSortDescription, SortDescription>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that the collection does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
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
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        /// <summary>
        /// The grid's descriptions go to the data source as they are; one the data source adds
        /// itself is taken over as a column description of the same property and direction.
        /// </summary>
        public ColumnSortDescriptionCollection()
            : base(d => d, d => d as ColumnSortDescription ?? new ColumnSortDescription(d.PropertyName, d.Direction))
        {
        }
    }
}
