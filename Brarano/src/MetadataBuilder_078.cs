/*
 * Builds binding metadata for ItemsRepeaterScrollHost. MetadataBuilder_023 fills the base members
 * into the same object, and a constructor is attached on the Build() path. Two CLR properties are
 * then added through lambdas.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_078
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(339, typeof(Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost));

			MetadataBuilder_023.Build(type);

			// No base type, specify DO as parent
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			// No setter is passed, so CurrentAnchor is read-only to bindings.
			type.AddProperty(
				"CurrentAnchor",
				typeof(Windows.UI.Xaml.UIElement),
				(instance, precedence) => ((Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost)instance).CurrentAnchor,
				default
			);
			// The setter lambda casts the incoming value to ScrollViewer, so a null passes through
			// while a value of any other type makes the cast throw InvalidCastException;
			// precedence is ignored.
			type.AddProperty(
				"ScrollViewer",
				typeof(Windows.UI.Xaml.Controls.ScrollViewer),
				(instance, precedence) => ((Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost)instance).ScrollViewer,
				(instance, value, precedence) => ((Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost)instance).ScrollViewer = (Windows.UI.Xaml.Controls.ScrollViewer)value
			);
			return type;

			static object CreateInstance()
				=> new Microsoft.UI.Xaml.Controls.ItemsRepeaterScrollHost();
		}
	}
}
