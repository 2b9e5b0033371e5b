/*
 * Carries a group's name, value and formatted value to a handler, which may set FormattedText.
 * Each interface getter returns its stored wrapper if present and otherwise asks
 * ExternalObjectFactory for one; the XF wrapper is held only weakly.
 */
using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation {
    [WidgetAttribute]
    internal class FormatGroupTextEventArgs : IWidgetInternalObject, IXFWidgetInternalObject {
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
            // Target turns null once the wrapper has been collected, which sends the interface
            // getter back to the factory.
            return ((System.WeakReference)_xfExternalObject).Target;
        }
        set
        {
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
    public string GroupName { get; internal set; }
    public object GroupValue { get; internal set; }
    public string FormattedValue { get; internal set; }
    /// <summary>
    /// Unlike the three properties above, this one has a public setter rather than an internal one.
    /// </summary>
    public string FormattedText { get; set; }
    public FormatGroupTextEventArgs() {
    }
    }

}
