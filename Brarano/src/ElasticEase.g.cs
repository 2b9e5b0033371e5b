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
	internal static class MetadataBuilder_649
	{
		internal static IBindableType Build()
		{
			return Build(null);
		}

		internal static IBindableType Build(BindableType parent)
		{
			var bindableType = parent ?? new BindableType(7, typeof(global::Windows.UI.Xaml.Media.Animation.ElasticEase));
			global::Brarano.MetadataBuilder_615.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ElasticEase.OscillationsProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ElasticEase.SpringinessProperty);
			return bindableType;
		}
		static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Media.Animation.ElasticEase();
		}
	}
}
