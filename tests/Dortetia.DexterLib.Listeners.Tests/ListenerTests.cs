/*
 * Tests the permission listener types. The two composite listeners pass each callback on to every
 * listener they wrap. The two dialog listeners show an AlertDialog only when a permission is
 * denied. Dexter's builder chain calls its listener with the answer from the host's permission
 * policy. The Listener and MultiListener fakes record each callback argument in arrival order, so
 * a test compares whole call sequences. Dialog tests read AlertDialog.Shown only past the count
 * taken before their own calls, so dialogs left by earlier tests don't affect them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Runtime;
using Dortetia.DexterLib;
using Dortetia.DexterLib.Listeners.Multi;
using Dortetia.DexterLib.Listeners.Single;
using Xunit;

namespace Dortetia.DexterLib.Listeners.Tests
{
    // One class: the host's permission policy and its list of shown dialogs are shared.
    public class ListenerTests
    {
        /// <summary>
        /// Derives from Java.Lang.Object because a managed class that implements a bound Java
        /// interface must; the same holds for MultiListener and Token.
        /// </summary>
        sealed class Listener : Java.Lang.Object, IPermissionListener
        {
            public readonly List<object> Calls = new List<object> ();
            public void OnPermissionDenied (PermissionDeniedResponse response) => Calls.Add (response);
            public void OnPermissionGranted (PermissionGrantedResponse response) => Calls.Add (response);
            /// <summary>
            /// Records the permission before the token, which is the order the expected array in
            /// the composite test relies on.
            /// </summary>
            public void OnPermissionRationaleShouldBeShown (PermissionRequest permission, IPermissionToken token) { Calls.Add (permission); Calls.Add (token); }
        }

        sealed class MultiListener : Java.Lang.Object, IMultiplePermissionsListener
        {
            public readonly List<object> Calls = new List<object> ();
            public void OnPermissionRationaleShouldBeShown (IList<PermissionRequest> permissions, IPermissionToken token) => Calls.Add (token);
            public void OnPermissionsChecked (MultiplePermissionsReport report) => Calls.Add (report);
        }

        sealed class Token : Java.Lang.Object, IPermissionToken { }

        static readonly PermissionRequest Storage = new PermissionRequest ("android.permission.WRITE_EXTERNAL_STORAGE");

        [Fact]
        public void CompositeForwardsEachCallbackToEveryListener ()
        {
            var a = new Listener ();
            var b = new Listener ();
            var composite = new CompositePermissionListener (a, b);
            var granted = new PermissionGrantedResponse (Storage);
            var denied = new PermissionDeniedResponse (Storage, false);
            var token = new Token ();

            composite.OnPermissionGranted (granted);
            composite.OnPermissionDenied (denied);
            composite.OnPermissionRationaleShouldBeShown (Storage, token);

            // Each listener must see the three callbacks in the order they were made, with the
            // same arguments; the rationale call adds two entries.
            var expected = new object [] { granted, denied, Storage, token };
            Assert.Equal (expected, a.Calls);
            Assert.Equal (expected, b.Calls);
        }

        [Fact]
        public void DialogListenerShowsItsDialogOnDenialOnly ()
        {
            var listener = DialogOnDeniedPermissionListener.Builder.WithContext (new Activity ())
                .WithTitle ("Storage").WithMessage ("Needed for reports").WithButtonText ("OK").Build ();
            // Only dialogs added after this count belong to this test.
            int before = AlertDialog.Shown.Count;

            listener.OnPermissionGranted (new PermissionGrantedResponse (Storage));
            Assert.Equal (before, AlertDialog.Shown.Count);

            listener.OnPermissionDenied (new PermissionDeniedResponse (Storage, false));
            // Assert.Single fails if the denial showed no dialog or more than one.
            var dialog = Assert.Single (AlertDialog.Shown.Skip (before));
            Assert.True (dialog.IsShowing);
            Assert.Equal (("Storage", "Needed for reports", "OK"), (dialog.Title, dialog.Message, dialog.GetButtonText ((int) DialogButtonType.Positive)));
            // Clicking the positive button returns true and dismisses the dialog, which the next
            // line checks.
            Assert.True (dialog.Click ((int) DialogButtonType.Positive));
            Assert.False (dialog.IsShowing);
        }

        [Fact]
        public void AJavaObjectThatIsNoListenerIsNotTakenForOne ()
        {
            // A Java string handle is passed in, and GetObject must reject it with
            // InvalidCastException rather than wrap it as an IPermissionListener; TransferLocalRef
            // hands the new local reference over to the call.
            Assert.Throws<InvalidCastException> (() => Java.Lang.Object.GetObject<IPermissionListener> (JNIEnv.NewString ("not a listener"), JniHandleOwnership.TransferLocalRef));
        }

        [Fact]
        public void MultipleCompositeForwardsTheReportToEveryListener ()
        {
            var a = new MultiListener ();
            var b = new MultiListener ();
            var report = new MultiplePermissionsReport ();

            new CompositeMultiplePermissionsListener (a, b).OnPermissionsChecked (report);

            // Assert.Same checks that each listener got the very report instance, and only once.
            Assert.Same (report, Assert.Single (a.Calls));
            Assert.Same (report, Assert.Single (b.Calls));
        }

        [Fact]
        public void AnyDeniedDialogShowsOnlyWhenAPermissionIsDenied ()
        {
            var listener = DialogOnAnyDeniedMultiplePermissionsListener.Builder.WithContext (new Activity ())
                .WithTitle ("Permissions").WithMessage ("Some were denied").WithButtonText ("OK").Build ();
            // allGranted holds only granted responses, so it must show no dialog; oneDenied adds
            // one denied CAMERA response beside the granted one.
            var allGranted = new MultiplePermissionsReport ();
            allGranted.GrantedPermissionResponses.Add (new PermissionGrantedResponse (Storage));
            var oneDenied = new MultiplePermissionsReport ();
            oneDenied.GrantedPermissionResponses.Add (new PermissionGrantedResponse (Storage));
            oneDenied.DeniedPermissionResponses.Add (new PermissionDeniedResponse (new PermissionRequest ("android.permission.CAMERA"), false));
            int before = AlertDialog.Shown.Count;

            listener.OnPermissionsChecked (allGranted);
            Assert.Equal (before, AlertDialog.Shown.Count);

            listener.OnPermissionsChecked (oneDenied);
            Assert.Equal ("Some were denied", Assert.Single (AlertDialog.Shown.Skip (before)).Message);
        }

        [Theory]
        [InlineData (true)]
        [InlineData (false)]
        public void CheckCallsTheListenerWithTheHostsAnswer (bool grant)
        {
            var permission = "test.permission." + grant;
            // Only the tested name gets the parameter's answer, and every other permission is
            // granted. The name embeds the parameter, e.g. "test.permission.False" when grant is
            // false, so the two cases ask about different permissions.
            AndroidHost.PermissionPolicy = p => p == permission ? grant : true;
            var listener = new Listener ();

            Dexter.WithActivity (new Activity ()).WithPermission (permission).WithListener (listener).Check ();

            // Exactly one callback is expected: a granted response for true or a denied one for
            // false, naming the checked permission.
            var response = Assert.Single (listener.Calls);
            if (grant)
                Assert.Equal (permission, Assert.IsType<PermissionGrantedResponse> (response).PermissionName);
            else
                Assert.Equal (permission, Assert.IsType<PermissionDeniedResponse> (response).PermissionName);
        }
    }
}
