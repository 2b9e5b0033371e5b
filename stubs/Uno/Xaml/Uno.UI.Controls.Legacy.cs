// Stand-in for Uno Platform's binding/XAML types: the Uno.UI.Controls.Legacy types the binding metadata names.
namespace Uno.UI.Controls.Legacy
{
	public class GridView : global::Uno.UI.Controls.BindableGridView
	{
		public GridView(global::Android.Content.Context context) : base(context) { }
	}

	public abstract class HorizontalGridView : global::Uno.UI.Controls.HorizontalGridView
	{
		public HorizontalGridView(global::Android.Content.Context context) : base(context) { }
	}

	public abstract class HorizontalListView : global::Uno.UI.Controls.BindableHorizontalListView
	{
		public HorizontalListView(global::Android.Content.Context context) : base(context) { }
	}

	public class ListView : global::Uno.UI.Controls.BindableListView
	{
		public ListView(global::Android.Content.Context context) : base(context) { }
	}
}
