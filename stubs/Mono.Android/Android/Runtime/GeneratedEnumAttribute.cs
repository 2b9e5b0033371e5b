// Stand-in for Android.Runtime.GeneratedEnumAttribute (Android host API): marks a binding's int parameter as an enum.
using System;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
    public partial class GeneratedEnumAttribute : Attribute
    {
    }
}
