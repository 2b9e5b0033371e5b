// Stands for the grid vendor's portable widget runtime: the table that pairs internal engine objects with their public wrappers.
using System;
using System.Collections.Generic;

namespace Infragistics.Portable.Runtime
{
    /// <summary>An engine object that knows its public (native) wrapper.</summary>
    public interface IWidgetInternalObject
    {
        object ExternalObject { get; }
    }

    /// <summary>An engine object that knows its cross-platform wrapper.</summary>
    public interface IXFWidgetInternalObject
    {
        object XFExternalObject { get; }
    }

    /// <summary>A public wrapper that knows the engine object it wraps.</summary>
    public interface IWidgetExternalObject
    {
        object InternalObject { get; }
    }

    public enum WidgetPropertyCategory
    {
        Appearance,
        Behavior,
        Data,
        Layout,
        Misc
    }

    /// <summary>Creates public wrappers for engine objects, keyed by the exact runtime type of the engine object.</summary>
    public static class ExternalObjectFactory
    {
        private static readonly Dictionary<Type, Func<object, object>> _table = new Dictionary<Type, Func<object, object>>();
        private static readonly Dictionary<Type, Func<object, object>> _xfTable = new Dictionary<Type, Func<object, object>>();

        public static Dictionary<Type, Func<object, object>> Table { get { return _table; } }

        public static Dictionary<Type, Func<object, object>> XfTable { get { return _xfTable; } }

        /// <summary>Makes a new native wrapper for the engine object, or returns null when its type has no entry.</summary>
        public static object NativeFromInternal(object internalObject)
        {
            if (internalObject == null)
                return null;
            Func<object, object> create;
            lock (_table)
            {
                if (!_table.TryGetValue(internalObject.GetType(), out create))
                    return null;
            }
            return create(internalObject);
        }

        /// <summary>Makes a cross-platform wrapper; without an entry of its own the native wrapper serves.</summary>
        public static object XfFromInternal(object internalObject)
        {
            if (internalObject == null)
                return null;
            Func<object, object> create;
            lock (_xfTable)
            {
                if (_xfTable.TryGetValue(internalObject.GetType(), out create))
                    return create(internalObject);
            }
            return NativeFromInternal(internalObject);
        }
    }

    /// <summary>Converts between engine objects and their public wrappers.</summary>
    public static class WidgetUtilities
    {
        /// <summary>The wrapper of an engine object (made on first use); anything else is returned unchanged.</summary>
        public static object ToExternalObject(object internalObject)
        {
            if (internalObject == null)
                return null;
            IWidgetInternalObject io = internalObject as IWidgetInternalObject;
            if (io != null)
                return io.ExternalObject;
            object converted = ExternalObjectFactory.NativeFromInternal(internalObject);
            return converted ?? internalObject;
        }

        /// <summary>The engine object behind a wrapper; anything else is returned unchanged.</summary>
        public static object FromExternalObject(object externalObject)
        {
            if (externalObject == null)
                return null;
            IWidgetExternalObject eo = externalObject as IWidgetExternalObject;
            if (eo != null)
                return eo.InternalObject;
            return externalObject;
        }
    }

    public static class WidgetUtilitiesExtensions
    {
        public static object ToExternalObject(this object internalObject)
        {
            return WidgetUtilities.ToExternalObject(internalObject);
        }

        public static object FromExternalObject(this object externalObject)
        {
            return WidgetUtilities.FromExternalObject(externalObject);
        }
    }

    /// <summary>
    /// Registration of the shared visualization types; the grid runs its class constructor before adding its own entries.
    /// Here it pairs the portable geometry and brush values with their public counterparts.
    /// </summary>
    public static class DVExternalObjectRegistration
    {
        static DVExternalObjectRegistration()
        {
            ExternalObjectFactory.Table[typeof(Infragistics.Portable.Rect)] = o => Infragistics.Core.APIConverter.Convert((Infragistics.Portable.Rect)o);
            ExternalObjectFactory.Table[typeof(Infragistics.Portable.Point)] = o => Infragistics.Core.APIConverter.Convert((Infragistics.Portable.Point)o);
            ExternalObjectFactory.Table[typeof(Infragistics.Portable.Thickness)] = o => Infragistics.Core.APIConverter.Convert((Infragistics.Portable.Thickness)o);
            ExternalObjectFactory.Table[typeof(Infragistics.Portable.Graphics.Media.Brush)] = o => Infragistics.Core.APIConverter.Convert((Infragistics.Portable.Graphics.Media.Brush)o);
        }

        public static void Init() { }
    }
}
