// Stand-in for java.lang.Class in the Android host's Java VM: a class's name, superclass, interfaces, and the C# class or managed type behind it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Android.Runtime.JavaClasses
{
    public sealed class JavaClass
    {
        static readonly object sync = new object ();
        static readonly Dictionary<string, JavaClass> classes = new Dictionary<string, JavaClass> ();
        static readonly Dictionary<string, Type> implementations = new Dictionary<string, Type> ();
        static readonly Dictionary<string, Type> bindings = new Dictionary<string, Type> ();
        static readonly Dictionary<string, Type> interfaces = new Dictionary<string, Type> ();
        static readonly HashSet<Assembly> scanned = new HashSet<Assembly> ();
        IntPtr handle;

        JavaClass (string name) { Name = name; }

        public string Name { get; }

        public JavaClass Super { get; private set; }

        public bool IsInterface { get; private set; }

        /// <summary>JNI names of the interfaces this class implements (or an interface extends).</summary>
        public IReadOnlyList<string> Interfaces { get; private set; } = Array.Empty<string> ();

        /// <summary>The C# class playing this Java class, if any.</summary>
        public Type Implementation { get; private set; }

        /// <summary>The managed binding registered for this Java name ([Register] on a class), if any.</summary>
        public Type BindingType { get; private set; }

        /// <summary>The managed interface registered for this Java name, if any.</summary>
        public Type InterfaceType { get; private set; }

        /// <summary>For a callable wrapper: the managed type whose overrides and interface methods Java calls reach.</summary>
        public Type PeerType { get; private set; }

        /// <summary>A global reference to this class object.</summary>
        public IntPtr Handle {
            get {
                lock (sync) {
                    if (handle == IntPtr.Zero)
                        handle = JavaHeap.NewGlobalRef (this);
                    return handle;
                }
            }
        }

        public bool IsAssignableTo (JavaClass other)
        {
            if (other == null)
                return false;
            for (var c = this; c != null; c = c.Super) {
                if (c == other)
                    return true;
                foreach (var i in c.Interfaces)
                    if (ForName (i).IsAssignableTo (other))
                        return true;
            }
            return other.Name == "java/lang/Object";
        }

        /// <summary>The implementation type of this class or its nearest superclass that has one.</summary>
        internal Type FindImplementation ()
        {
            for (var c = this; c != null; c = c.Super)
                if (c.Implementation != null)
                    return c.Implementation;
            return null;
        }

        public override string ToString () => Name;

        /// <summary>The Java class of a heap object.</summary>
        public static JavaClass Of (object javaObject)
        {
            switch (javaObject) {
            case JavaObject o:
                return o.Class ?? (o.Class = ForImplementation (o.GetType ()));
            case string _:
                return ForName ("java/lang/String");
            case JavaClass _:
                return ForName ("java/lang/Class");
            case object[] _:
                return ForName ("[Ljava/lang/Object;");
            case List<object> _:
                return ForName ("java/util/ArrayList");
            default:
                return ForName ("java/lang/Object");
            }
        }

        static JavaClass ForImplementation (Type t)
        {
            var a = t.GetCustomAttribute<JavaClassAttribute> (false);
            if (a == null)
                throw new InvalidOperationException ($"{t} plays no Java class: it has no [JavaClass].");
            return ForName (a.Name);
        }

        /// <summary>The Java class with this JNI name (FindClass).</summary>
        public static JavaClass ForName (string name)
        {
            lock (sync) {
                if (classes.TryGetValue (name, out var c))
                    return c;
                Scan (false);
                if (!implementations.ContainsKey (name) && !bindings.ContainsKey (name) && !interfaces.ContainsKey (name))
                    Scan (true);
                c = new JavaClass (name);
                classes [name] = c;
                implementations.TryGetValue (name, out var impl);
                bindings.TryGetValue (name, out var binding);
                interfaces.TryGetValue (name, out var iface);
                c.Implementation = impl;
                c.BindingType = binding;
                c.InterfaceType = iface;
                if (impl != null) {
                    var baseName = impl.BaseType?.GetCustomAttribute<JavaClassAttribute> (false)?.Name;
                    c.Super = ForName (baseName ?? "java/lang/Object");
                    c.Interfaces = impl.GetCustomAttribute<JavaClassAttribute> (false).Implements;
                } else if (iface != null) {
                    c.IsInterface = true;
                    c.Interfaces = RegisteredNames (iface.GetInterfaces ());
                } else if (binding != null) {
                    c.Super = ForName (RegisteredBaseName (binding));
                    c.Interfaces = RegisteredNames (binding.GetInterfaces ());
                    if (!binding.GetCustomAttribute<RegisterAttribute> (false).DoNotGenerateAcw)
                        c.PeerType = binding;
                } else if (name == "java/util/ArrayList") {
                    c.Super = ForName ("java/lang/Object");
                    c.Interfaces = new [] { "java/util/List", "java/util/Collection" };
                } else if (name != "java/lang/Object") {
                    c.Super = ForName ("java/lang/Object");
                }
                return c;
            }
        }

        /// <summary>
        /// The Java class of a managed type's own Java object: its registered class, or, for a
        /// managed type without one (an activity, a listener written in C#, a subclass of a bound
        /// class), a callable-wrapper class whose calls reach the managed type.
        /// </summary>
        public static JavaClass ForManagedType (Type type)
        {
            lock (sync) {
                var reg = type.GetCustomAttribute<RegisterAttribute> (false);
                if (reg != null)
                    return ForName (reg.Name);
                var name = "managed/" + type.FullName.Replace ('.', '/');
                if (classes.TryGetValue (name, out var c))
                    return c;
                c = new JavaClass (name) { PeerType = type };
                classes [name] = c;
                c.Super = typeof (Java.Lang.Object).IsAssignableFrom (type.BaseType) ? ForManagedType (type.BaseType) : ForName ("java/lang/Object");
                c.Interfaces = RegisteredNames (type.GetInterfaces ());
                return c;
            }
        }

        static string RegisteredBaseName (Type type)
        {
            for (var b = type.BaseType; b != null; b = b.BaseType) {
                var r = b.GetCustomAttribute<RegisterAttribute> (false);
                if (r != null)
                    return r.Name;
            }
            return "java/lang/Object";
        }

        static string[] RegisteredNames (IEnumerable<Type> types)
            => types.Select (t => t.GetCustomAttribute<RegisterAttribute> (false)?.Name).Where (n => n != null).ToArray ();

        /// <summary>
        /// Reads [JavaClass] and [Register] from the loaded assemblies that build on this stand-in;
        /// with <paramref name="loadReferences"/> it first loads their references too.
        /// </summary>
        static void Scan (bool loadReferences)
        {
            var self = typeof (JavaClass).Assembly;
            var loaded = AppDomain.CurrentDomain.GetAssemblies ().ToList ();
            if (loadReferences) {
                foreach (var a in loaded.Where (a => a == self || ReferencesSelf (a)).ToList ())
                    foreach (var r in a.GetReferencedAssemblies ()) {
                        try { loaded.Add (Assembly.Load (r)); } catch (Exception) { }
                    }
            }
            foreach (var a in loaded.Distinct ()) {
                if (scanned.Contains (a) || !(a == self || ReferencesSelf (a)))
                    continue;
                scanned.Add (a);
                Type[] types;
                try { types = a.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (t => t != null).ToArray (); }
                foreach (var t in types) {
                    var j = t.GetCustomAttribute<JavaClassAttribute> (false);
                    if (j != null)
                        implementations [j.Name] = t;
                    var r = t.GetCustomAttribute<RegisterAttribute> (false);
                    if (r == null)
                        continue;
                    var map = t.IsInterface ? interfaces : bindings;
                    if (!map.ContainsKey (r.Name))
                        map [r.Name] = t;
                }
            }
        }

        static bool ReferencesSelf (Assembly a)
        {
            var self = typeof (JavaClass).Assembly.GetName ().Name;
            return !a.IsDynamic && a.GetReferencedAssemblies ().Any (r => r.Name == self);
        }
    }
}
