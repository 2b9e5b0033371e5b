// Stand-in for the Android host's touch screen and display: taps, typing, picks, menu and dialog presses on views named by their id, and the visible screen as text.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;
using Google.Android.Material.Navigation;

namespace Android.App
{
    public sealed partial class AndroidHost
    {
        /// <summary>The id name of a view ("btnX"), null when it has none.</summary>
        public string IdName(View view)
        {
            if (view == null || view.Id == View.NoId || Activity == null) return null;
            try { return Activity.Resources.GetResourceEntryName(view.Id); }
            catch (Android.Content.Res.Resources.NotFoundException) { return null; }
        }

        int IdOf(string idName)
        {
            int id = Activity?.Resources.GetIdentifier(idName, "id", null) ?? 0;
            if (id == 0) throw new InvalidOperationException("no view id named " + idName);
            return id;
        }

        /// <summary>The view with that id name in the activity's content, null if it is not there.</summary>
        public View Find(string idName) => Run(() => Activity.FindViewById(IdOf(idName)));

        public T Find<T>(string idName) where T : View => (T)Find(idName);

        /// <summary>Whether the view is on screen: it and every parent visible, and a drawer open.</summary>
        public static bool IsOnScreen(View view)
        {
            for (View v = view; v != null; v = v.Parent as View)
            {
                if (v.Visibility != ViewStates.Visible) return false;
                if (v.Parent is DrawerLayout drawerLayout && DrawerLayout.IsDrawer(v) && !drawerLayout.IsOpenDrawer(v)) return false;
            }
            return true;
        }

        View OnScreen(string idName)
        {
            var view = Activity.FindViewById(IdOf(idName)) ?? throw new InvalidOperationException(idName + " is not in the layout");
            if (!IsOnScreen(view)) throw new InvalidOperationException(idName + " is not on screen");
            return view;
        }

        // The view is checked on the UI thread; the input itself then runs there as posted work, as Android's input
        // events do, so an exception from the app's handler ends the app (Crashed) instead of coming back here.
        void Act(Func<Action> check)
        {
            if (Crash != null) throw new InvalidOperationException("the app has crashed: " + Crash.Message);
            var input = Run(check);
            if (IsUiThread) { input(); return; }
            Enqueue(input);
            WaitIdle();
            if (Crash != null) throw new InvalidOperationException("the app crashed: " + Crash.GetType().Name + ": " + Crash.Message);
        }

        /// <summary>A tap on the view: PerformClick when it is on screen and enabled.</summary>
        public void Tap(string idName) => Act(() =>
        {
            var view = OnScreen(idName);
            if (!view.Enabled) throw new InvalidOperationException(idName + " is disabled");
            return () => view.PerformClick();
        });

        /// <summary>Typing into a text field: its text becomes the given text.</summary>
        public void Type(string idName, string text) => Act(() =>
        {
            if (!(OnScreen(idName) is EditText edit)) throw new InvalidOperationException(idName + " takes no typing");
            if (!edit.Enabled) throw new InvalidOperationException(idName + " is disabled");
            return () => edit.Text = text;
        });

        /// <summary>The keyboard's action key in a text field: raises its EditorAction.</summary>
        public void Enter(string idName) => Act(() =>
        {
            if (!(OnScreen(idName) is EditText edit)) throw new InvalidOperationException(idName + " takes no typing");
            return () => edit.OnEditorAction(Android.Views.InputMethods.ImeAction.Done);
        });

        /// <summary>Picking the item at position in a spinner's list.</summary>
        public void Pick(string idName, int position) => Act(() =>
        {
            if (!(OnScreen(idName) is Spinner spinner)) throw new InvalidOperationException(idName + " is not a spinner");
            if (position < 0 || position >= spinner.Count) throw new InvalidOperationException(idName + " has no item " + position + " (it has " + spinner.Count + ")");
            return () => spinner.SetSelection(position);
        });

        /// <summary>A tap on the menu item of an open navigation drawer.</summary>
        public void Menu(string itemIdName) => Act(() =>
        {
            int id = IdOf(itemIdName);
            var navigation = Walk(Activity.ContentView, true).OfType<NavigationView>().FirstOrDefault(n => n.Menu.FindItem(id) != null)
                ?? throw new InvalidOperationException("no open menu has " + itemIdName);
            return () => navigation.SelectItem(id);
        });

        /// <summary>A press on a button ("positive", "negative", "neutral") of the dialog shown last.</summary>
        public void Dialog(string button) => Act(() =>
        {
            var dialog = OpenDialogs.LastOrDefault() ?? throw new InvalidOperationException("no dialog is open");
            int which = button switch
            {
                "positive" => (int)Android.Content.DialogButtonType.Positive,
                "negative" => (int)Android.Content.DialogButtonType.Negative,
                "neutral" => (int)Android.Content.DialogButtonType.Neutral,
                _ => throw new InvalidOperationException("buttons are positive, negative, neutral")
            };
            if (dialog is AlertDialog alert && alert.GetButtonText(which) == null) throw new InvalidOperationException("the dialog has no " + button + " button");
            return () => dialog.Press(which);
        });

        /// <summary>The views on screen, one a line: id, kind, text or value; then open dialogs and the toasts shown since the last screen.</summary>
        public string Screen()
        {
            var sb = new StringBuilder();
            Action read = () =>
            {
                if (Activity?.ContentView != null)
                    foreach (var view in Walk(Activity.ContentView, true))
                    {
                        var line = Describe(view);
                        if (line != null) sb.AppendLine(line);
                    }
            };
            // After a crash the UI thread runs nothing more; the views are read as they were left.
            if (Crash != null) read(); else Run(read);
            foreach (var dialog in OpenDialogs) sb.AppendLine("dialog: " + dialog.Describe());
            var all = Toasts;
            for (int i = toastsSeen; i < all.Count; i++) sb.AppendLine("toast: " + Quote(all[i]));
            toastsSeen = all.Count;
            if (Crash != null) sb.AppendLine("crashed: " + Crash.GetType().Name + ": " + Crash.Message);
            return sb.ToString();
        }

        string Describe(View view)
        {
            string id = IdName(view);
            string name = id ?? "-";
            switch (view)
            {
                case Spinner spinner:
                    return name + " [spinner] " + (spinner.SelectedItemPosition < 0 ? "(empty)" : Quote(spinner.ItemText(spinner.SelectedItemPosition)) + " " + spinner.SelectedItemPosition + "/" + spinner.Count);
                case NavigationView navigation:
                    var items = Enumerable.Range(0, navigation.Menu.Size()).Select(navigation.Menu.GetItem).Where(i => i.IsVisible)
                        .Select(i => "\n  " + (i.ItemId == View.NoId ? "-" : Activity.Resources.GetResourceEntryName(i.ItemId)) + " [menu item] " + Quote(i.TitleFormatted) + (i.IsChecked ? " (checked)" : ""));
                    return name + " [menu]" + string.Concat(items);
                case EditText edit:
                    return name + " [edit] " + Quote(edit.Text) + (edit.Text.Length == 0 && !string.IsNullOrEmpty(edit.Hint) ? " hint " + Quote(edit.Hint) : "") + Disabled(edit);
                case Button button:
                    return name + " [button] " + Quote(button.Text) + Disabled(button);
                case TextView text:
                    if (id == null && text.Text.Length == 0) return null;
                    return name + " " + Quote(text.Text) + (text.HasClickHandlers ? " [tap]" : "");
                case ImageView image:
                    if (id == null) return null;
                    return name + " [image] " + (image.ImageResource == 0 ? "(none)" : SafeEntryName(image.ImageResource)) + (image.HasClickHandlers ? " [tap]" : "");
            }
            if (IsAndroidContainer(view))
                return id != null && view.HasClickHandlers ? name + " [tap]" : null;
            if (id == null) return null;
            var type = view.GetType();
            var sb = new StringBuilder(name + " [" + type.Name + "]");
            var value = type.GetProperty("Value", BindingFlags.Public | BindingFlags.Instance);
            if (value != null && value.GetIndexParameters().Length == 0) sb.Append(" Value=" + value.GetValue(view));
            var source = type.GetProperty("ItemsSource", BindingFlags.Public | BindingFlags.Instance);
            if (source?.GetValue(view) is System.Collections.IEnumerable list) sb.Append(" items=" + list.Cast<object>().Count());
            if (view.HasClickHandlers) sb.Append(" [tap]");
            // What a custom view group (a grid) shows: the texts inside its area, row by row.
            foreach (var row in VisibleTexts(view).GroupBy(t => t.Y).OrderBy(r => r.Key))
                sb.Append("\n  | " + string.Join(" | ", row.OrderBy(t => t.X).Select(t => t.View.Text)) + " |");
            return sb.ToString();
        }

        /// <summary>The text views with text inside a custom view group's area, at their place in it.</summary>
        static IEnumerable<(TextView View, int X, int Y)> VisibleTexts(View custom)
        {
            if (!(custom is ViewGroup) || IsAndroidContainer(custom)) yield break;
            foreach (var view in Descendants(custom).OfType<TextView>())
            {
                if (view.Text.Length == 0 || !PositionIn(custom, view, out int x, out int y)) continue;
                if (x < custom.Width && x + view.Width > 0 && y < custom.Height && y + view.Height > 0) yield return (view, x, y);
            }
        }

        static IEnumerable<View> Descendants(View view)
        {
            if (!(view is ViewGroup group)) yield break;
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                yield return child;
                foreach (var d in Descendants(child)) yield return d;
            }
        }

        /// <summary>Where the view lies in the ancestor's coordinates (scrolling included); false if it or a parent between is hidden.</summary>
        static bool PositionIn(View ancestor, View view, out int x, out int y)
        {
            x = 0;
            y = 0;
            for (View v = view; v != ancestor; v = v.Parent as View)
            {
                var parent = v?.Parent as View;
                if (parent == null || v.Visibility != ViewStates.Visible) return false;
                x += v.Left - parent.ScrollX;
                y += v.Top - parent.ScrollY;
            }
            return true;
        }

        /// <summary>A finger's tap (down, up) on the text a custom view (a grid) shows: the touch goes through the view's own dispatch.</summary>
        public void Touch(string idName, string text) => Act(() =>
        {
            var view = OnScreen(idName);
            var (target, x, y) = VisibleTexts(view).FirstOrDefault(t => t.View.Text == text);
            if (target == null) throw new InvalidOperationException(idName + " shows no " + Quote(text));
            float cx = x + target.Width / 2f, cy = y + target.Height / 2f;
            return () =>
            {
                long now = Environment.TickCount64;
                view.DispatchTouchEvent(MotionEvent.Obtain(now, now, MotionEventActions.Down, cx, cy, 0));
                view.DispatchTouchEvent(MotionEvent.Obtain(now, now + 50, MotionEventActions.Up, cx, cy, 0));
            };
        });

        string SafeEntryName(int id)
        {
            try { return Activity.Resources.GetResourceEntryName(id); }
            catch (Android.Content.Res.Resources.NotFoundException) { return "#" + id.ToString("x"); }
        }

        static string Disabled(View view) => view.Enabled ? "" : " (disabled)";

        static string Quote(string s) => "\"" + (s ?? "").Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\n", "\\n") + "\"";

        // Android's own view groups are walked into; the children of a custom view (a grid, a chart) are its own business.
        static bool IsAndroidContainer(View view) => view is ViewGroup && view.GetType().Assembly == typeof(View).Assembly;

        /// <summary>The views of the tree, parents first; with onScreenOnly hidden views and closed drawers are left out.</summary>
        internal static IEnumerable<View> Walk(View root, bool onScreenOnly)
        {
            if (root == null || onScreenOnly && root.Visibility != ViewStates.Visible) yield break;
            yield return root;
            if (!(root is ViewGroup group) || !IsAndroidContainer(root) || root is Spinner) yield break;
            for (int i = 0; i < group.ChildCount; i++)
            {
                var child = group.GetChildAt(i);
                if (onScreenOnly && root is DrawerLayout drawerLayout && DrawerLayout.IsDrawer(child) && !drawerLayout.IsOpenDrawer(child)) continue;
                foreach (var v in Walk(child, onScreenOnly)) yield return v;
            }
        }

        /// <summary>
        /// One line of the launcher: tap ID | type ID TEXT | enter ID | pick ID N | menu ID | touch ID TEXT | dialog positive|negative|neutral | screen | wait MS.
        /// Returns the screen after it, or the error and the screen.
        /// </summary>
        public string Execute(string line)
        {
            var parts = (line ?? "").Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0) return Screen();
            string error = null;
            try
            {
                switch (parts[0])
                {
                    case "tap": Tap(Arg(parts, 1)); break;
                    case "type": Type(Arg(parts, 1), parts.Length > 2 ? parts[2] : ""); break;
                    case "enter": Enter(Arg(parts, 1)); break;
                    case "pick":
                        if (!int.TryParse(Arg(parts, 2), out int position)) throw new InvalidOperationException("pick ID N: N is a number");
                        Pick(parts[1], position);
                        break;
                    case "menu": Menu(Arg(parts, 1)); break;
                    case "touch": Touch(Arg(parts, 1), Arg(parts, 2)); break;
                    case "dialog": Dialog(Arg(parts, 1)); break;
                    case "wait":
                        System.Threading.Thread.Sleep(int.TryParse(Arg(parts, 1), out int ms) ? ms : 1000);
                        WaitIdle();
                        break;
                    case "screen": break;
                    default: throw new InvalidOperationException("commands: tap ID, type ID TEXT, enter ID, pick ID N, menu ID, touch ID TEXT, dialog positive|negative|neutral, wait MS, screen, quit");
                }
            }
            catch (InvalidOperationException e) { error = e.Message; }
            catch (Exception e) when (e is TargetInvocationException || Crash == null) { error = e.GetType().Name + ": " + e.Message; }
            return (error == null ? "" : "error: " + error + "\n") + Screen();
        }

        static string Arg(string[] parts, int index) => parts.Length > index ? parts[index] : throw new InvalidOperationException(parts[0] + ": missing argument");
    }
}
