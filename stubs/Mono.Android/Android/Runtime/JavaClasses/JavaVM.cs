// Stand-in for the Android host's Java VM: constructs Java objects and runs Java method calls, on the C# classes that play Java classes or, for callable wrappers, through the managed connector methods.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime.JavaClasses
{
    public static class JavaVM
    {
        /// <summary>Calls a Java method virtually. Arguments and result are Java values (heap objects, boxed primitives).</summary>
        public static object Call (object target, string name, string signature, params object[] args)
            => Invoke (target, null, name, signature, args);

        /// <summary>Calls a Java method as declared in <paramref name="cls"/> or its superclasses (CallNonvirtual…Method).</summary>
        public static object CallNonvirtual (object target, JavaClass cls, string name, string signature, params object[] args)
            => Invoke (target, cls, name, signature, args);

        public static object CallStatic (JavaClass cls, string name, string signature, params object[] args)
        {
            ParseSignature (signature, out var kinds, out _);
            for (var c = cls; c != null; c = c.Super) {
                var m = c.Implementation == null ? null : FindMethod (c.Implementation, name, kinds, args, true);
                if (m != null)
                    return m.Invoke (null, args);
            }
            throw new MissingMethodException ($"java.lang.NoSuchMethodError: static {cls.Name}.{name}{signature}");
        }

        /// <summary>Constructs an object of <paramref name="cls"/> with the constructor of this signature.</summary>
        public static object NewObject (JavaClass cls, string signature, params object[] args)
        {
            var impl = cls.FindImplementation ();
            // A class with no C# implementation in its chain gets a bare object whose signature
            // and arguments go unused; the JVM would run the named constructor or throw
            // NoSuchMethodError.
            if (impl == null)
                return new JavaPeerObject (cls);
            ParseSignature (signature, out var kinds, out _);
            var ctor = impl.GetConstructors ().FirstOrDefault (c => Matches (c.GetParameters (), kinds, args));
            if (ctor == null)
                throw new MissingMethodException ($"java.lang.NoSuchMethodError: {cls.Name}.<init>{signature}");
            var o = (JavaObject) ctor.Invoke (args);
            o.Class = cls;
            return o;
        }

        static object Invoke (object target, JavaClass start, string name, string signature, object[] args)
        {
            if (target == null)
                throw new NullReferenceException ($"java.lang.NullPointerException: {name}{signature} on a null object");
            ParseSignature (signature, out var kinds, out var ret);
            for (var c = start ?? JavaClass.Of (target); c != null; c = c.Super) {
                if (c.PeerType != null) {
                    var connector = FindConnector (c.PeerType, name, signature);
                    if (connector != null)
                        return CallManaged (connector, target, kinds, ret, args);
                }
                var m = c.Implementation == null ? null : FindMethod (c.Implementation, name, kinds, args, false);
                if (m != null)
                    return m.Invoke (target, args);
            }
            // Methods are looked up by name and signature at every call, so a missing one fails
            // only here, whereas JNI would already have failed in GetMethodID with
            // NoSuchMethodError.
            throw new MissingMethodException ($"java.lang.AbstractMethodError: {JavaClass.Of (target).Name}.{name}{signature}");
        }

        /// <summary>
        /// The connector delegate for a Java method a managed type implements: a [Register]
        /// method of one of its interfaces, or an override, declared in the type, of a [Register]
        /// method of a bound base class.
        /// </summary>
        static Delegate FindConnector (Type peerType, string name, string signature)
        {
            foreach (var m in peerType.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
                var b = m.GetBaseDefinition ();
                if (b == m)
                    continue;
                var r = b.GetCustomAttribute<RegisterAttribute> (false);
                if (r != null && r.Name == name && r.Signature == signature)
                    return Handler (b.DeclaringType, r.Connector);
            }
            foreach (var i in peerType.GetInterfaces ())
                foreach (var m in i.GetMethods ()) {
                    var r = m.GetCustomAttribute<RegisterAttribute> (false);
                    if (r != null && r.Name == name && r.Signature == signature)
                        return Handler (i, r.Connector);
                }
            return null;
        }

        /// <summary>Runs a connector ("GetXHandler" or "GetXHandler:Type, Assembly") and returns its delegate.</summary>
        static Delegate Handler (Type declaringType, string connector)
        {
            var parts = connector.Split (new [] { ':' }, 2);
            var type = parts.Length == 2 ? Type.GetType (parts [1], true) : declaringType;
            var getter = type.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (getter == null)
                throw new MissingMethodException ($"{type}.{parts [0]} named by connector '{connector}' does not exist.");
            return (Delegate) getter.Invoke (null, null);
        }

        /// <summary>Calls a managed n_ method as Java would: the object and reference arguments go as local references, deleted afterwards.</summary>
        static object CallManaged (Delegate handler, object target, char[] kinds, char ret, object[] args)
        {
            var locals = new List<IntPtr> ();
            var native = new object [args.Length + 2];
            // The JNIEnv argument is always zero, unlike a real JNI callback, which receives the
            // calling thread's environment pointer.
            native [0] = IntPtr.Zero;
            native [1] = JavaHeap.NewRef (target);
            locals.Add ((IntPtr) native [1]);
            for (int i = 0; i < args.Length; i++) {
                if (IsReference (kinds [i])) {
                    var h = JavaHeap.NewRef (args [i]);
                    locals.Add (h);
                    native [i + 2] = h;
                } else {
                    native [i + 2] = args [i];
                }
            }
            try {
                var r = handler.DynamicInvoke (native);
                if (!IsReference (ret))
                    return r;
                var rh = (IntPtr) r;
                var o = JavaHeap.Get (rh);
                JavaHeap.DeleteRef (rh);
                return o;
            } catch (TargetInvocationException e) when (e.InnerException != null) {
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
                throw;
            } finally {
                foreach (var h in locals)
                    JavaHeap.DeleteRef (h);
            }
        }

        static MethodInfo FindMethod (Type impl, string name, char[] kinds, object[] args, bool isStatic)
        {
            var flags = BindingFlags.Public | (isStatic ? BindingFlags.Static | BindingFlags.DeclaredOnly : BindingFlags.Instance);
            return impl.GetMethods (flags).FirstOrDefault (m => m.Name == name && Matches (m.GetParameters (), kinds, args));
        }

        /// <summary>Parameters fit the signature's kinds, and each reference argument fits its parameter's type.</summary>
        static bool Matches (ParameterInfo[] ps, char[] kinds, object[] args)
        {
            if (ps.Length != kinds.Length)
                return false;
            for (int i = 0; i < ps.Length; i++) {
                var t = ps [i].ParameterType;
                // Reference parameters are checked only against the argument's runtime type and
                // the return kind is not compared, unlike the JVM, which matches the exact
                // descriptor; among overloads that differ only in class types the first fit wins.
                if (!IsReference (kinds [i]) ? t != TypeOf (kinds [i]) : t.IsValueType || (args [i] != null && !t.IsInstanceOfType (args [i])))
                    return false;
            }
            return true;
        }

        internal static bool IsReference (char kind) => kind == 'L' || kind == '[';

        static Type TypeOf (char kind)
        {
            switch (kind) {
            case 'Z': return typeof (bool);
            case 'B': return typeof (sbyte);
            case 'C': return typeof (char);
            case 'S': return typeof (short);
            case 'I': return typeof (int);
            case 'J': return typeof (long);
            case 'F': return typeof (float);
            case 'D': return typeof (double);
            case 'V': return typeof (void);
            default: return typeof (object);
            }
        }

        /// <summary>Splits a JNI signature such as (Ljava/lang/String;I)V into parameter kinds ('L' for any reference) and the return kind.</summary>
        public static void ParseSignature (string signature, out char[] kinds, out char ret)
        {
            var list = new List<char> ();
            int i = signature.IndexOf ('(') + 1;
            int end = signature.IndexOf (')');
            while (i < end)
                list.Add (ReadType (signature, ref i));
            kinds = list.ToArray ();
            i = end + 1;
            ret = i < signature.Length ? ReadType (signature, ref i) : 'V';
        }

        static char ReadType (string s, ref int i)
        {
            char k = s [i];
            if (k == '[') {
                while (s [i] == '[')
                    i++;
                ReadType (s, ref i);
                return '[';
            }
            if (k == 'L')
                i = s.IndexOf (';', i);
            i++;
            return k;
        }

        /// <summary>Reads JNI argument slots as Java values by the kinds of <paramref name="signature"/>.</summary>
        internal static unsafe object[] ReadArguments (string signature, long* slots)
        {
            ParseSignature (signature, out var kinds, out _);
            var args = new object [kinds.Length];
            for (int i = 0; i < kinds.Length; i++) {
                // A null slot pointer reads every argument as zero, so references arrive as null;
                // JNI gives no meaning to a null argument array when the signature has parameters.
                long v = slots == null ? 0 : slots [i];
                switch (kinds [i]) {
                case 'Z': args [i] = (v & 0xff) != 0; break;
                case 'B': args [i] = (sbyte) v; break;
                case 'C': args [i] = (char) v; break;
                case 'S': args [i] = (short) v; break;
                case 'I': args [i] = (int) v; break;
                case 'J': args [i] = v; break;
                case 'F': args [i] = BitConverter.Int32BitsToSingle ((int) v); break;
                case 'D': args [i] = BitConverter.Int64BitsToDouble (v); break;
                default: args [i] = JavaHeap.Get (new IntPtr (v)); break;
                }
            }
            return args;
        }
    }
}
