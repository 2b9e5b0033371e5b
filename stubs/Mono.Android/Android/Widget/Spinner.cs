// Stand-in for Android.Widget.Spinner (Android host API): shows its selected item in a child text view; a new selection is reported at the next layout pass, as Android does.
namespace Android.Widget
{
    public partial class Spinner : AdapterView
    {
        ISpinnerAdapter adapter;
        int selected = InvalidPosition;
        int reported = InvalidPosition;

        public Spinner(Android.Content.Context context) : base(context) { }

        public Spinner(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public virtual string Prompt { get; set; }

        public virtual ISpinnerAdapter Adapter
        {
            get => adapter;
            set
            {
                adapter = value;
                RemoveAllViews();
                reported = InvalidPosition;
                selected = adapter != null && adapter.Count > 0 ? 0 : InvalidPosition;
                if (selected != InvalidPosition) AddView(new TextView(Context) { Text = ItemText(selected) });
                Android.App.AndroidHost.RequestLayout(this);
            }
        }

        public int SelectedItemPosition => selected;

        public object SelectedItem => adapter?.GetItem(selected);

        public int Count => adapter?.Count ?? 0;

        public virtual void SetSelection(int position)
        {
            if (adapter == null || position < 0 || position >= adapter.Count) return;
            selected = position;
            if (GetChildAt(0) is TextView tv) tv.Text = ItemText(position);
            Android.App.AndroidHost.RequestLayout(this);
        }

        internal string ItemText(int position) => adapter?.GetItem(position)?.ToString() ?? "";

        /// <summary>The layout pass: reports a selection not yet reported to ItemSelected.</summary>
        internal void ReportSelection()
        {
            if (selected == reported || selected == InvalidPosition) return;
            reported = selected;
            OnItemSelected(GetChildAt(0), selected);
        }
    }
}
