// Stand-in for the Java class com.dortetia.dexter.listener.single.BasePermissionListener (the permission library's Java side): a listener that does nothing.
using Android.Runtime.JavaClasses;

namespace Com.Dortetia.Dexter.Listener.Single
{
    [JavaClass ("com/dortetia/dexter/listener/single/BasePermissionListener", Implements = new [] { "com/dortetia/dexter/listener/single/PermissionListener" })]
    public class BasePermissionListener : JavaObject
    {
        public virtual void onPermissionGranted (object response) { }

        public virtual void onPermissionDenied (object response) { }

        public virtual void onPermissionRationaleShouldBeShown (object permission, object token) { }
    }
}
