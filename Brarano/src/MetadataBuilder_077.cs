/*
 * Builds binding metadata for ItemsRepeater on top of MetadataBuilder_023. The shared object first
 * receives the base members, then a constructor when this builder created it. A read-only
 * ItemsSourceView getter and six dependency properties follow, covering source, template, layout,
 * animator and the two cache lengths.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_077
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(344, typeof(Microsoft.UI.Xaml.Controls.ItemsRepeater));

            // MetadataBuilder_023 is also the base step for ItemsRepeaterScrollHost, so any change
            // there reaches both types.
            MetadataBuilder_023.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                type.AddActivator(CreateInstance);
            }
            // Getter only, with no setter, so bindings can read ItemsSourceView but never assign
            // it.
            type.AddProperty(
                "ItemsSourceView",
                typeof(Microsoft.UI.Xaml.Controls.ItemsSourceView),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.ItemsRepeater)instance).ItemsSourceView,
                default
            );
            type.AddProperty(Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemsSourceProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.ItemsRepeater.ItemTemplateProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.ItemsRepeater.LayoutProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.ItemsRepeater.AnimatorProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.ItemsRepeater.HorizontalCacheLengthProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.ItemsRepeater.VerticalCacheLengthProperty);
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.ItemsRepeater();
        }
    }
}
