// Stand-in for Android.Views.View (Android host API): the measure/layout pass, padding, scrolling, alpha, layout parameters, posting and touch members the data grid calls.
using System;

namespace Android.Views
{
    public partial class View
    {
        int left, top, right, bottom;
        int measuredWidth, measuredHeight;
        int paddingLeft, paddingTop, paddingRight, paddingBottom;
        int scrollX, scrollY;
        float alpha = 1f;
        ViewGroup.LayoutParams layoutParameters;

        /// <summary>Measure specs: a size in the low 30 bits and a MeasureSpecMode in the top two.</summary>
        public static partial class MeasureSpec
        {
            const int ModeMask = unchecked((int)0xC0000000);

            public static int MakeMeasureSpec(int size, MeasureSpecMode mode) => (size & ~ModeMask) | ((int)mode & ModeMask);

            public static int GetSize(int measureSpec) => measureSpec & ~ModeMask;

            public static MeasureSpecMode GetMode(int measureSpec) => (MeasureSpecMode)(measureSpec & ModeMask);
        }

        public int Left => left;

        public int Top => top;

        public int Right => right;

        public int Bottom => bottom;

        public int Width => right - left;

        public int Height => bottom - top;

        public int MeasuredWidth => measuredWidth;

        public int MeasuredHeight => measuredHeight;

        public bool IsLayoutRequested { get; private set; } = true;

        /// <summary>Asks the view for its size within the given specs (calls OnMeasure).</summary>
        public void Measure(int widthMeasureSpec, int heightMeasureSpec)
        {
            OnMeasure(widthMeasureSpec, heightMeasureSpec);
        }

        /// <summary>By default a view takes the size the specs give (its minimum when unspecified).</summary>
        protected virtual void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            SetMeasuredDimension(GetDefaultSize(SuggestedMinimumWidth, widthMeasureSpec), GetDefaultSize(SuggestedMinimumHeight, heightMeasureSpec));
        }

        protected virtual int SuggestedMinimumWidth => 0;

        protected virtual int SuggestedMinimumHeight => 0;

        public static int GetDefaultSize(int size, int measureSpec)
        {
            return MeasureSpec.GetMode(measureSpec) == MeasureSpecMode.Unspecified ? size : MeasureSpec.GetSize(measureSpec);
        }

        public static int ResolveSize(int size, int measureSpec)
        {
            int specSize = MeasureSpec.GetSize(measureSpec);
            switch (MeasureSpec.GetMode(measureSpec))
            {
                case MeasureSpecMode.Exactly: return specSize;
                case MeasureSpecMode.AtMost: return Math.Min(size, specSize);
                default: return size;
            }
        }

        protected void SetMeasuredDimension(int measuredWidth, int measuredHeight)
        {
            this.measuredWidth = measuredWidth;
            this.measuredHeight = measuredHeight;
        }

        /// <summary>Places the view at the given edges (parent coordinates); calls OnSizeChanged when its size changes, then OnLayout.</summary>
        public void Layout(int l, int t, int r, int b)
        {
            bool changed = l != left || t != top || r != right || b != bottom;
            int oldWidth = Width, oldHeight = Height;
            left = l;
            top = t;
            right = r;
            bottom = b;
            if (oldWidth != Width || oldHeight != Height)
                OnSizeChanged(Width, Height, oldWidth, oldHeight);
            OnLayout(changed, l, t, r, b);
            IsLayoutRequested = false;
        }

        protected virtual void OnLayout(bool changed, int left, int top, int right, int bottom) { }

        protected virtual void OnSizeChanged(int w, int h, int oldw, int oldh) { }

        /// <summary>Marks this view and its parents as needing a new layout pass.</summary>
        public virtual void RequestLayout()
        {
            IsLayoutRequested = true;
            (Parent as View)?.RequestLayout();
        }

        /// <summary>Drawing: this host renders nothing, so there is nothing to redraw.</summary>
        public void Invalidate() { }

        protected virtual void OnDraw(Android.Graphics.Canvas canvas) { }

        public int PaddingLeft => paddingLeft;

        public int PaddingTop => paddingTop;

        public int PaddingRight => paddingRight;

        public int PaddingBottom => paddingBottom;

        public virtual void SetPadding(int left, int top, int right, int bottom)
        {
            if (left == paddingLeft && top == paddingTop && right == paddingRight && bottom == paddingBottom)
                return;
            paddingLeft = left;
            paddingTop = top;
            paddingRight = right;
            paddingBottom = bottom;
            RequestLayout();
        }

        public int ScrollX
        {
            get => scrollX;
            set => ScrollTo(value, scrollY);
        }

        public int ScrollY
        {
            get => scrollY;
            set => ScrollTo(scrollX, value);
        }

        /// <summary>Moves the view's content so that (x, y) is at its top-left corner.</summary>
        public virtual void ScrollTo(int x, int y)
        {
            if (x == scrollX && y == scrollY)
                return;
            int oldX = scrollX, oldY = scrollY;
            scrollX = x;
            scrollY = y;
            OnScrollChanged(x, y, oldX, oldY);
        }

        public virtual void ScrollBy(int x, int y) => ScrollTo(scrollX + x, scrollY + y);

        protected virtual void OnScrollChanged(int l, int t, int oldl, int oldt) { }

        Android.Graphics.Drawables.Drawable background;

        /// <summary>
        /// The drawable background; setting it replaces a background colour or resource, and
        /// SetBackgroundColor/SetBackgroundResource replace it (at most one of the three is set).
        /// </summary>
        public Android.Graphics.Drawables.Drawable Background
        {
            get => BackgroundColor == null && BackgroundResource == 0 ? background : null;
            set
            {
                background = value;
                BackgroundColor = null;
                BackgroundResource = 0;
            }
        }

        public virtual float Alpha
        {
            get => alpha;
            set => alpha = value;
        }

        public virtual ViewGroup.LayoutParams LayoutParameters
        {
            get => layoutParameters;
            set
            {
                layoutParameters = value;
                RequestLayout();
            }
        }

        /// <summary>Runs the action later on the UI thread.</summary>
        public bool Post(Action action) => new Android.OS.Handler(Android.OS.Looper.MainLooper).Post(action);

        public bool PostDelayed(Action action, long delayMillis) => new Android.OS.Handler(Android.OS.Looper.MainLooper).PostDelayed(action, delayMillis);

        /// <summary>Moves this view to the top of its parent's children (drawn last, touched first).</summary>
        public void BringToFront() => (Parent as ViewGroup)?.BringChildToFront(this);

        public bool IsFocused { get; private set; }

        public bool RequestFocus()
        {
            IsFocused = true;
            return true;
        }

        /// <summary>Handles a touch on this view; false when it does not.</summary>
        public virtual bool OnTouchEvent(MotionEvent e) => false;

        /// <summary>Delivers a touch (in this view's coordinates) to the view.</summary>
        public virtual bool DispatchTouchEvent(MotionEvent e) => Enabled && OnTouchEvent(e);
    }
}
