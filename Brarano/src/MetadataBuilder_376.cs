/*
 * Builds binding metadata for MediaPlayerElement. The object with the number 375 is created or
 * reused, MetadataBuilder_030.Build runs on it, the activator is added only for a new object, and
 * the members follow. TransportControls is registered by name with both a getter and a setter.
 * Source, poster, autoplay, full-window, media player, transport-control enabling and stretch come
 * from dependency-property fields.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_376
	{
		#region Windows.UI.Xaml.Controls.MediaPlayerElement

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(375, typeof(Windows.UI.Xaml.Controls.MediaPlayerElement));

			MetadataBuilder_030.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			// Uses the same readable and writable pairing as the MediaElement builder. These
			// delegates cast to MediaPlayerElement, however, so the two sets cannot be swapped.
			bindableType.AddProperty("TransportControls", typeof(global::Windows.UI.Xaml.Controls.MediaTransportControls), GetTransportControls, SetTransportControls);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.SourceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.PosterSourceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.AutoPlayProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.IsFullWindowProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.MediaPlayerProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.AreTransportControlsEnabledProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaPlayerElement.StretchProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.MediaPlayerElement();
		}

		private static object GetTransportControls(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.MediaPlayerElement)instance).TransportControls;
		}

		/// <summary>
		/// There is no null check. Null is assigned as is, while a value of any other type throws
		/// InvalidCastException on the cast.
		/// </summary>
		private static void SetTransportControls(object instance, object value, DependencyPropertyValuePrecedences? precedence)
		{
			((global::Windows.UI.Xaml.Controls.MediaPlayerElement)instance).TransportControls = (global::Windows.UI.Xaml.Controls.MediaTransportControls)value;
		}

		#endregion
	}
}
