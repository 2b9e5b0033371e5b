/*
 * Builds binding metadata for VirtualizingLayout, which registers no members of its own.
 * MetadataBuilder_076 supplies the Layout members, and on the Build() path a constructor is
 * attached.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_075
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(4, typeof(Microsoft.UI.Xaml.Controls.VirtualizingLayout));

            MetadataBuilder_076.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                // Skipped when the FlowLayout builder passes its object in, so FlowLayout's
                // factory is the only one attached there.
                type.AddActivator(CreateInstance);
            }
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.VirtualizingLayout();
        }
    }
}
