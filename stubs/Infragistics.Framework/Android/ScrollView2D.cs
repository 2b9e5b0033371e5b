// Stands for the grid vendor's Android base view ScrollView2D: a container that scrolls its content in both directions over a content size, reports the viewport to a callback and scrolls by touch drags.
using System;
using Android.Content;
using Android.Runtime;
using Android.Util;
using Android.Views;

namespace Infragistics.Xamarin.Android.DataVisualization
{
    /// <summary>Told the visible part of the content (pixels; right and bottom exclusive) whenever it moves or changes size.</summary>
    public interface IViewportChangedCallBack
    {
        void ViewportChanged(int left, int top, int right, int bottom);
    }

    public class ScrollView2D : ViewGroup
    {
        private int _contentWidth;
        private int _contentHeight;
        private IViewportChangedCallBack _callBack;
        private int _touchSlop;
        private bool _dragging;
        private float _lastX, _lastY, _downX, _downY;

        public ScrollView2D(Context context) : base(context) { Init(context); }

        public ScrollView2D(Context context, IAttributeSet attrs) : base(context, attrs) { Init(context); }

        public ScrollView2D(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs) { Init(context); }

        public ScrollView2D(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs) { Init(context); }

        public ScrollView2D(IntPtr javaReference, JniHandleOwnership transfer) : base(global::Android.App.Application.Context) { Init(Context); }

        private void Init(Context context)
        {
            _touchSlop = ViewConfiguration.Get(context).ScaledTouchSlop;
        }

        public int ContentWidth { get { return _contentWidth; } }

        public int ContentHeight { get { return _contentHeight; } }

        public void SetViewportChangedCallBack(IViewportChangedCallBack callBack)
        {
            _callBack = callBack;
        }

        /// <summary>Sets the size of the scrolled content; the scroll position is kept inside it.</summary>
        public void SetContentSize(int width, int height)
        {
            _contentWidth = Math.Max(0, width);
            _contentHeight = Math.Max(0, height);
            RequestLayout();
            if (!ClampScroll())
                NotifyViewport();
        }

        private int MaxScrollX { get { return Math.Max(0, _contentWidth - Width); } }

        private int MaxScrollY { get { return Math.Max(0, _contentHeight - Height); } }

        /// <summary>Scrolls so that (x, y) of the content is at the top-left corner, within the content's bounds.</summary>
        public override void ScrollTo(int x, int y)
        {
            base.ScrollTo(Math.Max(0, Math.Min(x, MaxScrollX)), Math.Max(0, Math.Min(y, MaxScrollY)));
        }

        protected override void OnScrollChanged(int l, int t, int oldl, int oldt)
        {
            base.OnScrollChanged(l, t, oldl, oldt);
            NotifyViewport();
        }

        private bool ClampScroll()
        {
            int x = Math.Max(0, Math.Min(ScrollX, MaxScrollX));
            int y = Math.Max(0, Math.Min(ScrollY, MaxScrollY));
            if (x == ScrollX && y == ScrollY)
                return false;
            base.ScrollTo(x, y);
            return true;
        }

        private void NotifyViewport()
        {
            if (_callBack != null && Width > 0 && Height > 0)
                _callBack.ViewportChanged(ScrollX, ScrollY, ScrollX + Width, ScrollY + Height);
        }

        /// <summary>Takes the size the specs give and measures the children at their own size (unbounded).</summary>
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            int unspecified = MeasureSpec.MakeMeasureSpec(0, MeasureSpecMode.Unspecified);
            int maxW = 0, maxH = 0;
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                child.Measure(unspecified, unspecified);
                maxW = Math.Max(maxW, child.MeasuredWidth);
                maxH = Math.Max(maxH, child.MeasuredHeight);
            }
            SetMeasuredDimension(ResolveSize(Math.Max(maxW, _contentWidth), widthMeasureSpec), ResolveSize(Math.Max(maxH, _contentHeight), heightMeasureSpec));
        }

        /// <summary>Places the children at the content's origin; the scroll position moves them on screen.</summary>
        protected override void OnLayout(bool changed, int l, int t, int r, int b)
        {
            for (int i = 0; i < ChildCount; i++)
            {
                View child = GetChildAt(i);
                child.Layout(0, 0, child.MeasuredWidth, child.MeasuredHeight);
            }
        }

        /// <summary>Keeps the scroll position inside the content when the view changes size.</summary>
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            ClampScroll();
        }

        /// <summary>Takes the gesture from the children once it moves further than the touch slop.</summary>
        public override bool OnInterceptTouchEvent(MotionEvent e)
        {
            switch (e.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    _downX = _lastX = e.GetX();
                    _downY = _lastY = e.GetY();
                    _dragging = false;
                    return false;
                case MotionEventActions.Move:
                    if (!_dragging && (Math.Abs(e.GetX() - _downX) > _touchSlop || Math.Abs(e.GetY() - _downY) > _touchSlop))
                    {
                        _dragging = true;
                        ScrollBy((int)(_lastX - e.GetX()), (int)(_lastY - e.GetY()));
                        _lastX = e.GetX();
                        _lastY = e.GetY();
                    }
                    return _dragging;
                default:
                    return _dragging;
            }
        }

        /// <summary>A drag scrolls the content with the finger.</summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            switch (e.Action & MotionEventActions.Mask)
            {
                case MotionEventActions.Down:
                    _downX = _lastX = e.GetX();
                    _downY = _lastY = e.GetY();
                    _dragging = false;
                    return true;
                case MotionEventActions.Move:
                    if (!_dragging && (Math.Abs(e.GetX() - _downX) > _touchSlop || Math.Abs(e.GetY() - _downY) > _touchSlop))
                        _dragging = true;
                    if (_dragging)
                    {
                        ScrollBy((int)(_lastX - e.GetX()), (int)(_lastY - e.GetY()));
                        _lastX = e.GetX();
                        _lastY = e.GetY();
                    }
                    return true;
                case MotionEventActions.Up:
                case MotionEventActions.Cancel:
                    _dragging = false;
                    return true;
                default:
                    return true;
            }
        }
    }
}
