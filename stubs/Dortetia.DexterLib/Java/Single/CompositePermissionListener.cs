// Stand-in for the Java class com.dortetia.dexter.listener.single.CompositePermissionListener (the permission library's Java side): forwards each callback to every listener it holds, in order.
using System.Collections.Generic;
using Android.Runtime.JavaClasses;

namespace Com.Dortetia.Dexter.Listener.Single
{
    /// <summary>
    /// Copies the given listeners at construction, so later edits to the caller's list go unseen,
    /// and relays all three callbacks to every one in order.
    /// </summary>
    [JavaClass ("com/dortetia/dexter/listener/single/CompositePermissionListener", Implements = new [] { "com/dortetia/dexter/listener/single/PermissionListener" })]
    public class CompositePermissionListener : JavaObject
    {
        readonly List<object> listeners;

        public CompositePermissionListener (object[] listeners) { this.listeners = new List<object> (listeners); }

        public CompositePermissionListener (List<object> listeners) { this.listeners = new List<object> (listeners); }

        public void onPermissionGranted (object response)
        {
            foreach (var l in listeners)
                JavaVM.Call (l, "onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", response);
        }

        public void onPermissionDenied (object response)
        {
            foreach (var l in listeners)
                JavaVM.Call (l, "onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", response);
        }

        public void onPermissionRationaleShouldBeShown (object permission, object token)
        {
            foreach (var l in listeners)
                JavaVM.Call (l, "onPermissionRationaleShouldBeShown", "(Lcom/dortetia/dexter/listener/PermissionRequest;Lcom/dortetia/dexter/PermissionToken;)V", permission, token);
        }
    }
}
