// Stand-in for Uno Platform's binding/XAML types: the Windows.UI.Xaml.Media.Animation types the binding metadata names.
namespace Windows.UI.Xaml.Media.Animation
{
	public class AddDeleteThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	public class Transition : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class BackEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
		/// <summary>
		/// Every property this stub registers has type object and null metadata, so no typed value
		/// or default applies. The platform, for one, types Amplitude as double.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty AmplitudeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Amplitude", typeof(object), typeof(BackEase), null);
	}

	public class EasingFunctionBase : global::Windows.UI.Xaml.DependencyObject
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EasingModeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EasingMode", typeof(object), typeof(EasingFunctionBase), null);
	}

	public class BeginStoryboard : global::Windows.UI.Xaml.TriggerAction
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty StoryboardProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Storyboard", typeof(object), typeof(BeginStoryboard), null);
	}

	public class BounceEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
		/// <summary>
		/// The platform types Bounces as int and Bounciness as double; here both are registered as
		/// object.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty BouncesProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Bounces", typeof(object), typeof(BounceEase), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BouncinessProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Bounciness", typeof(object), typeof(BounceEase), null);
	}

	public class CircleEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class ColorAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EasingFunctionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EasingFunction", typeof(object), typeof(ColorAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ByProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("By", typeof(object), typeof(ColorAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty EnableDependentAnimationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EnableDependentAnimation", typeof(object), typeof(ColorAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FromProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("From", typeof(object), typeof(ColorAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ToProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("To", typeof(object), typeof(ColorAnimation), null);
	}

	public class Timeline : global::Windows.UI.Xaml.DependencyObject
	{
		/// <summary>
		/// The platform gives these typed values, such as Duration as a Duration and SpeedRatio as
		/// a double. This stub registers them all as object with no metadata.
		/// </summary>
		public static readonly global::Windows.UI.Xaml.DependencyProperty AutoReverseProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("AutoReverse", typeof(object), typeof(Timeline), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SpeedRatioProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("SpeedRatio", typeof(object), typeof(Timeline), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty BeginTimeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("BeginTime", typeof(object), typeof(Timeline), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty DurationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Duration", typeof(object), typeof(Timeline), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FillBehaviorProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("FillBehavior", typeof(object), typeof(Timeline), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty RepeatBehaviorProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("RepeatBehavior", typeof(object), typeof(Timeline), null);
	}

	public class ColorAnimationUsingKeyFrames : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EnableDependentAnimationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EnableDependentAnimation", typeof(object), typeof(ColorAnimationUsingKeyFrames), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyFramesProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyFrames", typeof(object), typeof(ColorAnimationUsingKeyFrames), null);
	}

	public class ColorKeyFrameCollection : global::Windows.UI.Xaml.DependencyObjectCollectionBase
	{
		/// <summary>
		/// Size, Count and IsReadOnly are plain settable values here, tied neither to any items nor
		/// to each other. The platform collection derives them from its contents and exposes them
		/// read-only.
		/// </summary>
		public uint Size { get; set; }
		public int Count { get; set; }
		public bool IsReadOnly { get; set; }
	}

	public class CommonNavigationTransitionInfo : global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsStaggeringEnabledProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsStaggeringEnabled", typeof(object), typeof(CommonNavigationTransitionInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsStaggerElementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsStaggerElement", typeof(object), typeof(CommonNavigationTransitionInfo), null);
	}

	public class NavigationTransitionInfo : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class ContentThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty HorizontalOffsetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("HorizontalOffset", typeof(object), typeof(ContentThemeTransition), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty VerticalOffsetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("VerticalOffset", typeof(object), typeof(ContentThemeTransition), null);
	}

	public class ContinuumNavigationTransitionInfo : global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty ExitElementContainerProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ExitElementContainer", typeof(object), typeof(ContinuumNavigationTransitionInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ExitElementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ExitElement", typeof(object), typeof(ContinuumNavigationTransitionInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsEntranceElementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsEntranceElement", typeof(object), typeof(ContinuumNavigationTransitionInfo), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsExitElementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsExitElement", typeof(object), typeof(ContinuumNavigationTransitionInfo), null);
	}

	public class CubicEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class DiscreteColorKeyFrame : global::Windows.UI.Xaml.Media.Animation.ColorKeyFrame
	{
	}

	public class ColorKeyFrame : global::Windows.UI.Xaml.DependencyObject
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty ValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Value", typeof(object), typeof(ColorKeyFrame), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyTimeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyTime", typeof(object), typeof(ColorKeyFrame), null);
	}

	public class DiscreteDoubleKeyFrame : global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame
	{
	}

	public class DoubleKeyFrame : global::Windows.UI.Xaml.DependencyObject
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty ValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Value", typeof(object), typeof(DoubleKeyFrame), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyTimeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyTime", typeof(object), typeof(DoubleKeyFrame), null);
	}

	public class DiscreteObjectKeyFrame : global::Windows.UI.Xaml.Media.Animation.ObjectKeyFrame
	{
	}

	public class ObjectKeyFrame : global::Windows.UI.Xaml.DependencyObject
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyTimeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyTime", typeof(object), typeof(ObjectKeyFrame), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Value", typeof(object), typeof(ObjectKeyFrame), null);
	}

	public class DiscretePointKeyFrame : global::Windows.UI.Xaml.Media.Animation.PointKeyFrame
	{
	}

	public class PointKeyFrame : global::Windows.UI.Xaml.DependencyObject
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty KeyTimeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("KeyTime", typeof(object), typeof(PointKeyFrame), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ValueProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Value", typeof(object), typeof(PointKeyFrame), null);
	}

	public class DoubleAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty ByProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("By", typeof(object), typeof(DoubleAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty FromProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("From", typeof(object), typeof(DoubleAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ToProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("To", typeof(object), typeof(DoubleAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty EnableDependentAnimationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EnableDependentAnimation", typeof(object), typeof(DoubleAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty EasingFunctionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EasingFunction", typeof(object), typeof(DoubleAnimation), null);
	}

	public class DoubleAnimationUsingKeyFrames : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EnableDependentAnimationProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EnableDependentAnimation", typeof(object), typeof(DoubleAnimationUsingKeyFrames), null);
		/// <summary>
		/// On the platform, KeyFrames is get-only. Here it can be replaced, and it starts as a new
		/// collection.
		/// </summary>
		public global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrameCollection KeyFrames { get; set; } = new global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrameCollection();
	}

	public class DoubleKeyFrameCollection : global::Windows.UI.Xaml.DependencyObjectCollectionBase
	{
	}

	public class DragItemThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty TargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TargetName", typeof(object), typeof(DragItemThemeAnimation), null);
	}

	public class DragOverThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty DirectionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Direction", typeof(object), typeof(DragOverThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty TargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TargetName", typeof(object), typeof(DragOverThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ToOffsetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ToOffset", typeof(object), typeof(DragOverThemeAnimation), null);
	}

	public class DrillInNavigationTransitionInfo : global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo
	{
	}

	public class DrillInThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EntranceTargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EntranceTargetName", typeof(object), typeof(DrillInThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty EntranceTargetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EntranceTarget", typeof(object), typeof(DrillInThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ExitTargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ExitTargetName", typeof(object), typeof(DrillInThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ExitTargetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ExitTarget", typeof(object), typeof(DrillInThemeAnimation), null);
	}

	public class DrillOutThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EntranceTargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EntranceTargetName", typeof(object), typeof(DrillOutThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty EntranceTargetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EntranceTarget", typeof(object), typeof(DrillOutThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ExitTargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ExitTargetName", typeof(object), typeof(DrillOutThemeAnimation), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty ExitTargetProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("ExitTarget", typeof(object), typeof(DrillOutThemeAnimation), null);
	}

	public class DropTargetItemThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty TargetNameProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("TargetName", typeof(object), typeof(DropTargetItemThemeAnimation), null);
	}

	public class EasingColorKeyFrame : global::Windows.UI.Xaml.Media.Animation.ColorKeyFrame
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EasingFunctionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EasingFunction", typeof(object), typeof(EasingColorKeyFrame), null);
	}

	public class EasingDoubleKeyFrame : global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EasingFunctionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EasingFunction", typeof(object), typeof(EasingDoubleKeyFrame), null);
	}

	public class EasingPointKeyFrame : global::Windows.UI.Xaml.Media.Animation.PointKeyFrame
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EasingFunctionProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("EasingFunction", typeof(object), typeof(EasingPointKeyFrame), null);
	}

	public class EdgeUIThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty EdgeProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Edge", typeof(object), typeof(EdgeUIThemeTransition), null);
	}

	public class ElasticEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty OscillationsProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Oscillations", typeof(object), typeof(ElasticEase), null);
		public static readonly global::Windows.UI.Xaml.DependencyProperty SpringinessProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("Springiness", typeof(object), typeof(ElasticEase), null);
	}

	public class EntranceNavigationTransitionInfo : global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo
	{
		public static readonly global::Windows.UI.Xaml.DependencyProperty IsTargetElementProperty
			= global::Windows.UI.Xaml.DependencyProperty.Register("IsTargetElement", typeof(object), typeof(EntranceNavigationTransitionInfo), null);
	}

	public class EntranceThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	public class ExponentialEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class FadeInThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class FadeOutThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class KeySpline : global::Windows.UI.Xaml.DependencyObject
	{
	}

	public class LinearColorKeyFrame : global::Windows.UI.Xaml.Media.Animation.ColorKeyFrame
	{
	}

	public class LinearDoubleKeyFrame : global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame
	{
	}

	public class LinearPointKeyFrame : global::Windows.UI.Xaml.Media.Animation.PointKeyFrame
	{
	}

	public class NavigationThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	/// <summary>
	/// The platform class exposes KeyFrames and EnableDependentAnimation; this stub declares
	/// neither.
	/// </summary>
	public class ObjectAnimationUsingKeyFrames : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class ObjectKeyFrameCollection : global::Windows.UI.Xaml.DependencyObjectCollectionBase
	{
	}

	public class PaneThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	/// <summary>
	/// The platform class has From, To, By and EasingFunction; this stub declares none of them.
	/// </summary>
	public class PointAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class PointAnimationUsingKeyFrames : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class PointerDownThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class PointerUpThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class PopInThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class PopOutThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class PopupThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	public class PowerEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class QuadraticEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class QuarticEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class QuinticEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class ReorderThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	public class RepositionThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class RepositionThemeTransition : global::Windows.UI.Xaml.Media.Animation.Transition
	{
	}

	public class SineEase : global::Windows.UI.Xaml.Media.Animation.EasingFunctionBase
	{
	}

	public class SlideNavigationTransitionInfo : global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo
	{
	}

	public class SplineColorKeyFrame : global::Windows.UI.Xaml.Media.Animation.ColorKeyFrame
	{
	}

	public class SplineDoubleKeyFrame : global::Windows.UI.Xaml.Media.Animation.DoubleKeyFrame
	{
	}

	public class SplinePointKeyFrame : global::Windows.UI.Xaml.Media.Animation.PointKeyFrame
	{
	}

	public class SplitCloseThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class SplitOpenThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	/// <summary>
	/// The platform Storyboard has Begin, Stop, Children and the TargetName and TargetProperty
	/// attached properties. This stub has none of them, so it cannot run an animation.
	/// </summary>
	public class Storyboard : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class SuppressNavigationTransitionInfo : global::Windows.UI.Xaml.Media.Animation.NavigationTransitionInfo
	{
	}

	public class SwipeBackThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class SwipeHintThemeAnimation : global::Windows.UI.Xaml.Media.Animation.Timeline
	{
	}

	public class TimelineCollection : global::Windows.UI.Xaml.DependencyObjectCollection
	{
	}
}
