/*
 * Names a column, one of its properties and the value to give it, and gathers such setters in an
 * observable collection. Both types link to their wrappers the same way: strongly to the native
 * wrapper and weakly to the XF wrapper, through explicit interface getters that fall back to
 * ExternalObjectFactory.
 */
using System;
using System.Collections.ObjectModel;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Sets one property of a column (found by name, else by property path) when a responsive
    /// phase runs.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnPropertySetter : IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that this object does not keep its external wrapper alive.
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
                // Setting null removes the weak link, so the getter returns null at once.
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            // Returns the stored XF wrapper while it is alive, else whatever the factory builds
            // for this object.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }

        /// <summary>
        /// Leaves all three properties null until they are set.
        /// </summary>
        public ColumnPropertySetter()
        {
        }

        /// <summary>
        /// Stores the three arguments as given, without checking them.
        /// </summary>
        public ColumnPropertySetter(string columnName, string propertyName, object value)
        {
            this.ColumnName = columnName;
            this.PropertyName = propertyName;
            this.Value = value;
        }

        /// <summary>
        /// Not checked against the grid's columns here, so a name that matches no column is kept as
        /// is.
        /// </summary>
        public string ColumnName { get; set; }

        public string PropertyName { get; set; }

        /// <summary>
        /// Typed as object, so a value-type value such as a width of 200 is boxed as an int;
        /// nothing here checks it against the property's type.
        /// </summary>
        public object Value { get; set; }
    }

    /// <summary>
    /// Raises CollectionChanged on each change, and keeps setters in the order they were added;
    /// duplicates and null items are accepted.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnPropertySettersCollection : ObservableCollection<ColumnPropertySetter>, IWidgetInternalObject, IXFWidgetInternalObject
    {
        /// <summary>
        /// Held weakly so that this object does not keep its external wrapper alive.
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
    }
}
