// Stand-in for Google.Android.Material.Navigation.NavigationView (Android host API): a drawer's menu, inflated from the app's menu XML.
using System;

namespace Google.Android.Material.Navigation
{
    public partial class NavigationView : global::Android.Widget.FrameLayout
    {
        readonly global::Android.Views.Menu menu = new global::Android.Views.Menu();

        public NavigationView(global::Android.Content.Context context) : base(context) { }

        public NavigationView(global::Android.Content.Context context, global::Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public global::Android.Views.IMenu Menu => menu;

        public void InflateMenu(int resId) => menu.Inflate(Context.Resources, resId);

        public event EventHandler<NavigationItemSelectedEventArgs> NavigationItemSelected;

        /// <summary>A tap on the item: raises NavigationItemSelected; false when the item is not in the menu.</summary>
        internal bool SelectItem(int itemId)
        {
            var item = menu.FindItem(itemId);
            if (item == null) return false;
            NavigationItemSelected?.Invoke(this, new NavigationItemSelectedEventArgs(true, item));
            return true;
        }

        public partial class NavigationItemSelectedEventArgs : EventArgs
        {
            public NavigationItemSelectedEventArgs(bool handled, global::Android.Views.IMenuItem menuItem)
            {
                Handled = handled;
                MenuItem = menuItem;
            }

            public bool Handled { get; set; }

            public global::Android.Views.IMenuItem MenuItem { get; }
        }
    }
}
