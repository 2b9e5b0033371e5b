// Stand-in for Android.Graphics.Canvas (Android host API): the save/clip/restore state and rectangle drawing the data grid calls; nothing is rendered, but the clip stack is kept.
using System.Collections.Generic;

namespace Android.Graphics
{
    public partial class Canvas
    {
        readonly Stack<RectF> saved = new Stack<RectF>();

        /// <summary>The current clip rectangle; null when nothing clips.</summary>
        public RectF ClipBounds { get; private set; }

        /// <summary>Saves the clip; returns the save depth before the save.</summary>
        public int Save()
        {
            saved.Push(ClipBounds);
            return saved.Count - 1;
        }

        public void Restore()
        {
            if (saved.Count == 0)
                throw new Java.Lang.IllegalStateException("Underflow in restore");
            ClipBounds = saved.Pop();
        }

        /// <summary>Narrows the clip to its intersection with the rectangle; true when something is left.</summary>
        public bool ClipRect(RectF rect)
        {
            var c = ClipBounds;
            ClipBounds = c == null ? new RectF(rect.Left, rect.Top, rect.Right, rect.Bottom)
                : new RectF(System.Math.Max(c.Left, rect.Left), System.Math.Max(c.Top, rect.Top), System.Math.Min(c.Right, rect.Right), System.Math.Min(c.Bottom, rect.Bottom));
            return ClipBounds.Right > ClipBounds.Left && ClipBounds.Bottom > ClipBounds.Top;
        }

        /// <summary>Drawing: this host renders nothing.</summary>
        public void DrawRect(float left, float top, float right, float bottom, Paint paint) { }
    }
}
