// Stand-in for Uno Platform's binding/XAML types: the Uno.UI types the binding metadata names.
namespace Uno.UI
{
	public class UnoViewGroup : global::Android.Views.ViewGroup
	{
		public UnoViewGroup(global::Android.Content.Context context) : base(context) { }
	}

	public class BaseActivity : global::AndroidX.AppCompat.App.AppCompatActivity
	{
	}

	public class DelegateActivity : global::Uno.UI.BaseActivity
	{
	}

	public class UnoRecyclerView : global::AndroidX.RecyclerView.Widget.RecyclerView
	{
		public UnoRecyclerView(global::Android.Content.Context context) : base(context) { }
	}
}
