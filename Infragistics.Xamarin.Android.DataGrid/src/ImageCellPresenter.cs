/*
 * Updates an image cell from its model after the shared base pass. Content opacity and both image
 * alignments are set on every update. The image is reloaded only when the model's path or resource
 * type differs from the one cached in this presenter, so repeated layout passes over an unchanged
 * cell do not load it again.
 */
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grids
{
    /// <summary>
    /// Loads an image cell model's picture into an ImageCell, again only when the path or its kind
    /// changes.
    /// </summary>
    internal class ImageCellPresenter : CellPresenterBase
    {
        private readonly ImageCell _cell;
        private string _path;
        private ImageResourceType _resourceType;
        /// <summary>
        /// Stays false until the first load, so the first model still loads even when its path and
        /// type equal the fields' default values.
        /// </summary>
        private bool _loaded;

        public ImageCellPresenter(ImageCell cell) : base(cell)
        {
            _cell = cell;
        }

        public override void ModelUpdated(CellModel model)
        {
            base.ModelUpdated(model);
            ImageCellModel imageModel = (ImageCellModel)model;
            _cell.ModelOpacity = model.ActualContentOpacity;
            _cell.SetImageHorizontalAlignment(model.HorizontalAlignment);
            _cell.SetImageVerticalAlignment(model.VerticalAlignment);
            if (!_loaded || _path != imageModel.ImagePath || _resourceType != imageModel.ImageResourceType)
            {
                _loaded = true;
                _path = imageModel.ImagePath;
                _resourceType = imageModel.ImageResourceType;
                _cell.LoadImage(_path, _resourceType);
            }
        }
    }
}
