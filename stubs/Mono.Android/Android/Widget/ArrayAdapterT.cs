// Stand-in for Android.Widget.ArrayAdapter<T> (Android host API).
using System.Collections.Generic;
using System.Linq;

namespace Android.Widget
{
    public partial class ArrayAdapter<T> : ArrayAdapter
    {
        public ArrayAdapter(Android.Content.Context context, int textViewResourceId) : base(context, textViewResourceId) { }

        public ArrayAdapter(Android.Content.Context context, int textViewResourceId, IList<T> objects)
            : base(context, textViewResourceId, objects.Cast<object>()) { }

        public ArrayAdapter(Android.Content.Context context, int textViewResourceId, T[] objects)
            : base(context, textViewResourceId, objects.Cast<object>()) { }

        public new T GetItem(int position) => (T)base.GetItem(position);

        /// <summary>
        /// This only appends, while Android's add also notifies data-set observers.
        /// </summary>
        public void Add(T item) => Items.Add(item);
    }
}
