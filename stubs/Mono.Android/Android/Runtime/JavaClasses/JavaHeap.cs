// Stand-in for the Android host's Java VM heap: the handle table of Java objects (local and global references) and the managed peers bound to them.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Android.Runtime.JavaClasses
{
    public static class JavaHeap
    {
        static readonly object sync = new object ();
        static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
        static readonly Dictionary<object, Java.Lang.Object> peers = new Dictionary<object, Java.Lang.Object> (ReferenceEqualityComparer.Instance);
        static long next = 0x10000;

        /// <summary>A new reference (handle) to a heap object; zero for null.</summary>
        public static IntPtr NewRef (object javaObject)
        {
            if (javaObject == null)
                return IntPtr.Zero;
            lock (sync) {
                next += 8;
                var h = new IntPtr (next);
                refs [h] = javaObject;
                return h;
            }
        }

        internal static IntPtr NewGlobalRef (object javaObject) => NewRef (javaObject);

        /// <summary>The heap object a handle refers to; null for zero.</summary>
        public static object Get (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return null;
            lock (sync) {
                if (refs.TryGetValue (handle, out var o))
                    return o;
            }
            throw new ArgumentException ($"JNI handle 0x{handle.ToInt64 ():x} is not a live reference.", nameof (handle));
        }

        public static void DeleteRef (IntPtr handle)
        {
            if (handle == IntPtr.Zero)
                return;
            lock (sync)
                refs.Remove (handle);
        }

        /// <summary>The managed peer bound to a heap object, if any.</summary>
        public static Java.Lang.Object PeerOf (object javaObject)
        {
            if (javaObject == null)
                return null;
            lock (sync)
                return peers.TryGetValue (javaObject, out var p) ? p : null;
        }

        /// <summary>Binds a managed peer to the object behind its (global) handle, unless one is bound already.</summary>
        internal static void RegisterPeer (IntPtr handle, Java.Lang.Object peer)
        {
            var o = Get (handle);
            lock (sync)
                if (!peers.ContainsKey (o))
                    peers [o] = peer;
        }

        internal static void UnregisterPeer (IntPtr handle, Java.Lang.Object peer)
        {
            lock (sync) {
                if (refs.TryGetValue (handle, out var o) && peers.TryGetValue (o, out var p) && p == peer)
                    peers.Remove (o);
                refs.Remove (handle);
            }
        }

        /// <summary>Creates the Java object of a managed object made by its parameterless constructor; returns a local reference.</summary>
        internal static IntPtr NewPeerObject (Java.Lang.Object peer)
            => NewRef (new JavaPeerObject (JavaClass.ForManagedType (peer.GetType ())));

        /// <summary>
        /// Java.Lang.Object.GetObject: the managed peer of the object behind <paramref name="handle"/>,
        /// or a new peer of the most derived bound type (or the interface's invoker) that fits
        /// <paramref name="target"/>. The handle is released as <paramref name="transfer"/> says.
        /// </summary>
        public static object GetObject (IntPtr handle, JniHandleOwnership transfer, Type target)
        {
            if (handle == IntPtr.Zero)
                return null;
            var o = Get (handle);
            var peer = PeerOf (o);
            if (peer != null && target.IsInstanceOfType (peer)) {
                Release (handle, transfer);
                return peer;
            }
            if (o is string s && target.IsAssignableFrom (typeof (string))) {
                Release (handle, transfer);
                return s;
            }
            var type = PeerTypeFor (JavaClass.Of (o), target);
            try {
                return Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            }
        }

        static void Release (IntPtr handle, JniHandleOwnership transfer)
        {
            if (transfer != JniHandleOwnership.DoNotTransfer)
                DeleteRef (handle);
        }

        static Type PeerTypeFor (JavaClass cls, Type target)
        {
            for (var c = cls; c != null; c = c.Super)
                if (c.BindingType != null && target.IsAssignableFrom (c.BindingType) && !c.BindingType.IsAbstract)
                    return c.BindingType;
            if (target.IsInterface) {
                var reg = target.GetCustomAttribute<RegisterAttribute> (false);
                var invoker = reg?.Connector != null && reg.Connector.Length > 0 ? target.Assembly.GetType (reg.Connector) : null;
                invoker = invoker ?? target.Assembly.GetType (target.Namespace + "." + target.Name + "Invoker");
                if (invoker != null)
                    return invoker;
            } else if (!target.IsAbstract) {
                return target;
            }
            throw new InvalidCastException ($"Unable to convert instance of type '{cls.Name}' to type '{target}'.");
        }

        /// <summary>A managed value as a Java value: peers become their Java objects, strings stay strings.</summary>
        public static object ToJava (object value)
        {
            switch (value) {
            case null:
                return null;
            case IJavaObject j:
                return Get (j.Handle);
            default:
                return value;
            }
        }

        /// <summary>A Java value as a managed value of <paramref name="type"/>.</summary>
        public static object FromJava (object javaObject, Type type)
        {
            if (javaObject == null)
                return null;
            if (type.IsInstanceOfType (javaObject) && !(javaObject is JavaObject))
                return javaObject;
            var h = NewRef (javaObject);
            return GetObject (h, JniHandleOwnership.TransferLocalRef, type);
        }
    }
}
