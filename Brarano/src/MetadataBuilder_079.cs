/*
 * Builds binding metadata for NonVirtualizingLayout, which adds no members of its own.
 * MetadataBuilder_076 contributes the Layout members to the same object, and a constructor is
 * attached only when parent was null.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_079
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(4, typeof(Microsoft.UI.Xaml.Controls.NonVirtualizingLayout));

            MetadataBuilder_076.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                // The factory builds a plain NonVirtualizingLayout, so it stays off any object a
                // derived type's builder passes in.
                type.AddActivator(CreateInstance);
            }
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.NonVirtualizingLayout();
        }
    }
}
