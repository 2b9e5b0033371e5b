/*
 * Sets up the XAML resources of the Uno platform, the Fluent themes and the toolkit a single time.
 * The static constructor creates the parse context and then calls Initialize, so these resources
 * are ready before the type is first used. The local registration methods only set their flags and
 * add no resources of this assembly.
 */
using System;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Media;

namespace Brarano
{
	public sealed class GlobalStaticResources
	{
		private static bool _initialized;
		private static bool _stylesRegistered;
		private static bool _dictionariesRegistered;

		internal static global::Uno.UI.Xaml.XamlParseContext __ParseContext_ { get; }

		static GlobalStaticResources()
		{
			__ParseContext_ = new Uno.UI.Xaml.XamlParseContext()
			{
				AssemblyName = "Brarano"
			};

			Initialize();
		}

		public static void Initialize()
		{
			// The flag is set before the calls, so a re-entrant call made during them returns
			// without doing anything.
			if (!_initialized)
			{
				_initialized = true;


				// The calls run in three groups: each library's Initialize, then each library's
				// default styles, then each library's dictionaries, with the libraries in the same
				// order in every group.
				global::Uno.UI.GlobalStaticResources.Initialize();
				global::Uno.UI.FluentTheme.GlobalStaticResources.Initialize();
				global::Uno.UI.FluentTheme.v1.GlobalStaticResources.Initialize();
				global::Uno.UI.FluentTheme.v2.GlobalStaticResources.Initialize();
				global::Uno.UI.Toolkit.GlobalStaticResources.Initialize();
				global::Uno.UI.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.FluentTheme.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.FluentTheme.v1.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.FluentTheme.v2.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.Toolkit.GlobalStaticResources.RegisterDefaultStyles();
				global::Uno.UI.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.UI.FluentTheme.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.UI.FluentTheme.v1.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.UI.FluentTheme.v2.GlobalStaticResources.RegisterResourceDictionariesBySource();
				global::Uno.UI.Toolkit.GlobalStaticResources.RegisterResourceDictionariesBySource();

			}
		}
		public static void RegisterDefaultStyles()
		{
			// This only records that registration ran, and nothing is added here.
			if(!_stylesRegistered)
			{
				_stylesRegistered = true;
			}
		}
		public static void RegisterResourceDictionariesBySource()
		{
			if(!_dictionariesRegistered)
			{
				_dictionariesRegistered = true;
			}
		}
		internal static void RegisterResourceDictionariesBySourceLocal()
		{
		}
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		[global::System.Obsolete("This method is provided for binary backward compatibility. It will always return null.")]
		public static object FindResource(string name)
		{
			return null;
		}
	}
}
