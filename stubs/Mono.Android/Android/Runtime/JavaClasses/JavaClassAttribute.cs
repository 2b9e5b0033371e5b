// Stand-in for a Java class file in the Android host: marks a small C# class as the behaviour of the Java class it names.
using System;

namespace Android.Runtime.JavaClasses
{
    /// <summary>
    /// Marks a C# class as the implementation of a Java class. Its public members with Java names
    /// (e.g. onPermissionDenied, withTitle, static withContext) are the Java methods, matched by
    /// name and by the kinds of the JNI signature's parameters; its constructors are the Java
    /// constructors. The superclass is the C# base class's Java class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public sealed class JavaClassAttribute : Attribute
    {
        public JavaClassAttribute(string name) { Name = name; }

        /// <summary>JNI name, e.g. com/example/Foo or com/example/Foo$Builder.</summary>
        public string Name { get; }

        /// <summary>JNI names of the Java interfaces the class implements.</summary>
        public string[] Implements { get; set; } = Array.Empty<string>();
    }
}
