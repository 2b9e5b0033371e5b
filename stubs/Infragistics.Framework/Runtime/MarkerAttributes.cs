// Stands for the grid vendor's portable runtime marker attributes: they tag members for the vendor's code generators and carry no behaviour.
using System;

namespace Infragistics.Portable.Runtime
{
    /// <summary>Common base of the marker attributes: keeps the positional and named arguments it was given.</summary>
    public abstract class WidgetMarkerAttribute : Attribute
    {
        protected WidgetMarkerAttribute(object[] arguments) { Arguments = arguments ?? new object[0]; }

        public object[] Arguments { get; private set; }
        public bool Exclude { get; set; }
        public bool ExcludeFromIndex { get; set; }
        public bool SkipLocalization { get; set; }
        public string Name { get; set; }
        public string Module { get; set; }
        public string QualifierName { get; set; }
        public string ValueObject { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamWidgetAttribute : WidgetMarkerAttribute { public XamWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WpfWidgetAttribute : WidgetMarkerAttribute { public WpfWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultNumberAttribute : WidgetMarkerAttribute { public WidgetDefaultNumberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TreatAsDPAttribute : WidgetMarkerAttribute { public TreatAsDPAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontObfuscateAttribute : WidgetMarkerAttribute { public DontObfuscateAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class DontHideAttribute : WidgetMarkerAttribute { public DontHideAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetHighFrequencyEventAttribute : WidgetMarkerAttribute { public WidgetHighFrequencyEventAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultStringAttribute : WidgetMarkerAttribute { public WidgetDefaultStringAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetPropertyAttribute : WidgetMarkerAttribute { public WidgetPropertyAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JAVASuppressWidgetMemberAttribute : WidgetMarkerAttribute { public JAVASuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSWidgetAttribute : WidgetMarkerAttribute { public TSWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamSuppressWidgetMemberAttribute : WidgetMarkerAttribute { public XamSuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSSuppressWidgetMemberAttribute : WidgetMarkerAttribute { public TSSuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class SuppressWidgetMemberAttribute : WidgetMarkerAttribute { public SuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetAttribute : WidgetMarkerAttribute { public WidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetPropertyByValueAttribute : WidgetMarkerAttribute { public WidgetPropertyByValueAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDefaultBooleanAttribute : WidgetMarkerAttribute { public WidgetDefaultBooleanAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamWrapperCreateDefaultValueAttribute : WidgetMarkerAttribute { public XamWrapperCreateDefaultValueAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JSSuppressWidgetMemberAttribute : WidgetMarkerAttribute { public JSSuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WpfSuppressWidgetMemberAttribute : WidgetMarkerAttribute { public WpfSuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetFontPropertyAttribute : WidgetMarkerAttribute { public WidgetFontPropertyAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class HideAttribute : WidgetMarkerAttribute { public HideAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetDependencyPropertyAttribute : WidgetMarkerAttribute { public WidgetDependencyPropertyAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class LogicalChildrenAttribute : WidgetMarkerAttribute { public LogicalChildrenAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetCreatableNonLeafAttribute : WidgetMarkerAttribute { public WidgetCreatableNonLeafAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetUnresolvedObjectAttribute : WidgetMarkerAttribute { public WidgetUnresolvedObjectAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPIWidgetAttribute : WidgetMarkerAttribute { public JsonAPIWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetTreatAsCollectionAttribute : WidgetMarkerAttribute { public WidgetTreatAsCollectionAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetParseMethodAttribute : WidgetMarkerAttribute { public WidgetParseMethodAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamWrapperAttribute : WidgetMarkerAttribute { public XamWrapperAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPISuppressWidgetMemberAttribute : WidgetMarkerAttribute { public JsonAPISuppressWidgetMemberAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPITreatAsRefAttribute : WidgetMarkerAttribute { public JsonAPITreatAsRefAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSWidgetMemberNameAttribute : WidgetMarkerAttribute { public TSWidgetMemberNameAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JsonAPITreatAsCollectionAttribute : WidgetMarkerAttribute { public JsonAPITreatAsCollectionAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamTwoWayPropertyAttribute : WidgetMarkerAttribute { public XamTwoWayPropertyAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSEmitModuleDefinitionsAttribute : WidgetMarkerAttribute { public TSEmitModuleDefinitionsAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSClientNameAttribute : WidgetMarkerAttribute { public TSClientNameAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class MainWidgetAttribute : WidgetMarkerAttribute { public MainWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamAndroidWidgetAttribute : WidgetMarkerAttribute { public XamAndroidWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class XamiOSWidgetAttribute : WidgetMarkerAttribute { public XamiOSWidgetAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetElementAttribute : WidgetMarkerAttribute { public WidgetElementAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class TSWidgetIncludeDependsAttribute : WidgetMarkerAttribute { public TSWidgetIncludeDependsAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class WidgetPropertyByDifferentNamesAttribute : WidgetMarkerAttribute { public WidgetPropertyByDifferentNamesAttribute(params object[] arguments) : base(arguments) { } }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    public sealed class JSClientNameAttribute : WidgetMarkerAttribute { public JSClientNameAttribute(params object[] arguments) : base(arguments) { } }

    /// <summary>A member's description text (the grid's cell-model files take it from this namespace).</summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
    public sealed class DescriptionAttribute : Attribute
    {
        public DescriptionAttribute(string description) { Description = description; }

        public string Description { get; private set; }
    }
}
