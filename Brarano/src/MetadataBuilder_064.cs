/*
 * Builds binding metadata for ProgressRingAutomationPeer, which adds nothing of its own:
 * Build(parent) only creates or receives a BindableType and hands it to MetadataBuilder_002 for
 * the inherited members, and no activator is attached.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_064
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(5, typeof(Microsoft.UI.Xaml.Controls.ProgressRingAutomationPeer));

            MetadataBuilder_002.Build(type);
            return type;
        }
    }
}
