/*
 * Builds binding metadata for FlowLayout through a three-level chain. MetadataBuilder_075 adds the
 * VirtualizingLayout level and in turn asks MetadataBuilder_076 for the Layout level. This builder
 * then adds LineAlignment, MinColumnSpacing, MinRowSpacing and Orientation.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_074
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(8, typeof(Microsoft.UI.Xaml.Controls.FlowLayout));

            MetadataBuilder_075.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                // Attached only when this call created the object, so a builder for a type derived
                // from FlowLayout can pass its own object and keep its own factory.
                type.AddActivator(CreateInstance);
            }
            type.AddProperty(Microsoft.UI.Xaml.Controls.FlowLayout.LineAlignmentProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.FlowLayout.MinColumnSpacingProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.FlowLayout.MinRowSpacingProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.FlowLayout.OrientationProperty);
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.FlowLayout();
        }
    }
}
