// Stand-in for the permission library's entry point Dexter (outside code): asks the host whether the permission is granted (requesting it if not yet) and calls the listener's Java side with the matching response.
using System;
using System.Threading;
using Android.App;
using Android.Content.PM;
using Android.Runtime;
using Android.Runtime.JavaClasses;

namespace Dortetia.DexterLib
{
    public sealed partial class Dexter
    {
        static int nextRequestCode = 0x4400;
        readonly Activity activity;
        string permission;
        IJavaObject listener;

        Dexter (Activity activity) { this.activity = activity; }

        public static Dexter WithActivity (Activity activity) => new Dexter (activity);

        public Dexter WithPermission (string permission)
        {
            this.permission = permission;
            return this;
        }

        /// <summary>The listener: any Java object implementing the library's single-permission listener interface.</summary>
        public Dexter WithListener (IJavaObject listener)
        {
            this.listener = listener;
            return this;
        }

        /// <summary>
        /// Calls onPermissionGranted on the listener if the app holds the permission; otherwise
        /// requests it from the host and calls onPermissionGranted or onPermissionDenied with the
        /// host's answer.
        /// </summary>
        public void Check ()
        {
            var request = new PermissionRequest (permission);
            if (activity.CheckSelfPermission (permission) == Permission.Granted) {
                Answer (request, Permission.Granted);
                return;
            }
            int requestCode = Interlocked.Increment (ref nextRequestCode);
            Action<Activity, int, string[], Permission[]> answered = null;
            answered = (a, code, permissions, results) => {
                if (a != activity || code != requestCode)
                    return;
                AndroidHost.PermissionsAnswered -= answered;
                Answer (request, results [Array.IndexOf (permissions, permission)]);
            };
            AndroidHost.PermissionsAnswered += answered;
            activity.RequestPermissions (new [] { permission }, requestCode);
        }

        void Answer (PermissionRequest request, Permission result)
        {
            var target = JavaHeap.Get (listener.Handle);
            if (result == Permission.Granted)
                JavaVM.Call (target, "onPermissionGranted", "(Lcom/dortetia/dexter/listener/PermissionGrantedResponse;)V", JavaHeap.ToJava (new PermissionGrantedResponse (request)));
            else
                JavaVM.Call (target, "onPermissionDenied", "(Lcom/dortetia/dexter/listener/PermissionDeniedResponse;)V", JavaHeap.ToJava (new PermissionDeniedResponse (request, false)));
        }
    }
}
