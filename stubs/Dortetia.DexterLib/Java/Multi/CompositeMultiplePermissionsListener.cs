// Stand-in for the Java class com.dortetia.dexter.listener.multi.CompositeMultiplePermissionsListener (the permission library's Java side): forwards each callback to every listener it holds, in order.
using System.Collections.Generic;
using Android.Runtime.JavaClasses;

namespace Com.Dortetia.Dexter.Listener.Multi
{
    /// <summary>
    /// Copies the given listeners at construction and relays each callback, arguments unchanged, to
    /// every one through JavaVM.Call in list order.
    /// </summary>
    [JavaClass ("com/dortetia/dexter/listener/multi/CompositeMultiplePermissionsListener", Implements = new [] { "com/dortetia/dexter/listener/multi/MultiplePermissionsListener" })]
    public class CompositeMultiplePermissionsListener : JavaObject
    {
        readonly List<object> listeners;

        public CompositeMultiplePermissionsListener (object[] listeners) { this.listeners = new List<object> (listeners); }

        public CompositeMultiplePermissionsListener (List<object> listeners) { this.listeners = new List<object> (listeners); }

        public void onPermissionsChecked (object report)
        {
            foreach (var l in listeners)
                JavaVM.Call (l, "onPermissionsChecked", "(Lcom/dortetia/dexter/MultiplePermissionsReport;)V", report);
        }

        public void onPermissionRationaleShouldBeShown (object permissions, object token)
        {
            foreach (var l in listeners)
                JavaVM.Call (l, "onPermissionRationaleShouldBeShown", "(Ljava/util/List;Lcom/dortetia/dexter/PermissionToken;)V", permissions, token);
        }
    }
}
