/*
 * Builds binding metadata for MediaElement. The object with the number 376 is created or reused,
 * MetadataBuilder_023.Build runs on it first, the activator is added only for a new object, and
 * then the element's members are registered. Markers and TransportControls are the two plain
 * properties registered by name with accessor delegates. Markers has no setter, while
 * TransportControls can be both read and written. Every other entry, from source and playback
 * state to audio, stereo 3D and stretch settings, is registered directly from MediaElement's
 * dependency-property fields.
 */
using Windows.UI.Xaml;
using Uno.UI.DataBinding;
using Windows.UI.Xaml.Controls;

namespace Brarano
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal static class MetadataBuilder_375
	{
		#region Windows.UI.Xaml.Controls.MediaElement

		internal static Uno.UI.DataBinding.IBindableType Build()
		{
			return Build(null);
		}

		internal static Uno.UI.DataBinding.IBindableType Build(Uno.UI.DataBinding.BindableType parent)
		{
			// Build() passes null, so this branch allocates a new object. When a caller supplies
			// its own object, the number 376 and the MediaElement type are never applied.
			var bindableType = parent ?? new Uno.UI.DataBinding.BindableType(376, typeof(Windows.UI.Xaml.Controls.MediaElement));

			// MetadataBuilder_367 calls the same builder for ItemsPresenter, so both element types
			// start from this same preceding call.
			MetadataBuilder_023.Build(bindableType);
			if(parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}

			// Markers is read-only here. The null setter means binding can read the collection
			// reference but can never assign a new one.
			bindableType.AddProperty("Markers", typeof(global::Windows.UI.Xaml.Media.TimelineMarkerCollection), GetMarkers, null);
			// TransportControls is the only entry in this class that binding can write through
			// these delegates.
			bindableType.AddProperty("TransportControls", typeof(global::Windows.UI.Xaml.Controls.MediaTransportControls), GetTransportControls, SetTransportControls);
			// From here on, each entry carries only its dependency-property field, and this class
			// supplies no getter or setter for it.
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.DownloadProgressOffsetProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.SourceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.Stereo3DVideoPackingModeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.Stereo3DVideoRenderModeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.ActualStereo3DVideoPackingModeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AspectRatioHeightProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AspectRatioWidthProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AudioCategoryProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AudioDeviceTypeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AudioStreamCountProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AudioStreamIndexProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AutoPlayProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.BalanceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.BufferingProgressProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.CanPauseProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.CanSeekProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.CurrentStateProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.DefaultPlaybackRateProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.VolumeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.DownloadProgressProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.IsAudioOnlyProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.IsLoopingProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.IsMutedProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.IsStereo3DVideoProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.NaturalDurationProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.NaturalVideoHeightProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.NaturalVideoWidthProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.PlayToSourceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.PlaybackRateProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.PositionProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.PosterSourceProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.ProtectionManagerProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.RealTimePlaybackProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.IsFullWindowProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.PlayToPreferredSourceUriProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.StretchProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Controls.MediaElement.AreTransportControlsEnabledProperty);

			return bindableType;
		}

		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.MediaElement();
		}

		/// <summary>
		/// Casts to MediaElement and returns the Markers value. The precedence argument is ignored.
		/// </summary>
		private static object GetMarkers(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.MediaElement)instance).Markers;
		}

		/// <summary>
		/// A non-MediaElement instance throws InvalidCastException before the property is read.
		/// </summary>
		private static object GetTransportControls(object instance, DependencyPropertyValuePrecedences? precedence)
		{
			return ((global::Windows.UI.Xaml.Controls.MediaElement)instance).TransportControls;
		}

		/// <summary>
		/// Unlike SetItemsUpdatingScrollMode, there is no null check. A null value passes the
		/// reference cast and is assigned, while any object that is not a MediaTransportControls
		/// throws InvalidCastException.
		/// </summary>
		private static void SetTransportControls(object instance, object value, DependencyPropertyValuePrecedences? precedence)
		{
			((global::Windows.UI.Xaml.Controls.MediaElement)instance).TransportControls = (global::Windows.UI.Xaml.Controls.MediaTransportControls)value;
		}

		#endregion
	}
}
