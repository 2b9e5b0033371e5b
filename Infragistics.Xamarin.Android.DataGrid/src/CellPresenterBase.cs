using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Graphics.Media;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Base of the cell presenters: one presenter per cell model, holding the native cell that
    /// shows it. ModelUpdated pushes the model's state into the cell before each layout pass.
    /// </summary>
    internal abstract class CellPresenterBase : ICellPresenter
    {
        private readonly GridCellBase _cell;
        private Brush _background;
        private Brush _border;
        private (int Left, int Top, int Right, int Bottom) _borderWidths;
        private bool _backgroundSet;
        private CellBorderDrawable _borderDrawable;

        protected CellPresenterBase(GridCellBase cell)
        {
            _cell = cell;
        }

        public INativeCell NativeCell
        {
            get { return _cell; }
        }

        /// <summary>
        /// Applies what every kind of cell shares: the tap target, the pinned side used for
        /// clipping, the placeholder, background, opacity and padding. Subclasses add their
        /// content after calling this.
        /// </summary>
        public virtual void ModelUpdated(CellModel model)
        {
            // Taps on the cell reach the grid through the model's action manager.
            _cell.SetActionManager(model.ActionManager);
            _cell.Pinned = model.Path.Pinned;

            if (model.IsPlaceholdContentNeeded)
            {
                if (!_cell.CanRenderPlaceholderContent)
                {
                    _cell.CreatePlaceholderVisual();
                }
                _cell.UpdatePlaceholderSize(model);
            }

            // The resolved background already carries the selection blend and the pinned and
            // sticky row colours, and the resolved border the activation blend; they are only
            // pushed to the view when they changed.
            Brush background = model.ActualBackground;
            Brush border = model.ActualBorder;
            var borderWidths = model.ActivationStatus > 0 && model.ActivationBorder != null
                ? (model.ActivationBorderLeftWidth, model.ActivationBorderTopWidth, model.ActivationBorderRightWidth, model.ActivationBorderBottomWidth)
                : (model.BorderLeftWidth, model.BorderTopWidth, model.BorderRightWidth, model.BorderBottomWidth);
            if (!_backgroundSet || !Equals(background, _background) || !Equals(border, _border) || borderWidths != _borderWidths)
            {
                _backgroundSet = true;
                _background = background;
                _border = border;
                _borderWidths = borderWidths;
                UpdateBackground();
            }

            _cell.Alpha = (float)model.ActualOpacity;
            _cell.SetPadding(model.ActualPaddingLeft, model.ActualPaddingTop, model.ActualPaddingRight, model.ActualPaddingBottom);
        }

        /// <summary>
        /// A cell without a border gets a plain background colour; one with a border gets a
        /// drawable that paints both.
        /// </summary>
        private void UpdateBackground()
        {
            if (_border == null || _borderWidths == (0, 0, 0, 0))
            {
                _cell.SetBackgroundColor(AndroidAPIConverter.GetDroidColor(_background));
                return;
            }

            if (_borderDrawable == null)
            {
                _borderDrawable = new CellBorderDrawable();
            }
            _borderDrawable.BackgroundColor = AndroidAPIConverter.GetDroidColor(_background);
            _borderDrawable.BorderColor = AndroidAPIConverter.GetDroidColor(_border);
            _borderDrawable.BorderLeftWidth = _borderWidths.Left;
            _borderDrawable.BorderTopWidth = _borderWidths.Top;
            _borderDrawable.BorderRightWidth = _borderWidths.Right;
            _borderDrawable.BorderBottomWidth = _borderWidths.Bottom;
            _cell.Background = _borderDrawable;
        }

        /// <summary>
        /// Sets the text only when it differs, so an unchanged cell is not laid out again.
        /// </summary>
        protected static void SetText(Android.Widget.TextView textView, string text)
        {
            text = text ?? string.Empty;
            if (textView.Text != text)
            {
                textView.Text = text;
            }
        }
    }
}
