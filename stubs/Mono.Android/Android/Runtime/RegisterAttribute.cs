// Stand-in for Android.Runtime.RegisterAttribute (Android host API): the Java name, JNI signature and connector of a bound member.
using System;

namespace Android.Runtime
{
    [AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false, Inherited = false)]
    public sealed partial class RegisterAttribute : Attribute
    {
        public RegisterAttribute (string name) { Name = name; }

        public RegisterAttribute (string name, string signature, string connector)
        {
            Name = name;
            Signature = signature;
            Connector = connector;
        }

        public string Name { get; set; }

        public string Signature { get; set; }

        /// <summary>The handler getter ("GetXHandler[:Type, Assembly]"); for an interface, its invoker type.</summary>
        public string Connector { get; set; }

        /// <summary>True when the Java class exists already and no callable wrapper is made for the type.</summary>
        public bool DoNotGenerateAcw { get; set; }

        public int ApiSince { get; set; }
    }
}
