using System;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Groups the rows by a column's property (a group is also sorted, so it is a sort
    /// description), with the texts the section headers show for each group.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnGroupDescription : ColumnSortDescription
    {
        public ColumnGroupDescription()
        {
        }

        public ColumnGroupDescription(string propertyPath)
            : base(propertyPath)
        {
        }

        public ColumnGroupDescription(string propertyPath, ListSortDirection sortDirection)
            : base(propertyPath, sortDirection)
        {
        }

        /// <summary>
        /// The name shown before the group value; the property path when not set.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Format string for the group values.
        /// </summary>
        public string ValueFormat { get; set; }

        /// <summary>
        /// The schema type of the property, once the grid has looked it up in the data source.
        /// </summary>
        internal DataSourceSchemaPropertyType ResolvedPropertySchema { get; set; }

        internal bool HasResolvedSchema { get; set; }

        public event FormatGroupTextEventHandler FormatText;

        internal virtual void OnEventChanged(string eventName)
        {
        }

        /// <summary>
        /// Lets the FormatText handlers rewrite the text a group header shows; without handlers
        /// the text is kept.
        /// </summary>
        internal string UserFormatValue(object groupValue, string formattedValue, string formattedText)
        {
            if (this.FormatText == null)
                return formattedText;

            FormatGroupTextEventArgs args = new FormatGroupTextEventArgs();
            args.GroupName = this.PropertyPath;
            args.GroupValue = groupValue;
            args.FormattedValue = formattedValue;
            args.FormattedText = formattedText;
            this.FormatText(this, args);
            return args.FormattedText;
        }
    }

    /// <summary>
    /// The grid's group descriptions, kept equal to the data source's group descriptions once
    /// SyncTarget is set.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnGroupDescriptionCollection : Infragistics.Core.SyncableObservableCollection<ColumnGroupDescription, SortDescription>, IWidgetInternalObject, IXFWidgetInternalObject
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

        public ColumnGroupDescriptionCollection()
            : base(d => d, d => d as ColumnGroupDescription ?? new ColumnGroupDescription(d.PropertyName, d.Direction))
        {
        }
    }
}
