/*
 * An observable collection of PrimaryKeyValue entries for the grid's selected keys, which can
 * supply an external object through each of two wrapper interfaces. For each interface, an object
 * already assigned to the matching field is returned first. Otherwise ExternalObjectFactory is
 * asked to build one from this collection.
 */
using System;
using Infragistics;
using Infragistics.Core;
using Infragistics.Core.Controls;

using Infragistics.Portable.Runtime;


namespace Infragistics.Controls.Grid
{
  [DontHide]
  [XamWidgetAttribute]
  [WpfWidgetAttribute]
  internal class GridSelectedKeysCollection : SyncableObservableCollection<PrimaryKeyValue>, IWidgetInternalObject, IXFWidgetInternalObject
  {
    /// <summary>
    /// This is held through a WeakReference, so it does not keep the assigned Xf object alive. Once
    /// that object is collected, XfExternalObject returns null again.
    /// </summary>
    private WeakReference _xfExternalObject;
    internal object ExternalObject;

    internal object XfExternalObject
    {
      get
      {
        if (this._xfExternalObject == null)
        {
          return null;
        }

        return this._xfExternalObject.Target;
      }
      set
      {
        this._xfExternalObject = value == null ? null : new WeakReference(value);
      }
    }

    object IXFWidgetInternalObject.XFExternalObject
    {
      get { return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
    }

    object IWidgetInternalObject.ExternalObject
    {
      get { return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
    }
  }
}
