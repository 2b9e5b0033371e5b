/*
 * Builds Uno data-binding metadata for a set of WinUI automation peer types, with one static
 * builder class per type. Each builder either creates a new BindableType for its own type or fills
 * an object handed in by a caller. It then passes that same object to the builder of the base
 * type, so inherited entries are registered first. The builder's own property getters, and for a
 * few types an activator, are added after that call. A chain such as MetadataBuilder_215 to 216 to
 * 217 therefore yields one object, tagged with the most derived type, that carries every property
 * declared along the chain. The parameterless Build is the entry point, and the one-argument form
 * is the step that derived builders call.
 */
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.UI;
using Uno.UI.Xaml;
using Windows.UI.Xaml;

#pragma warning disable 105 // Using directives can be placed outside of namespace

namespace Brarano
{
	/// <summary>
	/// Builds metadata for RangeBaseAutomationPeer. The six range properties registered here are
	/// reused by the slider builders below, which reach this class through MetadataBuilder_216.
	/// </summary>
	internal static class MetadataBuilder_217
	{
		/// <summary>
		/// Passing null makes the other overload allocate a new metadata object and register the
		/// activator, so two calls yield two separate objects.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		/// <summary>
		/// parent is null for a top-level build, or it is the object created by a derived type's
		/// builder; in the second case every registration goes onto that object and the same
		/// reference is returned.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType RangeBaseAutomationPeerBindableMetadata;

			// The ?? keeps the caller's object when there is one, so the provider value 12 and the
			// type given here take effect only in a top-level build; in a chain, the values chosen
			// by the outermost builder stay on the object.
			RangeBaseAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 12, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)
			);

			// The base step runs first on the same object, so inherited entries are registered
			// before this type's own properties; its return value is not used, and this method
			// keeps working with its local.
			MetadataBuilder_001.Build(RangeBaseAutomationPeerBindableMetadata);

			// The activator is added only in a top-level build. When this runs as the base step
			// for SliderAutomationPeer or ColorPickerSliderAutomationPeer, skipping it keeps a
			// factory that constructs a RangeBaseAutomationPeer off the metadata of a derived
			// type.
			if (parent == null)
			{
				// The cast turns the lambda into the ActivatorDelegate type that AddActivator
				// takes, and each invocation constructs a new peer through the parameterless
				// constructor.
				RangeBaseAutomationPeerBindableMetadata.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)(() => new global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer()));
			}

			// Each getter casts the untyped instance to RangeBaseAutomationPeer and ignores the
			// precedence argument, and the null fourth argument means no setter delegate is
			// supplied. Because the cast targets the base type, the same getter serves slider peer
			// instances; an object of an unrelated type makes the cast throw InvalidCastException.
			RangeBaseAutomationPeerBindableMetadata.AddProperty("IsReadOnly", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).IsReadOnly, null);
			// LargeChange, Maximum, Minimum, SmallChange and Value are all registered as double,
			// and the getter returns each value boxed as object.
			RangeBaseAutomationPeerBindableMetadata.AddProperty("LargeChange", typeof (double), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).LargeChange, null);
			RangeBaseAutomationPeerBindableMetadata.AddProperty("Maximum", typeof (double), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).Maximum, null);
			RangeBaseAutomationPeerBindableMetadata.AddProperty("Minimum", typeof (double), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).Minimum, null);
			RangeBaseAutomationPeerBindableMetadata.AddProperty("SmallChange", typeof (double), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).SmallChange, null);
			// Worked trace: MetadataBuilder_215.Build() creates a ColorPickerSliderAutomationPeer
			// object with provider 12. MetadataBuilder_216 and then this method receive it as
			// non-null, so no new object and no activator are made here, and these six properties
			// end up on the color picker slider's metadata.
			RangeBaseAutomationPeerBindableMetadata.AddProperty("Value", typeof (double), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.RangeBaseAutomationPeer)instance).Value, null);

			// Returns the object it was given or the one it created; chained callers ignore the
			// result, while top-level callers receive the finished metadata.
			return RangeBaseAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for SliderAutomationPeer, which declares no properties of its own;
	/// everything on its metadata comes through MetadataBuilder_217.
	/// </summary>
	internal static class MetadataBuilder_216
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType SliderAutomationPeerBindableMetadata;

			// In a top-level build a new object tagged SliderAutomationPeer is created. When
			// called from MetadataBuilder_215, the color picker's object is reused, and the type
			// and provider value given here are not applied.
			SliderAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 12, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.SliderAutomationPeer)
			);

			// All registration is delegated to the range base builder with a non-null object, so
			// that builder adds its properties but no RangeBaseAutomationPeer activator.
			MetadataBuilder_217.Build(SliderAutomationPeerBindableMetadata);

			// No activator is added here in either case, so a top-level SliderAutomationPeer
			// object gets properties but no factory from this method.
			return SliderAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ColorPickerSliderAutomationPeer, the top of a three-level chain that
	/// ends in MetadataBuilder_217 and, beyond it, MetadataBuilder_001.
	/// </summary>
	internal static class MetadataBuilder_215
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ColorPickerSliderAutomationPeerBindableMetadata;

			ColorPickerSliderAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 12, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ColorPickerSliderAutomationPeer)
			);

			// Passing its own object down means the range properties registered two levels below
			// appear on this type's metadata without being repeated here.
			MetadataBuilder_216.Build(ColorPickerSliderAutomationPeerBindableMetadata);

			return ColorPickerSliderAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ColorSpectrumAutomationPeer, which adds nothing of its own and only runs
	/// the MetadataBuilder_001 step on a new or supplied object.
	/// </summary>
	internal static class MetadataBuilder_218
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ColorSpectrumAutomationPeerBindableMetadata;

			// The provider value here is 6, unlike 12 in the slider chain, and it is stored only
			// when this method creates the object.
			ColorSpectrumAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ColorSpectrumAutomationPeer)
			);

			MetadataBuilder_001.Build(ColorSpectrumAutomationPeerBindableMetadata);

			return ColorSpectrumAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ComboBoxAutomationPeer. It is the only builder that uses
	/// MetadataBuilder_019 as its base step and then adds properties of its own.
	/// </summary>
	internal static class MetadataBuilder_219
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ComboBoxAutomationPeerBindableMetadata;

			ComboBoxAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 17, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)
			);

			// Base entries from MetadataBuilder_019 are registered on the same object before the
			// nine combo box properties below.
			MetadataBuilder_019.Build(ComboBoxAutomationPeerBindableMetadata);

			// ExpandCollapseState is registered under its enum type rather than int, and the
			// getter returns the enum value boxed.
			ComboBoxAutomationPeerBindableMetadata.AddProperty("ExpandCollapseState", typeof (global::Windows.UI.Xaml.Automation.ExpandCollapseState), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).ExpandCollapseState, null);
			ComboBoxAutomationPeerBindableMetadata.AddProperty("IsReadOnly", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).IsReadOnly, null);
			// Value is registered as string here, whereas the range builder registers a property
			// of the same name as double; the two registrations live on different metadata
			// objects.
			ComboBoxAutomationPeerBindableMetadata.AddProperty("Value", typeof (string), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).Value, null);
			// InteractionState through VisualState read the window-related members of the combo
			// box peer. As with the other registrations, no setter is passed.
			ComboBoxAutomationPeerBindableMetadata.AddProperty("InteractionState", typeof (global::Windows.UI.Xaml.Automation.WindowInteractionState), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).InteractionState, null);
			ComboBoxAutomationPeerBindableMetadata.AddProperty("IsModal", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).IsModal, null);
			ComboBoxAutomationPeerBindableMetadata.AddProperty("IsTopmost", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).IsTopmost, null);
			ComboBoxAutomationPeerBindableMetadata.AddProperty("Maximizable", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).Maximizable, null);
			ComboBoxAutomationPeerBindableMetadata.AddProperty("Minimizable", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).Minimizable, null);
			ComboBoxAutomationPeerBindableMetadata.AddProperty("VisualState", typeof (global::Windows.UI.Xaml.Automation.WindowVisualState), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.ComboBoxAutomationPeer)instance).VisualState, null);

			// This builder registers no activator, even in a top-level build.
			return ComboBoxAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ComboBoxItemAutomationPeer using only the shared MetadataBuilder_001
	/// step, with no properties and no activator of its own.
	/// </summary>
	internal static class MetadataBuilder_220
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ComboBoxItemAutomationPeerBindableMetadata;

			ComboBoxItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ComboBoxItemAutomationPeer)
			);

			MetadataBuilder_001.Build(ComboBoxItemAutomationPeerBindableMetadata);

			return ComboBoxItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for SelectorItemAutomationPeer: it runs the MetadataBuilder_015 step and
	/// then adds two properties. It is the shared base for the item data peers in
	/// MetadataBuilder_221, 227, 233, 242 and 245.
	/// </summary>
	internal static class MetadataBuilder_222
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType SelectorItemAutomationPeerBindableMetadata;

			// Provider value 9 is used only in a top-level build; each data-peer builder that
			// chains here also passes 9 for its own object.
			SelectorItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 9, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer)
			);

			// MetadataBuilder_015 fills the object first, and IsSelected and SelectionContainer
			// are then added on top.
			MetadataBuilder_015.Build(SelectorItemAutomationPeerBindableMetadata);

			// The getter casts to SelectorItemAutomationPeer, so it serves every data peer whose
			// builder passes its object through this method.
			SelectorItemAutomationPeerBindableMetadata.AddProperty("IsSelected", typeof (bool), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer)instance).IsSelected, null);
			// SelectionContainer is registered under the provider interface type
			// IRawElementProviderSimple rather than under a peer class.
			SelectorItemAutomationPeerBindableMetadata.AddProperty("SelectionContainer", typeof (global::Windows.UI.Xaml.Automation.Provider.IRawElementProviderSimple), (instance, precedence) => ((global::Windows.UI.Xaml.Automation.Peers.SelectorItemAutomationPeer)instance).SelectionContainer, null);

			return SelectorItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ComboBoxItemDataAutomationPeer. It calls MetadataBuilder_222, which is
	/// declared above; the order of declaration does not matter for static calls.
	/// </summary>
	internal static class MetadataBuilder_221
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ComboBoxItemDataAutomationPeerBindableMetadata;

			ComboBoxItemDataAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 9, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ComboBoxItemDataAutomationPeer)
			);

			// Everything this type exposes comes through MetadataBuilder_222: IsSelected,
			// SelectionContainer and the MetadataBuilder_015 entries.
			MetadataBuilder_222.Build(ComboBoxItemDataAutomationPeerBindableMetadata);

			return ComboBoxItemDataAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for DatePickerAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_223
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType DatePickerAutomationPeerBindableMetadata;

			DatePickerAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.DatePickerAutomationPeer)
			);

			MetadataBuilder_001.Build(DatePickerAutomationPeerBindableMetadata);

			return DatePickerAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for DatePickerFlyoutPresenterAutomationPeer, one of four builders here that
	/// add an activator, and only in a top-level build.
	/// </summary>
	internal static class MetadataBuilder_224
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType DatePickerFlyoutPresenterAutomationPeerBindableMetadata;

			DatePickerFlyoutPresenterAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.DatePickerFlyoutPresenterAutomationPeer)
			);

			MetadataBuilder_001.Build(DatePickerFlyoutPresenterAutomationPeerBindableMetadata);

			// This is the same guard as in the range base builder: a derived builder that passes
			// its object in would not receive this presenter's factory.
			if (parent == null)
			{
				// Each call of the activator creates a new presenter peer through the
				// parameterless constructor.
				DatePickerFlyoutPresenterAutomationPeerBindableMetadata.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)(() => new global::Windows.UI.Xaml.Automation.Peers.DatePickerFlyoutPresenterAutomationPeer()));
			}

			return DatePickerFlyoutPresenterAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for FlipViewAutomationPeer. It shares MetadataBuilder_019 with the combo box
	/// and list box builders but adds nothing after it.
	/// </summary>
	internal static class MetadataBuilder_225
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType FlipViewAutomationPeerBindableMetadata;

			// Provider value 8 is used for both the FlipView and ListBox peers, each built on
			// MetadataBuilder_019.
			FlipViewAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 8, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.FlipViewAutomationPeer)
			);

			MetadataBuilder_019.Build(FlipViewAutomationPeerBindableMetadata);

			return FlipViewAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for FlipViewItemAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_226
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType FlipViewItemAutomationPeerBindableMetadata;

			FlipViewItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.FlipViewItemAutomationPeer)
			);

			MetadataBuilder_001.Build(FlipViewItemAutomationPeerBindableMetadata);

			return FlipViewItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for FlipViewItemDataAutomationPeer through the selector item chain, which
	/// gives it IsSelected and SelectionContainer.
	/// </summary>
	internal static class MetadataBuilder_227
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType FlipViewItemDataAutomationPeerBindableMetadata;

			FlipViewItemDataAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 9, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.FlipViewItemDataAutomationPeer)
			);

			MetadataBuilder_222.Build(FlipViewItemDataAutomationPeerBindableMetadata);

			return FlipViewItemDataAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for FlyoutPresenterAutomationPeer using only the base step and, unlike the
	/// date picker and list picker presenters, no activator.
	/// </summary>
	internal static class MetadataBuilder_228
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType FlyoutPresenterAutomationPeerBindableMetadata;

			FlyoutPresenterAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.FlyoutPresenterAutomationPeer)
			);

			MetadataBuilder_001.Build(FlyoutPresenterAutomationPeerBindableMetadata);

			return FlyoutPresenterAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for GridViewAutomationPeer, the only builder here whose base step is
	/// MetadataBuilder_018.
	/// </summary>
	internal static class MetadataBuilder_229
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType GridViewAutomationPeerBindableMetadata;

			// Provider value 10 appears on no other type in this file.
			GridViewAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 10, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.GridViewAutomationPeer)
			);

			MetadataBuilder_018.Build(GridViewAutomationPeerBindableMetadata);

			return GridViewAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListViewBaseHeaderItemAutomationPeer, the shared base of the grid view
	/// and list view header item builders.
	/// </summary>
	internal static class MetadataBuilder_231
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListViewBaseHeaderItemAutomationPeerBindableMetadata;

			ListViewBaseHeaderItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListViewBaseHeaderItemAutomationPeer)
			);

			// Nothing is added after the base step, so both header builders that chain here
			// receive only the MetadataBuilder_001 entries.
			MetadataBuilder_001.Build(ListViewBaseHeaderItemAutomationPeerBindableMetadata);

			return ListViewBaseHeaderItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for GridViewHeaderItemAutomationPeer through a two-level chain:
	/// MetadataBuilder_231, then MetadataBuilder_001.
	/// </summary>
	internal static class MetadataBuilder_230
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType GridViewHeaderItemAutomationPeerBindableMetadata;

			GridViewHeaderItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.GridViewHeaderItemAutomationPeer)
			);

			// The object tagged GridViewHeaderItemAutomationPeer is passed down, so the list view
			// base header builder neither creates its own object nor changes the type.
			MetadataBuilder_231.Build(GridViewHeaderItemAutomationPeerBindableMetadata);

			return GridViewHeaderItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for GridViewItemAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_232
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType GridViewItemAutomationPeerBindableMetadata;

			GridViewItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.GridViewItemAutomationPeer)
			);

			MetadataBuilder_001.Build(GridViewItemAutomationPeerBindableMetadata);

			return GridViewItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for GridViewItemDataAutomationPeer through the selector item chain.
	/// </summary>
	internal static class MetadataBuilder_233
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType GridViewItemDataAutomationPeerBindableMetadata;

			GridViewItemDataAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 9, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.GridViewItemDataAutomationPeer)
			);

			// Reusing MetadataBuilder_222 gives grid view data items the same two selection
			// properties as the other item data peers.
			MetadataBuilder_222.Build(GridViewItemDataAutomationPeerBindableMetadata);

			return GridViewItemDataAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for GroupItemAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_234
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType GroupItemAutomationPeerBindableMetadata;

			GroupItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.GroupItemAutomationPeer)
			);

			MetadataBuilder_001.Build(GroupItemAutomationPeerBindableMetadata);

			return GroupItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for HubAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_235
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType HubAutomationPeerBindableMetadata;

			HubAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.HubAutomationPeer)
			);

			MetadataBuilder_001.Build(HubAutomationPeerBindableMetadata);

			return HubAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for HubSectionAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_236
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType HubSectionAutomationPeerBindableMetadata;

			HubSectionAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.HubSectionAutomationPeer)
			);

			MetadataBuilder_001.Build(HubSectionAutomationPeerBindableMetadata);

			return HubSectionAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for HyperlinkButtonAutomationPeer. Its base step is MetadataBuilder_207,
	/// which no other builder here uses.
	/// </summary>
	internal static class MetadataBuilder_237
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType HyperlinkButtonAutomationPeerBindableMetadata;

			HyperlinkButtonAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.HyperlinkButtonAutomationPeer)
			);

			MetadataBuilder_207.Build(HyperlinkButtonAutomationPeerBindableMetadata);

			return HyperlinkButtonAutomationPeerBindableMetadata;
		}
	}

	internal static class MetadataBuilder_238
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ImageAutomationPeerBindableMetadata;

			ImageAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ImageAutomationPeer)
			);

			MetadataBuilder_001.Build(ImageAutomationPeerBindableMetadata);

			return ImageAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for InkToolbarAutomationPeer; it registers an activator only in a top-level
	/// build.
	/// </summary>
	internal static class MetadataBuilder_239
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType InkToolbarAutomationPeerBindableMetadata;

			InkToolbarAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.InkToolbarAutomationPeer)
			);

			MetadataBuilder_001.Build(InkToolbarAutomationPeerBindableMetadata);

			if (parent == null)
			{
				// The activator builds a new toolbar peer through the parameterless constructor on
				// every call.
				InkToolbarAutomationPeerBindableMetadata.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)(() => new global::Windows.UI.Xaml.Automation.Peers.InkToolbarAutomationPeer()));
			}

			return InkToolbarAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListBoxAutomationPeer with MetadataBuilder_019 as the base step and
	/// nothing added after it.
	/// </summary>
	internal static class MetadataBuilder_240
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListBoxAutomationPeerBindableMetadata;

			ListBoxAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 8, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListBoxAutomationPeer)
			);

			MetadataBuilder_019.Build(ListBoxAutomationPeerBindableMetadata);

			return ListBoxAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListBoxItemAutomationPeer using only the base step.
	/// </summary>
	internal static class MetadataBuilder_241
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListBoxItemAutomationPeerBindableMetadata;

			ListBoxItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListBoxItemAutomationPeer)
			);

			MetadataBuilder_001.Build(ListBoxItemAutomationPeerBindableMetadata);

			return ListBoxItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListBoxItemDataAutomationPeer through the selector item chain.
	/// </summary>
	internal static class MetadataBuilder_242
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListBoxItemDataAutomationPeerBindableMetadata;

			ListBoxItemDataAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 9, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListBoxItemDataAutomationPeer)
			);

			MetadataBuilder_222.Build(ListBoxItemDataAutomationPeerBindableMetadata);

			return ListBoxItemDataAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListPickerFlyoutPresenterAutomationPeer; it registers an activator only
	/// in a top-level build.
	/// </summary>
	internal static class MetadataBuilder_243
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListPickerFlyoutPresenterAutomationPeerBindableMetadata;

			ListPickerFlyoutPresenterAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListPickerFlyoutPresenterAutomationPeer)
			);

			MetadataBuilder_001.Build(ListPickerFlyoutPresenterAutomationPeerBindableMetadata);

			// The null check keeps this presenter's factory off any metadata object supplied by a
			// caller.
			if (parent == null)
			{
				ListPickerFlyoutPresenterAutomationPeerBindableMetadata.AddActivator((global::Uno.UI.DataBinding.ActivatorDelegate)(() => new global::Windows.UI.Xaml.Automation.Peers.ListPickerFlyoutPresenterAutomationPeer()));
			}

			return ListPickerFlyoutPresenterAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListViewHeaderItemAutomationPeer, which chains through
	/// MetadataBuilder_231 just as the grid view header builder does.
	/// </summary>
	internal static class MetadataBuilder_244
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListViewHeaderItemAutomationPeerBindableMetadata;

			ListViewHeaderItemAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 6, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListViewHeaderItemAutomationPeer)
			);

			MetadataBuilder_231.Build(ListViewHeaderItemAutomationPeerBindableMetadata);

			return ListViewHeaderItemAutomationPeerBindableMetadata;
		}
	}

	/// <summary>
	/// Builds metadata for ListViewItemDataAutomationPeer through the selector item chain.
	/// </summary>
	internal static class MetadataBuilder_245
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(parent: null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			global::Uno.UI.DataBinding.BindableType ListViewItemDataAutomationPeerBindableMetadata;

			ListViewItemDataAutomationPeerBindableMetadata = parent ?? new global::Uno.UI.DataBinding.BindableType(
				bindableTypeProvider: 9, 
				type: typeof(global::Windows.UI.Xaml.Automation.Peers.ListViewItemDataAutomationPeer)
			);

			MetadataBuilder_222.Build(ListViewItemDataAutomationPeerBindableMetadata);

			// Returns the object tagged ListViewItemDataAutomationPeer, or the caller's object,
			// after MetadataBuilder_222 has added the selection properties.
			return ListViewItemDataAutomationPeerBindableMetadata;
		}
	}
}
