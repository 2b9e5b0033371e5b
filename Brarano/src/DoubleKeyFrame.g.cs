using System.Runtime.CompilerServices;
using Uno.Extensions;
using Uno.UI.DataBinding;
using Windows.UI.Xaml;

#pragma warning disable 105 // local using directive conflicts with the using directives in other generated files
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Data;
using Windows.UI.Xaml.Media.Animation;
using Windows.UI.Text;
using Windows.UI.Xaml.Media;
#pragma warning restore 105

namespace Brarano
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("uno-bootstrap", null)]
	internal static class MetadataBuilder_631
	{
		internal static IBindableType Build()
		{
			return Build(null);
		}

		internal static IBindableType Build(BindableType parent)
		{
			var bindableType = parent ?? new BindableType(6, typeof(global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame));
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), new PropertyGetterHandler(GetDispatcher), null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), new PropertyGetterHandler(GetIsStoreInitialized), null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame.ValueProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame.KeyTimeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame.TemplatedParentProperty);
			return bindableType;
		}
		static object GetDispatcher(object instance, DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame)instance).Dispatcher;

		static object GetIsStoreInitialized(object instance, DependencyPropertyValuePrecedences? precedence) => ((global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame)instance).IsStoreInitialized;
	}
}
