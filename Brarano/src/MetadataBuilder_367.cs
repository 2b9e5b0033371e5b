/*
 * Builds the binding metadata object for ItemsPresenter. Build either creates one or fills one a
 * caller passes in, calls MetadataBuilder_023.Build on it, registers ItemsPresenter's own members
 * and returns it. Three plain properties are registered by name, type and getter with a null
 * setter, so binding can read them but cannot write them. Seven more come from ItemsPresenter's
 * static dependency-property fields.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_367
	{
		#region Windows.UI.Xaml.Controls.ItemsPresenter

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			// Passing null makes the overload below allocate a fresh object with the number 347
			// and attach the ItemsPresenter activator.
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(347, typeof(Windows.UI.Xaml.Controls.ItemsPresenter));

			// Runs on the very object that is returned and before this type's own registrations.
			MetadataBuilder_023.Build(bindableType);
			// A non-null parent means a caller owns the object, so no activator is added here and
			// instance creation is left to whatever that caller registers.
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			bindableType.AddProperty("AreHorizontalSnapPointsRegular", typeof(bool), GetAreHorizontalSnapPointsRegular, null);
			bindableType.AddProperty("AreVerticalSnapPointsRegular", typeof(bool), GetAreVerticalSnapPointsRegular, null);
			bindableType.AddProperty("ShouldUseMinSize", typeof(bool), GetShouldUseMinSize, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.HeaderProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.HeaderTemplateProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.HeaderTransitionsProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.FooterProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.FooterTemplateProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.FooterTransitionsProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.ItemsPresenter.PaddingProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.ItemsPresenter();
		}

		/// <summary>
		/// The precedence argument is ignored. The instance is cast to ItemsPresenter, so any other
		/// type throws InvalidCastException, and the bool comes back boxed.
		/// </summary>
		private static object GetAreHorizontalSnapPointsRegular(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsPresenter)instance).AreHorizontalSnapPointsRegular;
		}

		private static object GetAreVerticalSnapPointsRegular(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsPresenter)instance).AreVerticalSnapPointsRegular;
		}

		private static object GetShouldUseMinSize(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.ItemsPresenter)instance).ShouldUseMinSize;
		}

		#endregion
	}
}
