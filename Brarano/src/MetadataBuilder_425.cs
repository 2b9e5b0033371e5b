namespace Brarano
{
	internal static class MetadataBuilder_425
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(351, typeof(global::Windows.UI.Xaml.Controls.StackPanel));

			global::Brarano.MetadataBuilder_048.Build( metadataObject );

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// Both flags are passed with a null setter, so they are readable but not settable
			// through this metadata.
			metadataObject.AddProperty("AreHorizontalSnapPointsRegular", typeof(bool), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetAreHorizontalSnapPointsRegular, null);
			metadataObject.AddProperty("AreVerticalSnapPointsRegular", typeof(bool), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetAreVerticalSnapPointsRegular, null);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.BackgroundSizingProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.BorderBrushProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.BorderThicknessProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.PaddingProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.CornerRadiusProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.OrientationProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.SpacingProperty);
			// AreScrollSnapPointsRegular is registered as a dependency property, separate from the
			// two getter-only horizontal and vertical flags above.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.StackPanel.AreScrollSnapPointsRegularProperty);

			return metadataObject;

			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.StackPanel();
			// Each getter casts the untyped instance to StackPanel and boxes the bool result,
			// ignoring precedence; a non-StackPanel instance throws InvalidCastException.
			static object GetAreHorizontalSnapPointsRegular(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.StackPanel)instance).AreHorizontalSnapPointsRegular;
			static object GetAreVerticalSnapPointsRegular(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.StackPanel)instance).AreVerticalSnapPointsRegular;
		}
	}
}
