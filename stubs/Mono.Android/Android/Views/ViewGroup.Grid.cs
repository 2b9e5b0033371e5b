// Stand-in for Android.Views.ViewGroup (Android host API): layout parameters, child drawing, z-order and touch dispatch to children, as the data grid calls them.
namespace Android.Views
{
    public partial class ViewGroup
    {
        View touchTarget;

        /// <summary>The size a child asks of its parent: a pixel size, MatchParent or WrapContent.</summary>
        public partial class LayoutParams : Java.Lang.Object
        {
            public const int MatchParent = -1;
            public const int FillParent = -1;
            public const int WrapContent = -2;

            public LayoutParams(int width, int height)
            {
                Width = width;
                Height = height;
            }

            public LayoutParams(LayoutParams source) : this(source.Width, source.Height) { }

            public int Width { get; set; }

            public int Height { get; set; }
        }

        public partial class MarginLayoutParams : LayoutParams
        {
            public MarginLayoutParams(int width, int height) : base(width, height) { }

            public MarginLayoutParams(LayoutParams source) : base(source) { }

            public int LeftMargin { get; set; }
            public int TopMargin { get; set; }
            public int RightMargin { get; set; }
            public int BottomMargin { get; set; }

            public void SetMargins(int left, int top, int right, int bottom)
            {
                LeftMargin = left;
                TopMargin = top;
                RightMargin = right;
                BottomMargin = bottom;
            }
        }

        /// <summary>The measure spec of a child from its parent's spec, the parent's padding and the child's LayoutParams size.</summary>
        public static int GetChildMeasureSpec(int spec, int padding, int childDimension)
        {
            int size = System.Math.Max(0, MeasureSpec.GetSize(spec) - padding);
            var mode = MeasureSpec.GetMode(spec);
            if (childDimension >= 0)
                return MeasureSpec.MakeMeasureSpec(childDimension, MeasureSpecMode.Exactly);
            if (mode == MeasureSpecMode.Unspecified)
                return MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            if (childDimension == LayoutParams.MatchParent && mode == MeasureSpecMode.Exactly)
                return MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.Exactly);
            return MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.AtMost);
        }

        /// <summary>
        /// A group without a layout of its own stacks its children as a frame does: each child is
        /// measured by its LayoutParams (match-parent width, wrap-content height when it has none)
        /// and the group wraps the largest.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int maxW = 0, maxH = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                var lp = child.LayoutParameters;
                int cw = lp?.Width ?? LayoutParams.MatchParent, ch = lp?.Height ?? LayoutParams.WrapContent;
                child.Measure(GetChildMeasureSpec(widthMeasureSpec, PaddingLeft + PaddingRight, cw), GetChildMeasureSpec(heightMeasureSpec, PaddingTop + PaddingBottom, ch));
                maxW = System.Math.Max(maxW, child.MeasuredWidth);
                maxH = System.Math.Max(maxH, child.MeasuredHeight);
            }
            SetMeasuredDimension(ResolveSize(maxW + PaddingLeft + PaddingRight, widthMeasureSpec), ResolveSize(maxH + PaddingTop + PaddingBottom, heightMeasureSpec));
        }

        /// <summary>Places every child at the top-left of the padded area with its measured size.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone)
                    continue;
                child.Layout(PaddingLeft, PaddingTop, PaddingLeft + child.MeasuredWidth, PaddingTop + child.MeasuredHeight);
            }
        }

        /// <summary>Draws one child (this host renders nothing; the child's Draw is still called).</summary>
        protected virtual bool DrawChild(Android.Graphics.Canvas canvas, View child, long drawingTime)
        {
            child.Draw(canvas);
            return false;
        }

        /// <summary>Moves the child to the end of the child list.</summary>
        public virtual void BringChildToFront(View child)
        {
            if (child == null || child.Parent != this || GetChildAt(ChildCount - 1) == child)
                return;
            RemoveView(child);
            AddView(child);
        }

        /// <summary>Whether this group takes a touch away from its children.</summary>
        public virtual bool OnInterceptTouchEvent(MotionEvent e) => false;

        /// <summary>
        /// Hands a touch to the topmost child under it (in the child's coordinates, this group's scroll
        /// taken into account); the child that takes the Down gets the rest of the gesture. When no
        /// child takes it, or this group intercepts it, the group's own OnTouchEvent gets it.
        /// </summary>
        public override bool DispatchTouchEvent(MotionEvent e)
        {
            if (!Enabled)
                return false;
            var action = e.Action & MotionEventActions.Mask;
            if (action == MotionEventActions.Down)
            {
                touchTarget = null;
                if (!OnInterceptTouchEvent(e))
                {
                    float x = e.GetX() + ScrollX, y = e.GetY() + ScrollY;
                    for (int i = ChildCount - 1; i >= 0; i--)
                    {
                        var child = GetChildAt(i);
                        if (child.Visibility != ViewStates.Visible || x < child.Left || x >= child.Right || y < child.Top || y >= child.Bottom)
                            continue;
                        if (DispatchToChild(child, e))
                        {
                            touchTarget = child;
                            return true;
                        }
                    }
                }
                return OnTouchEvent(e);
            }
            if (touchTarget != null)
            {
                if (OnInterceptTouchEvent(e))
                {
                    var cancel = MotionEvent.Obtain(e);
                    cancel.Action = MotionEventActions.Cancel;
                    DispatchToChild(touchTarget, cancel);
                    touchTarget = null;
                    return true;
                }
                var target = touchTarget;
                if (action == MotionEventActions.Up || action == MotionEventActions.Cancel)
                    touchTarget = null;
                return DispatchToChild(target, e);
            }
            return OnTouchEvent(e);
        }

        bool DispatchToChild(View child, MotionEvent e)
        {
            var copy = MotionEvent.Obtain(e);
            copy.OffsetLocation(ScrollX - child.Left, ScrollY - child.Top);
            return child.DispatchTouchEvent(copy);
        }
    }
}
