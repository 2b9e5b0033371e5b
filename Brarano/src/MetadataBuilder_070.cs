/*
 * Builds binding metadata for RatingControl. Build() creates a BindableType, while Build(parent)
 * reuses one from a derived type's builder, and MetadataBuilder_030 adds the inherited members in
 * either case. The activator, when this builder owns the object, and eight RatingControl
 * dependency properties follow.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
    internal static partial class MetadataBuilder_070
    {
        internal static Uno.UI.DataBinding.IBindableType Build()
            => Build(null);
        
        #pragma warning disable 109 // Extern is new
        new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ??
                new Uno.UI.DataBinding.BindableType(375, typeof(Microsoft.UI.Xaml.Controls.RatingControl));

            MetadataBuilder_030.Build(type);

            // No base type, specify DO as parent
            if (parent == null)
            {
                // Only the builder that created the object attaches a factory, so a derived
                // builder passing parent keeps the choice of constructor for itself.
                type.AddActivator(CreateInstance);
            }
            // Each of these is registered from its static DependencyProperty field, so no getter
            // or setter lambda is written here.
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.CaptionProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.InitialSetValueProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.IsClearEnabledProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.IsReadOnlyProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.ItemInfoProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.MaxRatingProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.PlaceholderValueProperty);
            type.AddProperty(Microsoft.UI.Xaml.Controls.RatingControl.ValueProperty);
            return type;

            static object CreateInstance()
                => new Microsoft.UI.Xaml.Controls.RatingControl();
        }
    }
}
