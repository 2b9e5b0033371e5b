// Stand-in for AndroidX.DrawerLayout.Widget.DrawerLayout (Android host API): children with a layout_gravity are drawers that open and close.
using System;
using System.Collections.Generic;

namespace AndroidX.DrawerLayout.Widget
{
    public partial class DrawerLayout : Android.Views.ViewGroup
    {
        readonly HashSet<Android.Views.View> open = new HashSet<Android.Views.View>();

        public DrawerLayout(Android.Content.Context context) : base(context) { }

        public DrawerLayout(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<DrawerOpenedEventArgs> DrawerOpened;

        public event EventHandler<DrawerClosedEventArgs> DrawerClosed;

        public void OpenDrawer(int gravity)
        {
            var drawer = FindDrawer(gravity);
            // The event is posted to the host at once, with no slide animation; Android's
            // DrawerLayout raises DrawerOpened only after the drawer has settled fully open.
            if (open.Add(drawer)) Android.App.AndroidHost.Post(() => DrawerOpened?.Invoke(this, new DrawerOpenedEventArgs(drawer)));
        }

        public void CloseDrawer(int gravity) => Close(FindDrawer(gravity));

        public void CloseDrawers()
        {
            foreach (var drawer in new List<Android.Views.View>(open)) Close(drawer);
        }

        public bool IsDrawerOpen(int gravity) => open.Contains(FindDrawer(gravity));

        /// <summary>Whether the child is a drawer that is open now (a closed drawer is off screen).</summary>
        internal bool IsOpenDrawer(Android.Views.View child) => open.Contains(child);

        internal static bool IsDrawer(Android.Views.View child) => child.LayoutGravity != null && GravityOf(child.LayoutGravity) != 0;

        void Close(Android.Views.View drawer)
        {
            if (open.Remove(drawer)) Android.App.AndroidHost.Post(() => DrawerClosed?.Invoke(this, new DrawerClosedEventArgs(drawer)));
        }

        Android.Views.View FindDrawer(int gravity)
        {
            // Only the exact Start, End, Left and Right values are recognised, and start always
            // means left. Android's DrawerLayout masks the horizontal gravity bits and resolves
            // start and end by the layout direction.
            int side = gravity == AndroidX.Core.View.GravityCompat.End || gravity == (int)Android.Views.GravityFlags.Right ? 1
                : gravity == AndroidX.Core.View.GravityCompat.Start || gravity == (int)Android.Views.GravityFlags.Left ? -1 : 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.LayoutGravity != null && GravityOf(child.LayoutGravity) == side) return child;
            }
            throw new Java.Lang.IllegalArgumentException("No drawer view found with gravity " + (side == 1 ? "RIGHT" : side == -1 ? "LEFT" : gravity.ToString()));
        }

        static int GravityOf(string layoutGravity)
        {
            foreach (var part in layoutGravity.Split('|'))
            {
                if (part == "end" || part == "right") return 1;
                if (part == "start" || part == "left") return -1;
            }
            return 0;
        }

        public partial class DrawerOpenedEventArgs : EventArgs
        {
            public DrawerOpenedEventArgs(Android.Views.View drawerView) { DrawerView = drawerView; }

            public Android.Views.View DrawerView { get; }
        }

        public partial class DrawerClosedEventArgs : EventArgs
        {
            public DrawerClosedEventArgs(Android.Views.View drawerView) { DrawerView = drawerView; }

            public Android.Views.View DrawerView { get; }
        }
    }
}
