// Stand-in for Android.Content.Res.Resources (Android host API): the app's Resource class ids joined to the XML and files under <output>/Resources.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;

namespace Android.Content.Res
{
    public partial class Resources : Java.Lang.Object
    {
        internal static readonly XNamespace AndroidNs = "http://schemas.android.com/apk/res/android";

        static readonly Dictionary<Assembly, Resources> byAssembly = new Dictionary<Assembly, Resources>();
        static Resources system;

        // id -> (type name, entry name), from the nested classes of the app's Resource class
        readonly Dictionary<int, (string Type, string Name)> entries = new Dictionary<int, (string, string)>();
        readonly Dictionary<(string Type, string Name), int> ids = new Dictionary<(string, string), int>();
        Dictionary<string, XElement> values;

        /// <summary>The resources of the app whose assembly is given (its class named Resource with nested Id/Layout/... classes).</summary>
        public Resources(Assembly appAssembly)
        {
            var resourceClass = FindResourceClass(appAssembly);
            AppAssembly = resourceClass?.Assembly ?? appAssembly;
            if (resourceClass != null)
            {
                foreach (var nested in resourceClass.GetNestedTypes())
                {
                    string type = nested.Name.ToLowerInvariant();
                    foreach (var field in nested.GetFields(BindingFlags.Public | BindingFlags.Static))
                    {
                        if (field.FieldType != typeof(int)) continue;
                        int id = (int)field.GetValue(null);
                        entries[id] = (type, field.Name);
                        ids[(type, field.Name)] = id;
                    }
                }
            }
            string dir = Path.GetDirectoryName(AppAssembly.Location);
            Folder = !string.IsNullOrEmpty(dir) && Directory.Exists(Path.Combine(dir, "Resources"))
                ? Path.Combine(dir, "Resources")
                : Path.Combine(AppContext.BaseDirectory, "Resources");
        }

        /// <summary>The resources of the app that runs here (the host's app, else the first loaded assembly with a Resource class).</summary>
        public static Resources System
        {
            get
            {
                // Android's Resources.System holds only framework resources, never the app's; this
                // stub returns the running app's resources instead.
                var r = system ?? For(Android.App.AndroidHost.AppAssembly ?? typeof(Resources).Assembly);
                if (r.entries.Count > 0) system = r;
                return r;
            }
        }

        internal static Resources For(Assembly assembly)
        {
            lock (byAssembly)
            {
                if (byAssembly.TryGetValue(assembly, out var r)) return r;
                r = new Resources(assembly);
                // Kept only once the app's Resource class was found (it may load later than the first ask).
                if (r.entries.Count > 0) byAssembly[assembly] = r;
                return r;
            }
        }

        internal Assembly AppAssembly { get; }

        /// <summary>The folder holding layout/, menu/, values/, drawable/ …</summary>
        internal string Folder { get; }

        static Type FindResourceClass(Assembly assembly)
        {
            Type Find(Assembly a)
            {
                if (a == typeof(Resources).Assembly) return null;
                try { return a.GetTypes().FirstOrDefault(t => t.Name == "Resource" && !t.IsNested && t.GetNestedType("Id") != null); }
                catch (ReflectionTypeLoadException) { return null; }
            }
            return Find(assembly)
                ?? (Android.App.AndroidHost.AppAssembly != null ? Find(Android.App.AndroidHost.AppAssembly) : null)
                ?? AppDomain.CurrentDomain.GetAssemblies().Where(a => !a.IsDynamic).Select(Find).FirstOrDefault(t => t != null);
        }

        public virtual Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public string GetResourceEntryName(int resid)
        {
            if (entries.TryGetValue(resid, out var e)) return e.Name;
            throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));
        }

        public string GetResourceTypeName(int resid)
        {
            if (entries.TryGetValue(resid, out var e)) return e.Type;
            throw new NotFoundException("Unable to find resource ID #0x" + resid.ToString("x"));
        }

        /// <summary>The id of the named resource, 0 if there is none.</summary>
        public int GetIdentifier(string name, string defType, string defPackage)
        {
            // defPackage is ignored and a "package:type/name" prefix is not split off, so such a
            // name gives 0; Android uses both to pick the package.
            if (name == null) return 0;
            int slash = name.IndexOf('/');
            if (slash >= 0) { defType = name.Substring(0, slash).TrimStart('@', '+'); name = name.Substring(slash + 1); }
            return ids.TryGetValue((defType?.ToLowerInvariant(), name), out int id) ? id : 0;
        }

        /// <summary>Opens the file of a drawable or raw resource (any extension).</summary>
        public Stream OpenRawResource(int id)
        {
            var (type, name) = entries.TryGetValue(id, out var e) ? e : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            // The file is looked up by entry name in the type's folder, then raw, then drawable,
            // taking the first file of any extension; Android resolves the id to one packaged file
            // chosen by configuration qualifiers.
            foreach (var folder in new[] { type, "raw", "drawable" })
            {
                string dir = Path.Combine(Folder, folder);
                if (!Directory.Exists(dir)) continue;
                var file = Directory.GetFiles(dir, name + ".*").FirstOrDefault();
                if (file != null) return global::System.IO.File.OpenRead(file);
            }
            throw new NotFoundException("File res/" + type + "/" + name + " not found in " + Folder);
        }

        public string[] GetStringArray(int id)
        {
            var name = GetResourceEntryName(id);
            if (!Values.TryGetValue("string-array/" + name, out var array) && !Values.TryGetValue("array/" + name, out array))
                throw new NotFoundException("String array resource ID #0x" + id.ToString("x"));
            return array.Elements("item").Select(i => ResolveString(i.Value)).ToArray();
        }

        public string GetString(int id)
        {
            var name = GetResourceEntryName(id);
            return Values.TryGetValue("string/" + name, out var s) ? ResolveString(s.Value) : throw new NotFoundException("String resource ID #0x" + id.ToString("x"));
        }

        /// <summary>Turns "@string/x" into the text of string x; other values stay as they are.</summary>
        internal string ResolveString(string value)
        {
            if (value == null) return null;
            if (value.StartsWith("@string/") && Values.TryGetValue("string/" + value.Substring(8), out var s)) return ResolveString(s.Value);
            if (value.StartsWith("\\@") || value.StartsWith("\\?")) return value.Substring(1);
            return value.Replace("\\n", "\n").Replace("\\'", "'").Replace("\\\"", "\"");
        }

        /// <summary>The XML file of a layout or menu resource.</summary>
        internal XDocument LoadXml(int id)
        {
            var (type, name) = entries.TryGetValue(id, out var e) ? e : throw new NotFoundException("Resource ID #0x" + id.ToString("x"));
            string file = Path.Combine(Folder, type, name + ".xml");
            if (!global::System.IO.File.Exists(file)) throw new NotFoundException("File res/" + type + "/" + name + ".xml not found in " + Folder);
            return XDocument.Load(file);
        }

        // "<kind>/<name>" -> element, from every values*/ file
        Dictionary<string, XElement> Values
        {
            get
            {
                if (values != null) return values;
                var v = new Dictionary<string, XElement>();
                // Only the unqualified values folder is read, so values-<qualifier> folders are
                // never used; Android picks among them by the device configuration.
                string dir = Path.Combine(Folder, "values");
                if (Directory.Exists(dir))
                    foreach (var file in Directory.GetFiles(dir, "*.xml"))
                        foreach (var el in XDocument.Load(file).Root.Elements())
                        {
                            var name = (string)el.Attribute("name");
                            if (name != null) v[el.Name.LocalName + "/" + name] = el;
                        }
                return values = v;
            }
        }

        public partial class NotFoundException : Java.Lang.Exception
        {
            public NotFoundException(string message) : base(message) { }
        }
    }
}
