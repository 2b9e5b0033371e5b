// Stand-in for Android.Widget.ArrayAdapter (Android host API): a list of items shown as their text.
using System.Collections.Generic;

namespace Android.Widget
{
    public partial class ArrayAdapter : BaseAdapter
    {
        internal readonly List<object> Items = new List<object>();

        /// <summary>
        /// The text view resource id is ignored here, while Android's ArrayAdapter inflates it for
        /// each row.
        /// </summary>
        public ArrayAdapter(Android.Content.Context context, int textViewResourceId) { Context = context; }

        public ArrayAdapter(Android.Content.Context context, int textViewResourceId, IEnumerable<object> objects) : this(context, textViewResourceId)
        {
            Items.AddRange(objects);
        }

        public Android.Content.Context Context { get; }

        /// <summary>An adapter over the string-array resource (values/*.xml) of the app.</summary>
        public static ArrayAdapter CreateFromResource(Android.Content.Context context, int textArrayResId, int textViewResId)
            => new ArrayAdapter(context, textViewResId, context.Resources.GetStringArray(textArrayResId));

        public override int Count => Items.Count;

        /// <summary>
        /// Out of range gives null here, while Android's getItem throws IndexOutOfBoundsException.
        /// </summary>
        public override object GetItem(int position) => position >= 0 && position < Items.Count ? Items[position] : null;

        public int DropDownViewResource { get; private set; }

        public void SetDropDownViewResource(int resource) { DropDownViewResource = resource; }

        public void Clear() => Items.Clear();
    }
}
