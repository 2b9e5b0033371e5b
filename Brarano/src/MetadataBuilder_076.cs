/*
 * Builds binding metadata for Layout, the root of the layout chain, which calls no other builder.
 * The VirtualizingLayout and NonVirtualizingLayout builders, and FlowLayout through
 * VirtualizingLayout, pass their BindableType in to collect these members. It registers Dispatcher
 * and IsStoreInitialized as read-only getters, plus DataContext and TemplatedParent as dependency
 * properties.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_076
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(4, typeof(Microsoft.UI.Xaml.Controls.Layout));

            // No base type, specify DO as parent
            if (parent == null)
            {
                // Every caller in the chain passes a non-null parent, so only a call with null
                // attaches a Layout factory.
                type.AddActivator(CreateInstance);
            }
            type.AddProperty(
                "Dispatcher",
                typeof(Windows.UI.Core.CoreDispatcher),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.Layout)instance).Dispatcher,
                default
            );
            type.AddProperty(
                "IsStoreInitialized",
                typeof(bool),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.Layout)instance).IsStoreInitialized,
                default
            );
            type.AddProperty(Microsoft.UI.Xaml.Controls.Layout.DataContextProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.Layout.TemplatedParentProperty);
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.Layout();
        }
    }
}
