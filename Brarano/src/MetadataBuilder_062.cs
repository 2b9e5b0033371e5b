/*
 * Builds binding metadata for ProgressBarTemplateSettings without calling any other builder. It
 * therefore registers itself the members that other chains take from a base builder: Dispatcher,
 * IsStoreInitialized, DataContext and TemplatedParent. Build() creates a fresh BindableType, while
 * Build(parent) adds the same members to one passed in by a derived type's builder.
 */
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

namespace Brarano
{
	internal static partial class MetadataBuilder_062
	{
		internal static Uno.UI.DataBinding.IBindableType Build()
			=> Build(null);
		
		#pragma warning disable 109 // Extern is new
		new internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var type = parent ??
				new Uno.UI.DataBinding.BindableType(11, typeof(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings));

			// No base type, specify DO as parent
			if (parent == null)
			{
				// The activator is attached only when this builder created the object. Otherwise
				// it would place a constructor of ProgressBarTemplateSettings on a derived type's
				// metadata.
				type.AddActivator(CreateInstance);
			}
			// Dispatcher and IsStoreInitialized are plain CLR properties, so they get a
			// hand-written getter and no setter, which makes them read-only to bindings.
			type.AddProperty(
				"Dispatcher",
				typeof(Windows.UI.Core.CoreDispatcher),
				(instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings)instance).Dispatcher,
				default
			);
			type.AddProperty(
				"IsStoreInitialized",
				typeof(bool),
				(instance, precedence) => ((Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings)instance).IsStoreInitialized,
				default
			);
			// The remaining members are registered from their static DependencyProperty fields
			// instead of through getter lambdas.
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.ContainerAnimationStartPositionProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.ContainerAnimationEndPositionProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.ContainerAnimationStartPosition2Property);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.ContainerAnimationEndPosition2Property);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.ContainerAnimationMidPositionProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.IndicatorLengthDeltaProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.ClipRectProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.DataContextProperty);
			type.AddProperty(Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings.TemplatedParentProperty);
			return type;

			static object CreateInstance()
				=> new Microsoft.UI.Xaml.Controls.ProgressBarTemplateSettings();
		}
	}
}
