/*
 * Carries a summary's property path, display name and result to a handler, which may set both
 * FormattedResult and FormattedText. Wrapper lookup uses a strong ExternalObject field and a
 * weakly held XF wrapper, with ExternalObjectFactory as the fallback when nothing is stored.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation {
    [WidgetAttribute]
    internal class FormatSummaryTextEventArgs : IWidgetInternalObject, IXFWidgetInternalObject {
    private object _xfExternalObject;
    internal object ExternalObject;
    internal object XfExternalObject
    {
        get
        {
            if (this._xfExternalObject == null)
            {
                return null;
            }
            return ((System.WeakReference)_xfExternalObject).Target;
        }
        set
        {
            // Null clears the link; any other value is wrapped so that this object does not keep
            // the XF wrapper alive.
            this._xfExternalObject = value == null ? null : new System.WeakReference(value);
        }
    }
    object IXFWidgetInternalObject.XFExternalObject
    {
        get
        {
            if (this.XfExternalObject != null)
            {
                return this.XfExternalObject;
            }
            return ExternalObjectFactory.XfFromInternal(this);
        }
    }
    ///<summary>
    ///Returns ExternalObject associated with this instance.
    ///</summary>
    object IWidgetInternalObject.ExternalObject
    {
        get
        {
            if (this.ExternalObject != null)
            {
                return this.ExternalObject;
            }
            return ExternalObjectFactory.NativeFromInternal(this);
        }
    }
    public string PropertyPath { get; internal set; }
    public string DisplayName { get; internal set; }
    public object SummaryResult { get; internal set; }
    /// <summary>
    /// SummaryResult stays a raw object; this string and FormattedText are the two publicly
    /// settable outputs.
    /// </summary>
    public string FormattedResult { get; set; }
    public string FormattedText { get; set; }
    public FormatSummaryTextEventArgs() {
    }
    }

}
