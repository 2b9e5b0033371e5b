/*
 * Builds binding metadata for ProgressBarAutomationPeer. Build(parent) either fills a BindableType
 * handed in by a derived type's builder or creates a new one. It then lets MetadataBuilder_002
 * register the inherited members into that same object and adds six properties of its own. No
 * activator is attached here, so this metadata offers no way to construct an instance.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_061
    {
        /// <summary>
        /// Entry point for metadata of this exact type; passing null makes the other overload
        /// create the BindableType.
        /// </summary>
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(11, typeof(Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer));

            // The base members go into the same object first, so the returned type carries the
            // inherited properties and its own together.
            MetadataBuilder_002.Build(type);
            // Each getter casts the instance and ignores precedence. Passing default as the setter
            // leaves the property without one, so bindings can read IsReadOnly, Value and the
            // ranges but never write them.
            type.AddProperty(
                "IsReadOnly",
                typeof(bool),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer)instance).IsReadOnly,
                default
            );
            type.AddProperty(
                "Value",
                typeof(double),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer)instance).Value,
                default
            );
            type.AddProperty(
                "SmallChange",
                typeof(double),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer)instance).SmallChange,
                default
            );
            type.AddProperty(
                "LargeChange",
                typeof(double),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer)instance).LargeChange,
                default
            );
            type.AddProperty(
                "Minimum",
                typeof(double),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer)instance).Minimum,
                default
            );
            type.AddProperty(
                "Maximum",
                typeof(double),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarAutomationPeer)instance).Maximum,
                default
            );
            return type;
        }
    }
}
