// Stand-in for Android.Views.View (Android host API): a view keeps its state (id, tag, visibility, colours, handlers); it draws nothing.
using System;

namespace Android.Views
{
    public partial class View : Java.Lang.Object
    {
        public const int NoId = -1;

        public View(Android.Content.Context context) { Context = context; }

        public View(Android.Content.Context context, Android.Util.IAttributeSet attrs) : this(context) { }

        public Android.Content.Context Context { get; }

        public virtual int Id { get; set; } = NoId;

        public virtual Java.Lang.Object Tag { get; set; }

        ViewStates visibility = ViewStates.Visible;

        /// <summary>Showing or hiding a view to or from Gone asks for a new layout pass, as on Android.</summary>
        public virtual ViewStates Visibility
        {
            get => visibility;
            set
            {
                var old = visibility;
                visibility = value;
                if (old != value && (old == ViewStates.Gone || value == ViewStates.Gone)) RequestLayout();
            }
        }

        public virtual bool Enabled { get; set; } = true;

        public virtual float TranslationX { get; set; }

        public virtual float TranslationY { get; set; }

        public virtual TextAlignment TextAlignment { get; set; } = TextAlignment.Gravity;

        /// <summary>The colour set by SetBackgroundColor, null when a drawable or nothing is the background.</summary>
        public Android.Graphics.Color? BackgroundColor { get; private set; }

        /// <summary>The drawable resource set by SetBackgroundResource, 0 when none.</summary>
        public int BackgroundResource { get; private set; }

        public IViewParent Parent { get; internal set; }

        public event EventHandler Click;

        internal bool HasClickHandlers => Click != null;

        /// <summary>Calls the click handlers; true when one was attached.</summary>
        public virtual bool PerformClick()
        {
            var handler = Click;
            if (handler == null) return false;
            handler(this, EventArgs.Empty);
            return true;
        }

        public virtual void SetBackgroundColor(Android.Graphics.Color color) { BackgroundColor = color; BackgroundResource = 0; }

        public virtual void SetBackgroundResource(int resid) { BackgroundResource = resid; BackgroundColor = null; }

        /// <summary>Drawing: this host renders nothing.</summary>
        public virtual void Draw(Android.Graphics.Canvas canvas) { }

        public virtual View FindViewById(int id) => id == NoId ? null : FindViewTraversal(id);

        public T FindViewById<T>(int id) where T : View => (T)FindViewById(id);

        public View FindViewWithTag(Java.Lang.Object tag) => FindViewWithTagTraversal(tag);

        internal virtual View FindViewTraversal(int id) => Id == id ? this : null;

        internal virtual View FindViewWithTagTraversal(Java.Lang.Object tag) => tag != null && tag.Equals(Tag) ? this : null;

        /// <summary>Whether this view and all its parents are visible.</summary>
        public bool IsShown
        {
            get
            {
                for (View v = this; v != null; v = v.Parent as View)
                    if (v.Visibility != ViewStates.Visible) return false;
                return true;
            }
        }

        /// <summary>The layout_gravity the layout XML gave this view (drawers of a DrawerLayout have one).</summary>
        internal string LayoutGravity { get; set; }
    }
}
