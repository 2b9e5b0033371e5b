// Stand-in for Uno Platform's binding/XAML types: the Uno.UI.Controls types the binding metadata names.
namespace Uno.UI.Controls
{
	public class BindableView : global::Uno.UI.UnoViewGroup
	{
		public BindableView(global::Android.Content.Context context) : base(context) { }
	}

	public class ManagedItemsStackPanel : global::Windows.UI.Xaml.Controls.Panel
	{
	}

	public class BindableButton : global::AndroidX.AppCompat.Widget.AppCompatButton
	{
		public BindableButton(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableCheckBox : global::AndroidX.AppCompat.Widget.AppCompatCheckBox
	{
		public BindableCheckBox(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableDrawerLayout : global::AndroidX.DrawerLayout.Widget.DrawerLayout
	{
		public BindableDrawerLayout(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableFragment : global::AndroidX.Fragment.App.Fragment
	{
	}

	public abstract class BindableHorizontalListView : global::Uno.UI.Controls.NativeHorizontalListView
	{
		public BindableHorizontalListView(global::Android.Content.Context context) : base(context) { }
	}

	public abstract class NativeHorizontalListView : global::Android.Widget.AdapterView
	{
		public NativeHorizontalListView(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableImageView : global::Android.Widget.ImageView
	{
		public BindableImageView(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableItemsView : global::Android.Widget.LinearLayout
	{
		public BindableItemsView(global::Android.Content.Context context) : base(context) { }
	}

	public abstract class BindableListAdapter : global::Uno.UI.Controls.ItemContainerHolderAdapter
	{
	}

	public abstract class ItemContainerHolderAdapter : global::Android.Widget.BaseAdapter
	{
	}

	public class BindableListViewHelpers
	{
	}

	public class BindableListView : global::Android.Widget.ListView
	{
		public BindableListView(global::Android.Content.Context context) : base(context) { }
	}

	public abstract class BindablePagerAdapter : global::AndroidX.ViewPager.Widget.PagerAdapter
	{
	}

	public class BindableProgressBar : global::Android.Widget.ProgressBar
	{
		public BindableProgressBar(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableRadioButton : global::AndroidX.AppCompat.Widget.AppCompatRadioButton
	{
		public BindableRadioButton(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableSeekBar : global::Android.Widget.SeekBar
	{
		public BindableSeekBar(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableSwitchCompat : global::AndroidX.AppCompat.Widget.SwitchCompat
	{
		public BindableSwitchCompat(global::Android.Content.Context context) : base(context) { }
	}

	public class BindableToggleButton : global::Android.Widget.ToggleButton
	{
		public BindableToggleButton(global::Android.Content.Context context) : base(context) { }
	}

	public class NativeCommandBarPresenter : global::Windows.UI.Xaml.Controls.ContentPresenter
	{
	}

	public abstract class GridViewAdapter : global::Android.Widget.BaseAdapter
	{
	}

	public abstract class HorizontalGridView : global::Android.Widget.AdapterView
	{
		public HorizontalGridView(global::Android.Content.Context context) : base(context) { }
	}

	public class NativeFramePresenter : global::Windows.UI.Xaml.Controls.Grid
	{
	}

	public class BindableGridView : global::Android.Widget.GridView
	{
		public BindableGridView(global::Android.Content.Context context) : base(context) { }
	}
}
