namespace Brarano
{
	internal static class MetadataBuilder_433
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// A new BindableType is made only when parent is null; otherwise the caller's object
			// is extended and returned as the result.
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(371, typeof(global::Windows.UI.Xaml.Controls.TextBlock));

			// MetadataBuilder_023 runs before any TextBlock entry is added, so its registrations
			// come first on the object.
			global::Brarano.MetadataBuilder_023.Build( metadataObject );

			if( parent == null )
			{
				metadataObject.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)CreateInstance);
			}
			// SelectionEnd and SelectionStart are TextPointer values read from the instance
			// whenever their getter runs; a null setter keeps them read-only here.
			metadataObject.AddProperty("SelectionEnd", typeof(global::Windows.UI.Xaml.Documents.TextPointer), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetSelectionEnd, null);
			metadataObject.AddProperty("SelectionStart", typeof(global::Windows.UI.Xaml.Documents.TextPointer), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetSelectionStart, null);
			// BaselineOffset is a double, so its getter returns a boxed double.
			metadataObject.AddProperty("BaselineOffset", typeof(double), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetBaselineOffset, null);
			metadataObject.AddProperty("ContentEnd", typeof(global::Windows.UI.Xaml.Documents.TextPointer), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetContentEnd, null);
			metadataObject.AddProperty("ContentStart", typeof(global::Windows.UI.Xaml.Documents.TextPointer), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetContentStart, null);
			// TextHighlighters is typed as IList<TextHighlighter> and Inlines as InlineCollection;
			// both getters return whatever the instance's property returns, as object.
			metadataObject.AddProperty("TextHighlighters", typeof(global::System.Collections.Generic.IList<global::Windows.UI.Xaml.Documents.TextHighlighter>), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetTextHighlighters, null);
			metadataObject.AddProperty("Inlines", typeof(global::Windows.UI.Xaml.Documents.InlineCollection), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetInlines, null);
			// From here on, every entry is a TextBlock dependency property, registered after the
			// getter-based ones.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.FontStretchProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.SelectedTextProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.IsColorFontEnabledProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.OpticalMarginAlignmentProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.SelectionHighlightColorProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextLineBoundsProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextReadingOrderProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.IsTextScaleFactorEnabledProperty);
			// IsTextTrimmed and SelectedText are registered as dependency properties, unlike
			// SelectionStart and SelectionEnd above.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.IsTextTrimmedProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.SelectionFlyoutProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.FontStyleProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextWrappingProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.FontWeightProperty);
			// Text is a dependency property here, whereas Inlines above is getter-only.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.FontFamilyProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.FontSizeProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.MaxLinesProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextTrimmingProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.ForegroundProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.IsTextSelectionEnabledProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextAlignmentProperty);
			// TextAlignment and HorizontalTextAlignment are registered as two separate entries.
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.HorizontalTextAlignmentProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.LineHeightProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.LineStackingStrategyProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.PaddingProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.CharacterSpacingProperty);
			metadataObject.AddProperty(global::Windows.UI.Xaml.Controls.TextBlock.TextDecorationsProperty);

			return metadataObject;

			// Declared static, the activator captures nothing and builds a new TextBlock with its
			// parameterless constructor on each call.
			static object CreateInstance() => new global::Windows.UI.Xaml.Controls.TextBlock();
			// Every getter casts the instance to TextBlock and ignores precedence; passing an
			// object of another type throws InvalidCastException.
			static object GetSelectionEnd(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).SelectionEnd;
			static object GetSelectionStart(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).SelectionStart;
			static object GetBaselineOffset(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).BaselineOffset;
			static object GetContentEnd(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).ContentEnd;
			static object GetContentStart(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).ContentStart;
			static object GetTextHighlighters(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).TextHighlighters;
			static object GetInlines(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.TextBlock)instance).Inlines;
		}
	}
}
