// Stands for the grid vendor's Android base view SimpleViewGroup: a view group whose subclasses measure each child into a frame (MeasureView) and whose layout places the children at those frames.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Infragistics.Portable
{
    public class SimpleViewGroup : ViewGroup
    {
        private readonly Dictionary<View, int[]> _frames = new Dictionary<View, int[]>();

        public SimpleViewGroup(Context context) : base(context) { }

        public SimpleViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        /// <summary>Takes the size the specs give (nothing when unspecified).</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(0, widthMeasureSpec), GetDefaultSize(0, heightMeasureSpec));
        }

        /// <summary>
        /// Measures the child to exactly the given size and records its frame (in this view's
        /// coordinates); the next layout pass places it there.
        /// </summary>
        protected void MeasureView(View child, int left, int top, int width, int height)
        {
            if (child == null)
                return;
            width = Math.Max(0, width);
            height = Math.Max(0, height);
            child.Measure(MeasureSpec.MakeMeasureSpec(width, MeasureSpecMode.Exactly), MeasureSpec.MakeMeasureSpec(height, MeasureSpecMode.Exactly));
            _frames[child] = new[] { left, top, width, height };
        }

        /// <summary>Places every child at the frame MeasureView recorded for it; children never measured keep their place.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                int[] frame;
                if (_frames.TryGetValue(child, out frame))
                    child.Layout(frame[0], frame[1], frame[0] + frame[2], frame[1] + frame[3]);
            }
        }

        public override void RemoveView(View view)
        {
            _frames.Remove(view);
            base.RemoveView(view);
        }
    }
}
