using System.Runtime.CompilerServices;

namespace Brarano
{
	public partial class BindableMetadataProvider
	{
		// Uno's generated application start-up assigns the app's provider to
		// BindableMetadata.Provider, where bindings look types up. This app has no Uno
		// Application, so the assembly does the same when it is loaded.
		[ModuleInitializer]
		internal static void Register()
		{
			global::Uno.UI.DataBinding.BindableMetadata.Provider = new BindableMetadataProvider();
		}
	}
}
