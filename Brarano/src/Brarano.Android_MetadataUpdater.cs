/*
 * Builds binding descriptions for a set of UI types (a timeline marker, transforms, a light,
 * transitions, easing functions, animations, a key frame collection and navigation transition
 * info) that list each type's readable and writable properties and, for most, a way to construct
 * it. Every class has a parameterless Build that starts a new BindableType and a Build(parent)
 * that fills an existing one. A builder for a derived type first passes its object to the builder
 * of its base type, so base entries go in first and the derived entries are appended to that same
 * object. Only the outermost call, where parent is null, registers a constructor. Plain properties
 * are wired through static delegates that cast the instance to the concrete type, and dependency
 * properties are added by their property objects.
 */
namespace Brarano
{
	/// <summary>
	/// Describes TimelineMarker: two plain read-only properties and five dependency properties,
	/// with no base builder called first.
	/// </summary>
	internal static class MetadataBuilder_608
	{
		/// <summary>
		/// Entry point for a standalone description; passing null makes the other overload create
		/// the object and register the constructor.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		/// <summary>
		/// When parent is non-null, this fills the caller's object instead of making one, and it
		/// skips the activator so the caller's type keeps its own constructor.
		/// </summary>
		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// The null-coalescing choice is the only place a new BindableType is created, so a
			// chained call never replaces the object it was handed.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Media.TimelineMarker));
			// The null check is repeated because the outermost call is the only one that may
			// register a constructor; inside a chain the derived builder adds its own after its
			// base returns.
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			// A plain property is registered by name, type and getter; null is passed as the
			// setter, so no write delegate is supplied for Dispatcher or IsStoreInitialized.
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), GetDispatcher, null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), GetIsStoreInitialized, null);
			// Dependency properties are handed over as their property objects rather than as
			// delegates, so no getter or setter is written here for them.
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TimelineMarker.TextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TimelineMarker.TimeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TimelineMarker.TypeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TimelineMarker.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TimelineMarker.TemplatedParentProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.TimelineMarker();
		/// <summary>
		/// The precedence argument is ignored and the value is read directly from the CLR property;
		/// an instance of any other type throws InvalidCastException at the cast.
		/// </summary>
		private static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.TimelineMarker)instance).Dispatcher;
				}
		/// <summary>
		/// The bool result is boxed to object, so callers receive a boxed true or false rather than
		/// a typed value.
		/// </summary>
		private static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.TimelineMarker)instance).IsStoreInitialized;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes TransformGroup by first running MetadataBuilder_574 on the same object and then
	/// appending Value and Children.
	/// </summary>
	internal static class MetadataBuilder_609
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Media.TransformGroup));
			// Runs before the activator and the local properties, so whatever MetadataBuilder_574
			// registers sits ahead of Value and Children on the shared object.
			Brarano.MetadataBuilder_574.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			// Value is exposed as a read-only Matrix, with null passed as the setter, so a binding
			// can read the composed transform but not assign it through this entry.
			bindableType.AddProperty("Value", typeof(global::Windows.UI.Xaml.Media.Matrix), GetValue, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TransformGroup.ChildrenProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.TransformGroup();
		/// <summary>
		/// Reads Value on each call; the Matrix struct is boxed into a new object each time.
		/// </summary>
		private static object GetValue(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.TransformGroup)instance).Value;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes TranslateTransform by chaining to MetadataBuilder_574 and then adding the X and Y
	/// dependency properties.
	/// </summary>
	internal static class MetadataBuilder_610
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Media.TranslateTransform));
			// The base builder gets this object with a non-null parent, so it adds its entries but
			// no constructor; the TranslateTransform constructor below is the one registered.
			Brarano.MetadataBuilder_574.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TranslateTransform.XProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.TranslateTransform.YProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.TranslateTransform();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes XamlLight, the only type in this group with a plain property that has both a
	/// getter and a setter.
	/// </summary>
	internal static class MetadataBuilder_611
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.XamlLight));
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			// CompositionLight is read-write: unlike Dispatcher and IsStoreInitialized, a setter
			// delegate is passed in place of null.
			bindableType.AddProperty("CompositionLight", typeof(global::Windows.UI.Composition.CompositionLight), GetCompositionLight, SetCompositionLight);
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), GetDispatcher, null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), GetIsStoreInitialized, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.XamlLight.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.XamlLight.TemplatedParentProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.XamlLight();
		private static object GetCompositionLight(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.XamlLight)instance).CompositionLight;
				}
		/// <summary>
		/// The value is cast straight to CompositionLight with no null check; a null value is
		/// stored as null because the cast of a null reference succeeds, while an object of another
		/// type throws InvalidCastException.
		/// </summary>
		private static void SetCompositionLight(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				((global::Windows.UI.Xaml.Media.XamlLight)instance).CompositionLight = (global::Windows.UI.Composition.CompositionLight)value;
				}
		private static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.XamlLight)instance).Dispatcher;
				}
		private static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.XamlLight)instance).IsStoreInitialized;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes the Transition type, which the ContentThemeTransition and AddDeleteThemeTransition
	/// builders reuse as their base.
	/// </summary>
	internal static class MetadataBuilder_613
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// With parent null, Transition gets its own description and constructor; with a
			// parent, only the four entries below are appended.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(4, typeof(global::Windows.UI.Xaml.Media.Animation.Transition));
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), GetDispatcher, null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), GetIsStoreInitialized, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Transition.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Transition.TemplatedParentProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.Transition();
		private static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.Transition)instance).Dispatcher;
				}
		private static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.Transition)instance).IsStoreInitialized;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes AddDeleteThemeTransition, which adds no properties of its own beyond the four it
	/// inherits from the Transition builder.
	/// </summary>
	internal static class MetadataBuilder_612
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(4, typeof(global::Windows.UI.Xaml.Media.Animation.AddDeleteThemeTransition));
			// The Transition builder adds Dispatcher, IsStoreInitialized, DataContext and
			// TemplatedParent to this object and skips its activator because the parent is
			// non-null.
			Brarano.MetadataBuilder_613.Build(bindableType);
			// Only this constructor is registered, so creating an instance through the description
			// yields an AddDeleteThemeTransition, not a plain Transition.
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.AddDeleteThemeTransition();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes EasingFunctionBase as a shared base for the easing builders; it has no
	/// CreateInstance and never registers a constructor.
	/// </summary>
	internal static class MetadataBuilder_615
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// Unlike the other builders, no parent check and no AddActivator call follow, so
			// Build() on its own returns a description that cannot construct instances.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase));
			// These entries are inherited by BackEase, BounceEase, CircleEase and CubicEase
			// through their calls to this builder.
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), GetDispatcher, null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), GetIsStoreInitialized, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase.EasingModeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase.TemplatedParentProperty);
			return bindableType;
		}

		private static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase)instance).Dispatcher;
				}
		private static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase)instance).IsStoreInitialized;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes BackEase: the five easing-base entries followed by Amplitude.
	/// </summary>
	internal static class MetadataBuilder_614
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Media.Animation.BackEase));
			// The easing-base builder fills this object first, and Amplitude is appended after
			// EasingMode.
			Brarano.MetadataBuilder_615.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.BackEase.AmplitudeProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.BackEase();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes BeginStoryboard by chaining to MetadataBuilder_194 and adding the Storyboard
	/// dependency property.
	/// </summary>
	internal static class MetadataBuilder_616
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.Animation.BeginStoryboard));
			// MetadataBuilder_194 receives this object, so its entries land before Storyboard; it
			// does not register a constructor because parent is non-null.
			Brarano.MetadataBuilder_194.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.BeginStoryboard.StoryboardProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.BeginStoryboard();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes BounceEase: the easing-base entries plus Bounces and Bounciness.
	/// </summary>
	internal static class MetadataBuilder_617
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(7, typeof(global::Windows.UI.Xaml.Media.Animation.BounceEase));
			// Chaining here supplies EasingMode, Dispatcher and the rest, so this builder only
			// appends the two bounce properties.
			Brarano.MetadataBuilder_615.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.BounceEase.BouncesProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.BounceEase.BouncinessProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.BounceEase();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes CircleEase, which adds nothing beyond the easing-base entries and its own
	/// constructor.
	/// </summary>
	internal static class MetadataBuilder_618
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.Animation.CircleEase));
			// This call contributes every property of the description; the builder itself adds
			// only the activator.
			Brarano.MetadataBuilder_615.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.CircleEase();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes Timeline and serves as the base for both color animation builders.
	/// </summary>
	internal static class MetadataBuilder_620
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// When called standalone, Timeline is itself constructible through the activator
			// below; when chained, its entries are added to the derived animation's object.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(10, typeof(global::Windows.UI.Xaml.Media.Animation.Timeline));
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			// Eight of the ten entries are dependency properties; only these two plain ones use
			// delegates, and both are read-only.
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), GetDispatcher, null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), GetIsStoreInitialized, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.AutoReverseProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.SpeedRatioProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.BeginTimeProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.DurationProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.FillBehaviorProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.RepeatBehaviorProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.Timeline.TemplatedParentProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.Timeline();
		private static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.Timeline)instance).Dispatcher;
				}
		private static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.Timeline)instance).IsStoreInitialized;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes ColorAnimation: all Timeline entries followed by five animation dependency
	/// properties.
	/// </summary>
	internal static class MetadataBuilder_619
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(15, typeof(global::Windows.UI.Xaml.Media.Animation.ColorAnimation));
			// Runs first so AutoReverse, Duration and the other Timeline entries precede
			// EasingFunction, By, From and To on the shared object.
			Brarano.MetadataBuilder_620.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			// All five additions are dependency properties, so reading and writing them goes
			// through the property objects rather than local delegates.
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimation.EasingFunctionProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimation.ByProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimation.EnableDependentAnimationProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimation.FromProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimation.ToProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.ColorAnimation();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes ColorAnimationUsingKeyFrames: the Timeline entries plus EnableDependentAnimation
	/// and KeyFrames.
	/// </summary>
	internal static class MetadataBuilder_621
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(12, typeof(global::Windows.UI.Xaml.Media.Animation.ColorAnimationUsingKeyFrames));
			// Shares the Timeline base with ColorAnimation; each builder adds only its own
			// dependency properties after the chained call.
			Brarano.MetadataBuilder_620.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimationUsingKeyFrames.EnableDependentAnimationProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ColorAnimationUsingKeyFrames.KeyFramesProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.ColorAnimationUsingKeyFrames();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes ColorKeyFrameCollection by chaining to MetadataBuilder_185 and adding three plain
	/// properties, two of them writable.
	/// </summary>
	internal static class MetadataBuilder_622
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(8, typeof(global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection));
			// MetadataBuilder_185 fills this object before Size, Count and IsReadOnly are
			// appended.
			Brarano.MetadataBuilder_185.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			// Size is a read-only uint, boxed by GetSize on each read.
			bindableType.AddProperty("Size", typeof(uint), GetSize, null);
			// Count and IsReadOnly get setter delegates, so both are writable through this
			// description.
			bindableType.AddProperty("Count", typeof(int), GetCount, SetCount);
			bindableType.AddProperty("IsReadOnly", typeof(bool), GetIsReadOnly, SetIsReadOnly);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection();
		private static object GetSize(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection)instance).Size;
				}
		private static object GetCount(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection)instance).Count;
				}
		/// <summary>
		/// A null value is ignored rather than cast, since unboxing null to int would throw
		/// NullReferenceException; a boxed value of another type still throws InvalidCastException.
		/// </summary>
		private static void SetCount(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
					// Passing null therefore leaves the current Count unchanged instead of
					// failing.
					if(value != null)
					{
				((global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection)instance).Count = (int)value;
					}
				}
		private static object GetIsReadOnly(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection)instance).IsReadOnly;
				}
		/// <summary>
		/// Follows the same rule as SetCount: a null value is skipped, and anything other than a
		/// boxed bool fails at the cast.
		/// </summary>
		private static void SetIsReadOnly(object instance, object value, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
					// Without this check, a null from a binding would throw when unboxed to bool.
					if(value != null)
					{
				((global::Windows.UI.Xaml.Media.Animation.ColorKeyFrameCollection)instance).IsReadOnly = (bool)value;
					}
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes NavigationTransitionInfo as a base for the two navigation transition builders and,
	/// like the easing base, registers no constructor.
	/// </summary>
	internal static class MetadataBuilder_624
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			// No parent check or activator follows, so Build() alone yields a description that
			// lists properties but cannot create an instance.
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(4, typeof(global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo));
			bindableType.AddProperty("Dispatcher", typeof(global::Windows.UI.Core.CoreDispatcher), GetDispatcher, null);
			bindableType.AddProperty("IsStoreInitialized", typeof(bool), GetIsStoreInitialized, null);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo.DataContextProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo.TemplatedParentProperty);
			return bindableType;
		}

		private static object GetDispatcher(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo)instance).Dispatcher;
				}
		private static object GetIsStoreInitialized(object instance, global::Windows.UI.Xaml.DependencyPropertyValuePrecedences? precedence)
				{
				return ((global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo)instance).IsStoreInitialized;
				}
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes CommonNavigationTransitionInfo: the four base entries plus the two stagger
	/// properties.
	/// </summary>
	internal static class MetadataBuilder_623
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.Animation.CommonNavigationTransitionInfo));
			// The NavigationTransitionInfo builder supplies Dispatcher, IsStoreInitialized,
			// DataContext and TemplatedParent before the stagger properties are added.
			Brarano.MetadataBuilder_624.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.CommonNavigationTransitionInfo.IsStaggeringEnabledProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.CommonNavigationTransitionInfo.IsStaggerElementProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.CommonNavigationTransitionInfo();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes ContentThemeTransition: the Transition entries plus HorizontalOffset and
	/// VerticalOffset.
	/// </summary>
	internal static class MetadataBuilder_625
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(6, typeof(global::Windows.UI.Xaml.Media.Animation.ContentThemeTransition));
			// Reuses the Transition builder shared with AddDeleteThemeTransition; the offsets are
			// appended after its four entries.
			Brarano.MetadataBuilder_613.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ContentThemeTransition.HorizontalOffsetProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ContentThemeTransition.VerticalOffsetProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.ContentThemeTransition();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes ContinuumNavigationTransitionInfo: the navigation base entries plus four entry and
	/// exit element properties.
	/// </summary>
	internal static class MetadataBuilder_626
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo));
			// Base entries come first, then ExitElementContainer, ExitElement, IsEntranceElement
			// and IsExitElement in that order.
			Brarano.MetadataBuilder_624.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo.ExitElementContainerProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo.ExitElementProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo.IsEntranceElementProperty);
			bindableType.AddProperty(global::Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo.IsExitElementProperty);
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.ContinuumNavigationTransitionInfo();
	}
}
namespace Brarano
{
	/// <summary>
	/// Describes CubicEase, which, like CircleEase, adds only a constructor on top of the
	/// easing-base entries.
	/// </summary>
	internal static class MetadataBuilder_627
	{
		internal static global::Uno.UI.DataBinding.IBindableType Build() => Build(null);

		internal static global::Uno.UI.DataBinding.IBindableType Build(global::Uno.UI.DataBinding.BindableType parent)
		{
			var bindableType = parent ?? new global::Uno.UI.DataBinding.BindableType(5, typeof(global::Windows.UI.Xaml.Media.Animation.CubicEase));
			// All of CubicEase's properties come from this chained call, since nothing is appended
			// afterwards.
			Brarano.MetadataBuilder_615.Build(bindableType);
			if (parent == null)
			{
				bindableType.AddActivator(CreateInstance);
			}
			return bindableType;
		}

		private static object CreateInstance() => new global::Windows.UI.Xaml.Media.Animation.CubicEase();
	}
}
