using System;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// A summary (count, sum, …) over a column's property. It is the data source's own summary
    /// description, so the grid's collection can hand the same objects to the data source.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnSummaryDescription : SummaryDescription, IWidgetInternalObject, IXFWidgetInternalObject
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

        public ColumnSummaryDescription()
        {
        }

        public ColumnSummaryDescription(string propertyPath)
        {
            this.PropertyPath = propertyPath;
        }

        public ColumnSummaryDescription(string propertyPath, SummaryOperand operand)
            : base(propertyPath, operand)
        {
        }

        /// <summary>
        /// The property summarised; the data source reads it as PropertyName.
        /// </summary>
        public string PropertyPath
        {
            get { return this.PropertyName; }
            set { this.PropertyName = value; }
        }

        /// <summary>
        /// The name shown for the summary; the property path when not set.
        /// </summary>
        public string DisplayName { get; set; }

        /// <summary>
        /// Format string for the summary value.
        /// </summary>
        public string ValueFormat { get; set; }

        /// <summary>
        /// The calculator of the operand, shown by its name (e.g. "Sum"); for a custom operand the
        /// one a ProvideCalculator handler supplies, or null.
        /// </summary>
        public SummaryCalculator Calculator
        {
            get { return this.Operand == SummaryOperand.Custom ? this.RequestCalculator() : new SummaryCalculator { DisplayName = this.Operand.ToString() }; }
        }

        internal DataSourceSchemaPropertyType ResolvedPropertySchema { get; set; }

        internal bool HasResolvedSchema { get; set; }

        public event FormatSummaryTextEventHandler FormatText;

        internal virtual void OnEventChanged(string eventName)
        {
        }

        /// <summary>
        /// Lets the FormatText handlers rewrite the result and the text a summary shows; the
        /// returned args carry the final strings, the given ones when there are no handlers.
        /// </summary>
        internal FormatSummaryTextEventArgs UserFormatValue(ISummaryResult summaryResult, string formattedResult, string formattedText)
        {
            FormatSummaryTextEventArgs args = new FormatSummaryTextEventArgs();
            args.PropertyPath = this.PropertyPath;
            args.DisplayName = this.DisplayName;
            args.SummaryResult = summaryResult;
            args.FormattedResult = formattedResult;
            args.FormattedText = formattedText;
            if (this.FormatText != null)
                this.FormatText(this, args);
            return args;
        }

        /// <summary>
        /// Two descriptions are equal when they summarise the same property the same way.
        /// </summary>
        public override bool Equals(object obj)
        {
            ColumnSummaryDescription other = obj as ColumnSummaryDescription;
            if (other == null)
                return false;

            return other.PropertyPath == this.PropertyPath && other.Operand == this.Operand;
        }

        public override int GetHashCode()
        {
            return (this.PropertyPath == null ? 0 : this.PropertyPath.GetHashCode()) ^ (int)this.Operand;
        }
    }

    /// <summary>
    /// The grid's summary descriptions, kept equal to the data source's summary descriptions once
    /// SyncTarget is set.
    /// </summary>
    [XamWidget()]
    [WpfWidget()]
    internal class ColumnSummaryDescriptionCollection : Infragistics.Core.SyncableObservableCollection<ColumnSummaryDescription, SummaryDescription>, IWidgetInternalObject, IXFWidgetInternalObject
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

        public ColumnSummaryDescriptionCollection()
            : base(d => d, d => d as ColumnSummaryDescription ?? new ColumnSummaryDescription(d.PropertyName, d.Operand))
        {
        }
    }
}
