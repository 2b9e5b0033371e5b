// Stand-in for Android.Widget.LinearLayout (Android host API): a row or column of children sized by their layout parameters and weights, as the data grid's summary cell uses it.
using System;
using Android.Views;

namespace Android.Widget
{
    public partial class LinearLayout
    {
        public new partial class LayoutParams : ViewGroup.MarginLayoutParams
        {
            public LayoutParams(int width, int height) : base(width, height) { }

            public LayoutParams(int width, int height, float weight) : base(width, height) { Weight = weight; }

            public LayoutParams(ViewGroup.LayoutParams source) : base(source) { }

            public float Weight { get; set; }

            public GravityFlags Gravity { get; set; } = GravityFlags.NoGravity;
        }

        Orientation orientation = Orientation.Horizontal;

        public Orientation Orientation
        {
            get => orientation;
            set { orientation = value; RequestLayout(); }
        }

        public GravityFlags Gravity { get; private set; } = GravityFlags.Start | GravityFlags.Top;

        public void SetGravity(GravityFlags gravity)
        {
            Gravity = gravity;
            RequestLayout();
        }

        static int ChildSpec(int parentSpec, int padding, int childSize)
        {
            int size = Math.Max(0, MeasureSpec.GetSize(parentSpec) - padding);
            var mode = MeasureSpec.GetMode(parentSpec);
            if (childSize >= 0)
                return MeasureSpec.MakeMeasureSpec(childSize, MeasureSpecMode.Exactly);
            if (childSize == ViewGroup.LayoutParams.MatchParent)
                return mode == MeasureSpecMode.Unspecified ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified) : MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.Exactly);
            return mode == MeasureSpecMode.Unspecified ? MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified) : MeasureSpec.MakeMeasureSpec(size, MeasureSpecMode.AtMost);
        }

        /// <summary>
        /// Measures the children along the orientation: fixed and wrapped children first, then the
        /// space left is shared among weighted children in proportion to their weights.
        /// </summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            bool horizontal = orientation == Orientation.Horizontal;
            int mainSpec = horizontal ? widthMeasureSpec : heightMeasureSpec;
            int crossSpec = horizontal ? heightMeasureSpec : widthMeasureSpec;
            int mainPadding = horizontal ? PaddingLeft + PaddingRight : PaddingTop + PaddingBottom;
            int crossPadding = horizontal ? PaddingTop + PaddingBottom : PaddingLeft + PaddingRight;
            int used = 0, cross = 0;
            float totalWeight = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone) continue;
                var lp = child.LayoutParameters ?? new LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                float weight = (lp as LayoutParams)?.Weight ?? 0;
                int mainSize = horizontal ? lp.Width : lp.Height;
                int crossSize = horizontal ? lp.Height : lp.Width;
                // Only weighted children whose main size is 0 wait for a share of the space left.
                // Android's LinearLayout also gives extra space to weighted children with a
                // wrapped or fixed size, and it reads weightSum. In this stub such children are
                // measured once, as fixed ones, and get no share.
                if (weight > 0 && mainSize == 0)
                {
                    totalWeight += weight;
                    continue;
                }
                // Child margins are ignored here and in OnLayout, although the parameters carry
                // them; Android's LinearLayout adds them to each child's size and position.
                int ms = ChildSpec(mainSpec, mainPadding + used, mainSize);
                int cs = ChildSpec(crossSpec, crossPadding, crossSize);
                if (horizontal) child.Measure(ms, cs); else child.Measure(cs, ms);
                used += horizontal ? child.MeasuredWidth : child.MeasuredHeight;
                cross = Math.Max(cross, horizontal ? child.MeasuredHeight : child.MeasuredWidth);
            }
            int mainAvailable = MeasureSpec.GetMode(mainSpec) == MeasureSpecMode.Unspecified ? used : Math.Max(0, MeasureSpec.GetSize(mainSpec) - mainPadding);
            int remaining = Math.Max(0, mainAvailable - used);
            if (totalWeight > 0)
            {
                for (int i = 0; i < ChildCount; i++)
                {
                    var child = GetChildAt(i);
                    var lp = child.LayoutParameters as LayoutParams;
                    if (child.Visibility == ViewStates.Gone || lp == null || lp.Weight <= 0 || (horizontal ? lp.Width : lp.Height) != 0) continue;
                    // Each share is cut from the same remaining, so truncated pixels are lost. For
                    // example, 10 px over three weights of 1 gives 3, 3 and 3. Android passes each
                    // leftover on to the later children, giving 3, 3 and 4.
                    int share = (int)(remaining * lp.Weight / totalWeight);
                    int ms = MeasureSpec.MakeMeasureSpec(share, MeasureSpecMode.Exactly);
                    int cs = ChildSpec(crossSpec, crossPadding, horizontal ? lp.Height : lp.Width);
                    if (horizontal) child.Measure(ms, cs); else child.Measure(cs, ms);
                    used += share;
                    cross = Math.Max(cross, horizontal ? child.MeasuredHeight : child.MeasuredWidth);
                }
            }
            int w = horizontal ? used + mainPadding : cross + crossPadding;
            int h = horizontal ? cross + crossPadding : used + mainPadding;
            SetMeasuredDimension(ResolveSize(w, widthMeasureSpec), ResolveSize(h, heightMeasureSpec));
        }

        /// <summary>Places the measured children one after the other, aligned across by the layout's (or child's) gravity.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            bool horizontal = orientation == Orientation.Horizontal;
            // Children always start at the leading padding. Unlike Android, this stub does not
            // apply the layout's gravity along the main axis, and it resolves start and end as
            // left and right without regard to the layout direction.
            int pos = horizontal ? PaddingLeft : PaddingTop;
            int crossStart = horizontal ? PaddingTop : PaddingLeft;
            int crossSpace = horizontal ? (b - t) - PaddingTop - PaddingBottom : (r - l) - PaddingLeft - PaddingRight;
            for (int i = 0; i < ChildCount; i++)
            {
                var child = GetChildAt(i);
                if (child.Visibility == ViewStates.Gone) continue;
                var g = (child.LayoutParameters as LayoutParams)?.Gravity ?? GravityFlags.NoGravity;
                if (g == GravityFlags.NoGravity) g = Gravity;
                int w = child.MeasuredWidth, h = child.MeasuredHeight;
                int crossSize = horizontal ? h : w;
                int crossOffset = crossStart;
                int axis = horizontal ? ((int)g >> 4) & 7 : (int)g & 7;
                if (axis == 1) crossOffset += (crossSpace - crossSize) / 2;      // centre
                else if (axis == 5) crossOffset += crossSpace - crossSize;       // bottom/right
                if (horizontal)
                {
                    child.Layout(pos, crossOffset, pos + w, crossOffset + h);
                    pos += w;
                }
                else
                {
                    child.Layout(crossOffset, pos, crossOffset + w, pos + h);
                    pos += h;
                }
            }
        }
    }
}
