// Stand-in for Android.Widget.AdapterView (Android host API): a view group whose selection raises ItemSelected.
using System;

namespace Android.Widget
{
    public abstract partial class AdapterView : Android.Views.ViewGroup
    {
        public const int InvalidPosition = -1;

        protected AdapterView(Android.Content.Context context) : base(context) { }

        protected AdapterView(Android.Content.Context context, Android.Util.IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemSelectedEventArgs> ItemSelected;

        public event EventHandler<NothingSelectedEventArgs> NothingSelected;

        protected void OnItemSelected(Android.Views.View view, int position)
        {
            // The id passed is the position itself, where Android asks the adapter's getItemId for
            // it.
            ItemSelected?.Invoke(this, new ItemSelectedEventArgs(this, view, position, position));
        }

        protected void OnNothingSelected() { NothingSelected?.Invoke(this, new NothingSelectedEventArgs(this)); }

        public partial class ItemSelectedEventArgs : EventArgs
        {
            public ItemSelectedEventArgs(AdapterView parent, Android.Views.View view, int position, long id)
            {
                Parent = parent;
                View = view;
                Position = position;
                Id = id;
            }

            public AdapterView Parent { get; }

            public Android.Views.View View { get; }

            public int Position { get; }

            public long Id { get; }
        }

        public partial class NothingSelectedEventArgs : EventArgs
        {
            public NothingSelectedEventArgs(AdapterView parent) { Parent = parent; }

            public AdapterView Parent { get; }
        }
    }
}
