/*
 * Builds binding metadata for ProgressRing. It creates or receives a BindableType and lets
 * MetadataBuilder_030 fill in the base members. It attaches a constructor only when building for
 * ProgressRing itself, then registers seven dependency properties.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_063
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(374, typeof(Microsoft.UI.Xaml.Controls.ProgressRing));

			// Runs before the activator and the own properties, on the same object, so the
			// inherited members are present whichever overload was called.
			MetadataBuilder_030.Build(type);

			// No base type, specify DO as parent
			if (parent == null)
			{
				type.AddActivator(CreateInstance);
			}
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.DeterminateSourceProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.IndeterminateSourceProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.IsActiveProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.IsIndeterminateProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.ValueProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.MaximumProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressRing.MinimumProperty);
			return type;

			// Static local factory handed to AddActivator; it captures nothing from Build.
			static object CreateInstance()
				=> new Microsoft.UI.Xaml.Controls.ProgressRing();
		}
	}
}
