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
        private bool _backgroundSet;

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
            // sticky row colours; it is only pushed to the view when it changed.
            Brush background = model.ActualBackground;
            if (!_backgroundSet || !Equals(background, _background))
            {
                _backgroundSet = true;
                _background = background;
                _cell.SetBackgroundColor(AndroidAPIConverter.GetDroidColor(background));
            }

            _cell.Alpha = (float)model.ActualOpacity;
            _cell.SetPadding(model.ActualPaddingLeft, model.ActualPaddingTop, model.ActualPaddingRight, model.ActualPaddingBottom);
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
