/*
 * Builds binding metadata for RatingItemFontInfo on top of MetadataBuilder_072, which supplies the
 * RatingItemInfo level including Dispatcher, IsStoreInitialized, DataContext and TemplatedParent.
 * This builder then attaches a constructor when it owns the object and adds six glyph dependency
 * properties.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_071
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(10, typeof(Microsoft.UI.Xaml.Controls.RatingItemFontInfo));

            // The object is passed down, so 072 sees a non-null parent and does not attach its
            // RatingItemInfo factory.
            MetadataBuilder_072.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                type.AddActivator(CreateInstance);
            }
            // These six glyph properties line up one for one with the six image properties that
            // MetadataBuilder_073 registers for RatingItemImageInfo.
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemFontInfo.DisabledGlyphProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemFontInfo.GlyphProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemFontInfo.PlaceholderGlyphProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemFontInfo.PointerOverGlyphProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemFontInfo.PointerOverPlaceholderGlyphProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingItemFontInfo.UnsetGlyphProperty);
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.RatingItemFontInfo();
        }
    }
}
