namespace Brarano
{
	internal static class MetadataBuilder_423
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var metadataObject = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Controls.SplitButtonAutomationPeer));

			global::Brarano.MetadataBuilder_001.Build( metadataObject );

			metadataObject.AddProperty("ExpandCollapseState", typeof(global::Windows.UI.Xaml.Automation.ExpandCollapseState), (global::Uno.UI.DataBinding.PropertyGetterHandler)GetExpandCollapseState, null);

			return metadataObject;

			// Reads ExpandCollapseState from the cast instance and boxes the enum value; the
			// precedence argument is not used.
			static object GetExpandCollapseState(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Controls.SplitButtonAutomationPeer)instance).ExpandCollapseState;
		}
	}
}
