/*
 * Builds binding metadata for RatingItemInfo and is the root of its chain, calling no other
 * builder. The RatingItemFontInfo and RatingItemImageInfo builders reuse it by passing their own
 * BindableType. It registers two CLR getters and two dependency properties, and attaches a
 * constructor only on the Build() path.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_072
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(4, typeof(Microsoft.UI.Xaml.Controls.RatingItemInfo));

            // No base type, specify DO as parent
            if (parent == null)
            {
                // With a non-null parent the object belongs to 071 or 073, which attach their own
                // factory after this call returns.
                type.AddActivator(CreateInstance);
            }
            // No setter is given here or for IsStoreInitialized, so both are readable but not
            // assignable through binding.
            type.AddProperty(
                "Dispatcher",
                typeof(Windows.UI.Core.CoreDispatcher),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.RatingItemInfo)instance).Dispatcher,
                default
            );
            type.AddProperty(
                "IsStoreInitialized",
                typeof(bool),
                (instance, precedence) => ((Microsoft.UI.Xaml.Controls.RatingItemInfo)instance).IsStoreInitialized,
                default
            );
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemInfo.DataContextProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemInfo.TemplatedParentProperty);
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.RatingItemInfo();
        }
    }
}
