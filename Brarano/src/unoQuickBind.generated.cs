/*
 * Registers data-binding metadata for automation peer types and for app bar and button control
 * types, with one static builder class per type. Each Build(parent) either creates a new
 * BindableType for its own type or fills the one a derived type's builder passes in. It first
 * hands that object to its base type's builder and then adds its own properties, either as getter
 * lambdas or as dependency-property fields. Each builder here that has a CreateInstance adds it as
 * the activator only when its parent is null, so in a chain such as AppBarButton → Button →
 * ButtonBase only the AppBarButton activator is added by these builders.
 */
using Android.Graphics.Drawables;
using Android.Views;
using Android.Widget;
using Paint = Android.Graphics.Paint;

using System.Drawing;
using Android.App;
using Android.Util;
using Android.Content;
using Java.Interop;
using Uno.Collections;
using Uno.Extensions;
using Uno.Foundation.Logging;
using Uno.Logging;
using Uno.UI;
using Microsoft.Extensions.Logging;
using Binding = Uno.UI.DataBinding.BindingPropertyHelper.Conversion;
using Bindable = Uno.UI.DataBinding.BindableMetadata;

namespace Brarano
{
    /// <summary>
    /// Describes RadioButtonAutomationPeer. The registrations from MetadataBuilder_209 go in first,
    /// and then two read-only properties are added from this peer.
    /// </summary>
    internal static class MetadataBuilder_266
    {
        /// <summary>
        /// Standalone entry point: passing null makes the overload below create a new BindableType
        /// instead of filling a caller's.
        /// </summary>
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        /// <summary>
        /// Returns the same object it fills. That is the caller's parent when one is given, which
        /// lets a derived type's builder chain through here and keep one shared BindableType.
        /// </summary>
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            // When parent is non-null, this constructor is never reached, so the Type recorded
            // stays the derived caller's type rather than RadioButtonAutomationPeer.
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(9, typeof(global::Windows.UI.Xaml.Automation.Peers.RadioButtonAutomationPeer));

            // The base builder runs before this type's own AddProperty calls, so its registrations
            // are always added to the shared type first.
            MetadataBuilder_209.Build(type);

            // Properties
			type.AddProperty("IsSelected", typeof(bool), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.RadioButtonAutomationPeer)instance).IsSelected, null);
			// Each getter ignores its second argument and casts the instance. An instance of
			// another type throws InvalidCastException when the value is read, not when it is
			// registered. In every getter-based registration in these builders, the fourth
			// argument is null.
			type.AddProperty("SelectionContainer", typeof(global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.RadioButtonAutomationPeer)instance).SelectionContainer, null);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes RatingControlAutomationPeer. It adds no properties of its own, so its
    /// registrations in this builder come only from the call to MetadataBuilder_001.
    /// </summary>
    internal static class MetadataBuilder_267
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.RatingControlAutomationPeer));

            // The type is passed in as that builder's parent, so MetadataBuilder_001 fills this
            // object rather than creating its own.
            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes RepeatButtonAutomationPeer, which gets its entries from MetadataBuilder_207 and
    /// adds none of its own.
    /// </summary>
    internal static class MetadataBuilder_268
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.RepeatButtonAutomationPeer));

            // The base here is MetadataBuilder_207, not MetadataBuilder_001, so this peer's
            // metadata follows a different base chain from the peers around it.
            MetadataBuilder_207.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes RichEditBoxAutomationPeer with only the MetadataBuilder_001 registrations and no
    /// activator, so a standalone Build gives a type that this builder does not make creatable.
    /// </summary>
    internal static class MetadataBuilder_269
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.RichEditBoxAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes RichTextBlockAutomationPeer, with the same shape as the builder above: a base
    /// call, no properties and no activator.
    /// </summary>
    internal static class MetadataBuilder_270
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.RichTextBlockAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes RichTextBlockOverflowAutomationPeer. Its only registrations come from
    /// MetadataBuilder_001.
    /// </summary>
    internal static class MetadataBuilder_271
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.RichTextBlockOverflowAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ScrollBarAutomationPeer, built on MetadataBuilder_217 with nothing added here.
    /// </summary>
    internal static class MetadataBuilder_272
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            // The first constructor argument differs between builders in this file, and it is
            // passed through as written.
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(12, typeof(global::Windows.UI.Xaml.Automation.Peers.ScrollBarAutomationPeer));

            MetadataBuilder_217.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ScrollViewerAutomationPeer. It adds six read-only getters, three for each axis, on
    /// top of the MetadataBuilder_001 entries.
    /// </summary>
    internal static class MetadataBuilder_273
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(12, typeof(global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties
			type.AddProperty("HorizontalScrollPercent", typeof(double), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer)instance).HorizontalScrollPercent, null);
			// The percent and view-size values are registered as double, and the two scrollable
			// flags as bool. The typeof argument must match what the getter returns, because the
			// lambda's result is boxed to object.
			type.AddProperty("HorizontalViewSize", typeof(double), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer)instance).HorizontalViewSize, null);
			type.AddProperty("HorizontallyScrollable", typeof(bool), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer)instance).HorizontallyScrollable, null);
			type.AddProperty("VerticalScrollPercent", typeof(double), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer)instance).VerticalScrollPercent, null);
			type.AddProperty("VerticalViewSize", typeof(double), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer)instance).VerticalViewSize, null);
			// The vertical getters repeat the horizontal set in the same order. Keep the two
			// groups in step when adding an axis property.
			type.AddProperty("VerticallyScrollable", typeof(bool), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ScrollViewerAutomationPeer)instance).VerticallyScrollable, null);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes SearchBoxAutomationPeer with only the base registrations.
    /// </summary>
    internal static class MetadataBuilder_274
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.SearchBoxAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes SemanticZoomAutomationPeer. It adds one getter, ToggleState, whose declared type
    /// is the ToggleState enum rather than bool.
    /// </summary>
    internal static class MetadataBuilder_275
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Automation.Peers.SemanticZoomAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties
			type.AddProperty("ToggleState", typeof(global::Windows.UI.Xaml.Automation.ToggleState), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.SemanticZoomAutomationPeer)instance).ToggleState, null);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes SettingsFlyoutAutomationPeer with only the MetadataBuilder_001 registrations.
    /// </summary>
    internal static class MetadataBuilder_276
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.SettingsFlyoutAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes TextBlockAutomationPeer. It adds nothing of its own and has no activator.
    /// </summary>
    internal static class MetadataBuilder_277
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.TextBlockAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes TextBoxAutomationPeer with only base registrations.
    /// </summary>
    internal static class MetadataBuilder_278
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.TextBoxAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ThumbAutomationPeer with only base registrations.
    /// </summary>
    internal static class MetadataBuilder_279
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.ThumbAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes TimePickerAutomationPeer, which adds nothing beyond MetadataBuilder_001.
    /// </summary>
    internal static class MetadataBuilder_280
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.TimePickerAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes TimePickerFlyoutPresenterAutomationPeer. It is the only automation peer builder in
    /// this file that attaches an activator.
    /// </summary>
    internal static class MetadataBuilder_281
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Automation.Peers.TimePickerFlyoutPresenterAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties


            // Metadata

            if(parent == null)
            {
                // Added only when this builder created the type. A caller that passes its own
                // parent describes a derived type, and this factory would build a
                // TimePickerFlyoutPresenterAutomationPeer instead of that type.
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		/// <summary>
		/// Parameterless factory passed to AddActivator. Each call constructs a new peer through
		/// the type's parameterless constructor.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Automation.Peers.TimePickerFlyoutPresenterAutomationPeer();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ToggleMenuFlyoutItemAutomationPeer. Its one added getter exposes ToggleState as
    /// the enum type.
    /// </summary>
    internal static class MetadataBuilder_282
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Automation.Peers.ToggleMenuFlyoutItemAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties
			type.AddProperty("ToggleState", typeof(global::Windows.UI.Xaml.Automation.ToggleState), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ToggleMenuFlyoutItemAutomationPeer)instance).ToggleState, null);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ToggleSwitchAutomationPeer, with the same single ToggleState getter as the two
    /// builders above.
    /// </summary>
    internal static class MetadataBuilder_283
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Automation.Peers.ToggleSwitchAutomationPeer));

            MetadataBuilder_001.Build(type);

            // Properties
			type.AddProperty("ToggleState", typeof(global::Windows.UI.Xaml.Automation.ToggleState), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.ToggleSwitchAutomationPeer)instance).ToggleState, null);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes TreeViewItemAutomationPeer. It builds on MetadataBuilder_012 and adds a getter for
    /// the ExpandCollapseState enum.
    /// </summary>
    internal static class MetadataBuilder_284
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Automation.Peers.TreeViewItemAutomationPeer));

            MetadataBuilder_012.Build(type);

            // Properties
			type.AddProperty("ExpandCollapseState", typeof(global::Windows.UI.Xaml.Automation.ExpandCollapseState), (instance, _) => ((global::Windows.UI.Xaml.Automation.Peers.TreeViewItemAutomationPeer)instance).ExpandCollapseState, null);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes TreeViewListAutomationPeer, which takes all its entries from MetadataBuilder_019.
    /// </summary>
    internal static class MetadataBuilder_285
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(8, typeof(global::Windows.UI.Xaml.Automation.Peers.TreeViewListAutomationPeer));

            MetadataBuilder_019.Build(type);

            // Properties


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes IRawElementProviderSimple. Unlike every other builder here, it calls no base
    /// builder, so its four entries are the whole registration when it is built alone.
    /// </summary>
    internal static class MetadataBuilder_286
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            // The Type recorded here is an interface, so the getter casts below accept any
            // instance that implements it.
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(4, typeof(global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple));

            // Properties
			type.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), (instance, _) => ((global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple)instance).Dispatcher, null);
			type.AddProperty("IsStoreInitialized", typeof(bool), (instance, _) => ((global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple)instance).IsStoreInitialized, null);
			// Uses the dependency-property overload, which takes the static property field. The
			// two getter registrations above instead take a name, a type and a lambda.
			type.AddProperty(global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple.DataContextProperty);
			type.AddProperty(global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple.TemplatedParentProperty);


            // Metadata


            return type;
        }
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes AppBar. It builds on MetadataBuilder_032, adds five dependency properties, and
    /// attaches an AppBar activator when it is built on its own.
    /// </summary>
    internal static class MetadataBuilder_287
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(377, typeof(global::Windows.UI.Xaml.Controls.AppBar));

            MetadataBuilder_032.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.IsStickyProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.IsOpenProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.ClosedDisplayModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.LightDismissOverlayModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBar.TemplateSettingsProperty);

            // Metadata

            if(parent == null)
            {
                // Skipped when a derived type's builder passes its parent, so the derived builder
                // decides how instances are created.
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.AppBar();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ButtonBase. Both the Button builder (MetadataBuilder_289) and the ToggleButton
    /// builder (MetadataBuilder_294) pass their types in here, so the five properties below end up
    /// in all three.
    /// </summary>
    internal static class MetadataBuilder_290
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(377, typeof(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase));

            MetadataBuilder_032.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.CommandParameterProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.ClickModeProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.IsPointerOverProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ButtonBase.IsPressedProperty);


            // Metadata

            if(parent == null)
            {
                // Example: MetadataBuilder_290.Build() has a null parent, so a ButtonBase
                // activator is added. When MetadataBuilder_289 calls it with a Button type, parent
                // is non-null and this step is skipped.
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		/// <summary>
		/// Used only by a standalone ButtonBase registration, and it returns a plain ButtonBase
		/// instance.
		/// </summary>
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.Primitives.ButtonBase();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes Button. It fills the shared type through MetadataBuilder_290 first and then adds
    /// Flyout.
    /// </summary>
    internal static class MetadataBuilder_289
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(378, typeof(global::Windows.UI.Xaml.Controls.Button));

            // Passing type as parent keeps one object for the whole chain and stops the ButtonBase
            // activator from being added to Button's metadata.
            MetadataBuilder_290.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.Button.FlyoutProperty);


            // Metadata

            if(parent == null)
            {
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.Button();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes AppBarButton, the end of a three-level chain. Tracing Build(): a new AppBarButton
    /// type is created, MetadataBuilder_289 adds Flyout after MetadataBuilder_290 adds five
    /// ButtonBase properties, and then the eight properties below and this class's activator are
    /// added.
    /// </summary>
    internal static class MetadataBuilder_288
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(386, typeof(global::Windows.UI.Xaml.Controls.AppBarButton));

            // The chain runs through Button rather than straight to ButtonBase, so AppBarButton
            // also gets Flyout.
            MetadataBuilder_289.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.TemplateSettingsProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.LabelProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.IconProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.IsInOverflowProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.LabelPositionProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.IsCompactProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.DynamicOverflowOrderProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarButton.KeyboardAcceleratorTextOverrideProperty);

            // Metadata

            if(parent == null)
            {
                // This is the only activator added in the AppBarButton chain by these builders,
                // because both builders it calls received a non-null parent.
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.AppBarButton();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes AppBarElementContainer. It builds on MetadataBuilder_032 and adds three properties
    /// that are also registered on AppBarSeparator, each through its own type's field.
    /// </summary>
    internal static class MetadataBuilder_291
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(375, typeof(global::Windows.UI.Xaml.Controls.AppBarElementContainer));

            MetadataBuilder_032.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarElementContainer.IsCompactProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarElementContainer.DynamicOverflowOrderProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarElementContainer.IsInOverflowProperty);

            // Metadata

            if(parent == null)
            {
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.AppBarElementContainer();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes AppBarSeparator. Its base is MetadataBuilder_030 rather than MetadataBuilder_032,
    /// which the container above uses.
    /// </summary>
    internal static class MetadataBuilder_292
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(370, typeof(global::Windows.UI.Xaml.Controls.AppBarSeparator));

            MetadataBuilder_030.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarSeparator.IsCompactProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarSeparator.DynamicOverflowOrderProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarSeparator.IsInOverflowProperty);

            // Metadata

            if(parent == null)
            {
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.AppBarSeparator();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes ToggleButton, a sibling of Button under ButtonBase. It adds IsChecked and
    /// IsThreeState after the ButtonBase entries.
    /// </summary>
    internal static class MetadataBuilder_294
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(379, typeof(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton));

            // The shared type goes to the ButtonBase builder, so that builder adds no activator
            // here.
            MetadataBuilder_290.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton.IsCheckedProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.Primitives.ToggleButton.IsThreeStateProperty);


            // Metadata

            if(parent == null)
            {
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.Primitives.ToggleButton();
		}
	}
}
namespace Brarano
{
    /// <summary>
    /// Describes AppBarToggleButton. Its chain runs through ToggleButton and ButtonBase to
    /// MetadataBuilder_032, and it adds the same eight property names as AppBarButton, read from
    /// this class's own fields.
    /// </summary>
    internal static class MetadataBuilder_293
    {
        internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);
        internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
        {
            var type = parent ?? new global::Uno.UI.DataBinding.BindableType(387, typeof(global::Windows.UI.Xaml.Controls.AppBarToggleButton));

            // Going through MetadataBuilder_294 adds IsChecked and IsThreeState, which the
            // AppBarButton chain does not have.
            MetadataBuilder_294.Build(type);

            // Properties
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.TemplateSettingsProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.LabelProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.IconProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.IsInOverflowProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.LabelPositionProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.IsCompactProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.DynamicOverflowOrderProperty);
			type.AddProperty(global::Windows.UI.Xaml.Controls.AppBarToggleButton.KeyboardAcceleratorTextOverrideProperty);

            // Metadata

            if(parent == null)
            {
                // Both inner builders skip their activators because they receive this type as
                // parent, so an AppBarToggleButton built on its own creates instances only through
                // the factory below.
                type.AddActivator(CreateInstance);
            }

            return type;
        }
		private static object CreateInstance()
		{
			return new global::Windows.UI.Xaml.Controls.AppBarToggleButton();
		}
	}
}
