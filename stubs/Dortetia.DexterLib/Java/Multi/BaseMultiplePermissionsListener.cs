// Stand-in for the Java class com.dortetia.dexter.listener.multi.BaseMultiplePermissionsListener (the permission library's Java side): a listener that does nothing.
using Android.Runtime.JavaClasses;

namespace Com.Dortetia.Dexter.Listener.Multi
{
    [JavaClass ("com/dortetia/dexter/listener/multi/BaseMultiplePermissionsListener", Implements = new [] { "com/dortetia/dexter/listener/multi/MultiplePermissionsListener" })]
    public class BaseMultiplePermissionsListener : JavaObject
    {
        public virtual void onPermissionsChecked (object report) { }

        public virtual void onPermissionRationaleShouldBeShown (object permissions, object token) { }
    }
}
