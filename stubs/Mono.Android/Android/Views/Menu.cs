// Stand-in for the menu Android builds from a menu resource (Android host API): items keep id, title and checked state.
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace Android.Views
{
    internal sealed class Menu : Java.Lang.Object, IMenu
    {
        internal readonly List<MenuItem> Items = new List<MenuItem>();

        public int Size() => Items.Count;

        public IMenuItem GetItem(int index) => Items[index];

        public IMenuItem FindItem(int id) => Items.FirstOrDefault(i => i.ItemId == id);

        /// <summary>Adds the items of a menu resource (items inside groups included).</summary>
        internal void Inflate(Android.Content.Res.Resources resources, int menuRes)
        {
            var ns = Android.Content.Res.Resources.AndroidNs;
            foreach (var item in resources.LoadXml(menuRes).Root.Descendants("item"))
            {
                var id = (string)item.Attribute(ns + "id");
                Items.Add(new MenuItem(id == null ? View.NoId : resources.GetIdentifier(id, "id", null),
                    resources.ResolveString((string)item.Attribute(ns + "title")) ?? "",
                    (string)item.Attribute(ns + "checked") == "true",
                    (string)item.Attribute(ns + "visible") != "false"));
            }
        }
    }

    internal sealed class MenuItem : Java.Lang.Object, IMenuItem
    {
        internal MenuItem(int id, string title, bool isChecked, bool visible) { ItemId = id; TitleFormatted = title; IsChecked = isChecked; IsVisible = visible; }

        public int ItemId { get; }

        public string TitleFormatted { get; private set; }

        public bool IsChecked { get; private set; }

        public bool IsVisible { get; }

        public IMenuItem SetTitle(string title) { TitleFormatted = title; return this; }

        public IMenuItem SetChecked(bool @checked) { IsChecked = @checked; return this; }

        /// <summary>The title, as Android's menu item prints itself.</summary>
        public override string ToString() => TitleFormatted;
    }
}
