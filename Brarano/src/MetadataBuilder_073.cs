/*
 * Builds binding metadata for RatingItemImageInfo in the same way as the RatingItemFontInfo
 * builder. MetadataBuilder_072 first fills the RatingItemInfo level into the same object. A
 * constructor is then attached on the Build() path, and six image dependency properties are added.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_073
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(10, typeof(Microsoft.UI.Xaml.Controls.RatingItemImageInfo));

            // 072 receives a non-null parent here, so it skips its own factory and attaches no
            // RatingItemInfo constructor to this metadata.
            MetadataBuilder_072.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                type.AddActivator(CreateInstance);
            }
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemImageInfo.DisabledImageProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemImageInfo.ImageProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemImageInfo.PlaceholderImageProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemImageInfo.PointerOverImageProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemImageInfo.PointerOverPlaceholderImageProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemImageInfo.UnsetImageProperty);
            return type;

            // Static local function with no captures, used as the factory that AddActivator
            // stores.
            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.RatingItemImageInfo();
        }
    }
}
