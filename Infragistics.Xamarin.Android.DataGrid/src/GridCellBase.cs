/*
 * Base view for every grid cell type here: it can host a grey placeholder bar that subclasses show
 * while content is pending, and it turns touch sequences into cell clicks. A subclass opts into
 * the placeholder by returning true from IsPlaceholderSupported. CreatePlaceholderVisual must run
 * before UpdatePlaceholderVisualOpacity, which uses _placeholder without a null check.
 * UpdatePlaceholderSize and UpdatePlaceholderGravity store the size and gravity fields that
 * MeasurePlaceholder reads when a subclass calls it from OnMeasure. On touch, Down records the
 * start point, Move clears the click if the finger drifts past the touch slop, and Up reports the
 * click to the action manager.
 */
using Android.Content;
using Android.Graphics;
using Android.Widget;

using Infragistics.Portable;
using Infragistics.Controls.Grid;
using System;
using Android.Views;
using Infragistics.Portable.Graphics.Media;
using Android.Text;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls.Grid;

namespace Infragistics.Controls.Grids
{
    internal class GridCellBase : SimpleViewGroup, Infragistics.Controls.Grid.Implementation.INativeCell
    {
        private ICellActionManager _actionManager;
        /// <summary>
        /// One generator shared by all cells, so placeholder bars in neighbouring cells get
        /// different random widths.
        /// </summary>
        private static Random _rand = new Random();
        private bool _canRenderPlaceholderContent = false;
        private PlaceholderView _placeholder;
        private GravityFlags _placeholderGravity;
        private double _placeholderWidth;
        private double _placeholderHeight;

        /// <summary>
        /// Start position, pointer id and click flag of the touch sequence in progress, written on
        /// Down and read on Move and Up.
        /// </summary>
        private float DownX;
        private float DownY;
        private bool _isClick;
        private int _activePointer;
        /// <summary>
        /// -1 means not read yet. The first cell constructed loads the value from the platform, and
        /// later cells reuse it.
        /// </summary>
        private static int _touchSlop = -1;

        internal PinnedPositions Pinned { get; set; }
             
        public GridCellBase(Context context) : base(context)
        {
            if (_touchSlop == -1)
                _touchSlop = ViewConfiguration.Get(context).ScaledPagingTouchSlop;
        }

        public bool CanRenderPlaceholderContent
        {
            get { return _canRenderPlaceholderContent; }
            set { _canRenderPlaceholderContent = value; }
        }

        internal virtual bool IsPlaceholderSupported
        {
            get
            {
                return false;
            }
        }

        internal virtual bool IsHeaderCell
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The bar is inserted at child index 0, so it sits beneath content views that subclasses
        /// add in their constructors. It starts at opacity 0 and stays invisible until
        /// UpdatePlaceholderVisualOpacity is called.
        /// </summary>
        internal virtual void CreatePlaceholderVisual()
        {
            if (!IsPlaceholderSupported)
                return;
            
            _canRenderPlaceholderContent = true;
            _placeholder = new PlaceholderView(Context);
            _placeholderGravity = GravityFlags.Left | GravityFlags.CenterVertical;
            _placeholder.Color = Android.Graphics.Color.Argb(120, 120, 120, 120);
            _placeholder.Opacity = 0;
            AddView(_placeholder, 0);
        }

        internal virtual void UpdatePlaceholderVisualOpacity(double opacity)
        {
            if (!IsPlaceholderSupported)
                return;

            // Caller opacity is scaled by 0.2. A request of 1.0 stores 0.2, which PlaceholderView
            // turns into paint alpha 51.
            _placeholder.Opacity = ((float)opacity * 0.2f);
        }

        /// <summary>
        /// Places the bar inside the given rectangle using the stored gravity, testing the vertical
        /// and horizontal parts separately. Example: top 0, height 40, bar height 12,
        /// CenterVertical gives top = 0 + 20 - 6 = 14. Does nothing until CreatePlaceholderVisual
        /// has made the bar.
        /// </summary>
        internal virtual void MeasurePlaceholder(int left, int top, int width, int height)
        {
            if (_placeholder != null)
            {
                double placeholderWidth = _placeholderWidth;
                double placeholderHeight = _placeholderHeight;
                var vertGravity = _placeholderGravity & GravityFlags.VerticalGravityMask;
                var horzGravity = _placeholderGravity & GravityFlags.HorizontalGravityMask;

                if (vertGravity == GravityFlags.CenterVertical)
                {
                    top = (int)(top + height / 2.0d - placeholderHeight / 2.0d);
                }
                else if (vertGravity == GravityFlags.Bottom)
                {
                    // Bottom gravity puts the bar's bottom edge on the rectangle's bottom edge.
                    top = (int)(top + height - placeholderHeight);
                }

                if (horzGravity == GravityFlags.Center)
                {
                    left = (int)(left + width / 2.0d - placeholderWidth / 2.0d);
                }
                else if (horzGravity == GravityFlags.Right)
                {
                    // Right gravity puts the bar's right edge on the rectangle's right edge.
                    left = (int)(left + width - placeholderWidth);
                }

                MeasureView(_placeholder, left, top, (int)placeholderWidth, (int)placeholderHeight);

            }
        }

        /// <summary>
        /// The bar height follows the model's font size, or 12 converted to font pixels when no
        /// size is set. A width already inside the allowed range is kept, so repeated calls do not
        /// make the bar jump. Otherwise a random width is chosen; the starting width of 0 is below
        /// any positive minimum, so the first call always draws one.
        /// </summary>
        internal virtual void UpdatePlaceholderSize(CellModel model)
        {
            if (!IsPlaceholderSupported)
                return;

            var fontSize = Infragistics.Portable.DeviceUtils.ToFontPixelUnits(12);
            if (model.FontInfo != null && !double.IsNaN(model.FontInfo.FontSize))
                fontSize = model.FontInfo.FontSize;

            if (_placeholderHeight != fontSize)
                _placeholderHeight = fontSize;

            // Example: model Width 100 and Height 50 give range 20 to 30. A random draw of 0.5
            // yields 0.5 * 10 + 20 = 25.
            var minWidth = model.Width * 0.2;
            var maxWidth = model.Height * 0.6;
            if (_placeholderWidth >= minWidth && _placeholderWidth <= maxWidth)
                return;

            var r = _rand.NextDouble();
            var width = (r * (maxWidth - minWidth)) + minWidth;
            if (_placeholderWidth != width)
                _placeholderWidth = width;
            
        }

        internal virtual void UpdatePlaceholderGravity(GravityFlags gravity)
        {
            if (!IsPlaceholderSupported)
                return;

            _placeholderGravity = gravity;
        }

        internal virtual void UpdatePlaceholderColor(Brush foreground)
        {
            if (!IsPlaceholderSupported)
                return;
        }


        /// <summary>
        /// Receives click notifications. With no manager set, only header cells track touches, and
        /// Up reports nothing.
        /// </summary>
        public void SetActionManager(ICellActionManager actionManager)
        {
            _actionManager = actionManager;
            
        }


        /// <summary>
        /// Always returns true, so the cell consumes the whole gesture. Android only delivers the
        /// later Move and Up events to a view that accepted the Down.
        /// </summary>
        public override bool OnTouchEvent(MotionEvent e)
        {
            base.OnTouchEvent(e);

            // Parsed as (manager set and wanting clicks) or header cell.
            if (_actionManager != null && _actionManager.IsClickActionDesired || IsHeaderCell)
            {
                // The mask strips the pointer-index bits, so secondary-pointer variants fall
                // through the switch.
                MotionEventActions action = e.Action & MotionEventActions.Mask;
                switch (action)
                {
                    case MotionEventActions.Down:
                        {
                            _isClick = true;
                            // Remembers the first finger's id, so Move tracks that same finger
                            // even if others join.
                            _activePointer = e.GetPointerId(0);
                            int pointerIndex = e.FindPointerIndex(_activePointer);
                            DownX = e.GetX(pointerIndex);
                            DownY = e.GetY(pointerIndex);
                            break;
                        }
                    case MotionEventActions.Move:
                        {

                            int pointerIndex = e.FindPointerIndex(_activePointer);

                            // A negative index means the tracked finger is no longer in the event,
                            // so the gesture cannot count as a click.
                            if (pointerIndex < 0)
                            {
                                _isClick = false;
                                break;
                            }

                            float currentX = e.GetX(pointerIndex);
                            float currentY = e.GetY(pointerIndex);


                            // Example: with a slop of 16 px, moving 20 px horizontally cancels the
                            // click; moving 10 px in each direction does not.
                            if (System.Math.Abs(currentX - DownX) > _touchSlop ||
                                System.Math.Abs(currentY - DownY) > _touchSlop)
                                _isClick = false;

                            break;
                        }
                    case MotionEventActions.Up:
                        {
                            if (_isClick && _actionManager != null)
                            {
                                _actionManager.ClickCell();
                                // A group header cell is its own expansion indicator; the grid
                                // ignores this for other cells.
                                _actionManager.ClickExpansionIndicator();
                            }

                            break;
                        }
                }

            }

            return true;
        }
        
    }

    /// <summary>
    /// Fills its whole bounds with one colour. The Paint is built lazily in OnDraw, and its alpha
    /// is recomputed only after Opacity changes.
    /// </summary>
    internal class PlaceholderView : View
    {
        private Paint _p;
        private Android.Graphics.Color _color;
        private float _opacity = 1;
        private bool _alphaDirty = true;

        public PlaceholderView(Context context) : base(context)
        {

        }

        public Android.Graphics.Color Color
        {
            get
            {
                return _color;
            }
            set
            {
                _color = value;
                // Dropping the cached paint makes the next OnDraw build a new one with this
                // colour.
                _p = null;
                Invalidate();
            }
        }

        public float Opacity
        {
            get
            {
                return _opacity;
            }
            set
            {
                // Marks the alpha stale, so OnDraw recomputes it from the new opacity.
                _alphaDirty = true;
                _opacity = value;
                Invalidate();
            }
        }

        protected override void OnDraw(Canvas canvas)
        {
            base.OnDraw(canvas);

            int width = Width;
            int height = Height;

            if (_p == null)
            {
                _p = new Paint();
                _p.Color = _color;
            }
            if (_alphaDirty)
            {
                _alphaDirty = false;
                // Converts 0–1 opacity to 0–255 alpha; for example, 0.2 rounds to 51.
                _p.Alpha = (int)System.Math.Round(_opacity * 255.0);
            }

            canvas.DrawRect(0, 0, width, height, _p);
        }
    }
}
