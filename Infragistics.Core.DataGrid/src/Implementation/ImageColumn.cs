/*
 * Column type whose cells show images, built as ImageCellModel cells under the "image" style key.
 * On each data bind, the bound value becomes a string used as both the render value and the image
 * path, and the column's stretch option and resource type are copied onto the model. Auto
 * alignments resolve to Stretch for cell content. Header alignment then switches a stretched
 * setting to Center.
 */
using Infragistics.Portable;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class ImageColumn : Column
    {
        /// <summary>
        /// The stretch option starts at Uniform, and both alignments are resolved here so the
        /// Actual values are set before any binding.
        /// </summary>
        public ImageColumn()
        {
            this.ImageStretchOption = ImageStretchOptions.Uniform;
            this.ActualVerticalAlignment = this.DetermineVerticalAlignment();
            this.ActualHorizontalAlignment = this.DetermineHorizontalAlignment();
        }
        #region Public Properties

        internal const string ImageStretchOptionPropertyName = "ImageStretchOption";
        /// <summary>
        /// A change is raised with the EnumValue animation type, and only when the option differs.
        /// </summary>
        private ImageStretchOptions _imageStretchOption;

        [WidgetDefaultString("Uniform")]
        public ImageStretchOptions ImageStretchOption
        {
            get
            {
                return this._imageStretchOption;
            }
            set
            {
                ImageStretchOptions oldValue = this._imageStretchOption;
                this._imageStretchOption = value;
                if (this._imageStretchOption != oldValue)
                {
                    this.OnPropertyChanged(ImageColumn.ImageStretchOptionPropertyName, CellPropertyAnimationType.EnumValue, oldValue, this._imageStretchOption);
                }
            }
        }
        internal const string ImageResourceTypePropertyName = "ImageResourceType";
        /// <summary>
        /// Not set in the constructor, so it starts at the enum's zero value.
        /// </summary>
        private ImageResourceType _imageResourceType;
        [WidgetDefaultString("unspecified")]
        [TSSuppressWidgetMember]
        [JSSuppressWidgetMember]
        public ImageResourceType ImageResourceType
        {
            get
            {
                return this._imageResourceType;
            }
            set
            {
                ImageResourceType oldValue = this._imageResourceType;
                this._imageResourceType = value;
                if (this._imageResourceType != oldValue)
                {
                    this.OnPropertyChanged(ImageColumn.ImageResourceTypePropertyName, CellPropertyAnimationType.None, oldValue, this._imageResourceType);
                }
            }
        }
        #endregion


        /// <summary>
        /// Any explicit vertical alignment passes through unchanged; Auto resolves to Stretch.
        /// </summary>
        protected override CellContentVerticalAlignment DetermineVerticalAlignment()
        {
            if (this.VerticalAlignment != CellContentVerticalAlignment.Auto)
            {
                return this.VerticalAlignment;
            }
            else
            {
                return CellContentVerticalAlignment.Stretch;
            }
        }

        /// <summary>
        /// Example: HorizontalAlignment Auto gives ActualHorizontalAlignment Stretch, so the header
        /// resolves to Center. Any other resolved alignment is left to the base column logic.
        /// </summary>
        protected override CellContentHorizontalAlignment ResolveHeaderAutoHorizontalAlignment()
        {
            if (this.ActualHorizontalAlignment == CellContentHorizontalAlignment.Stretch)
            {
                return CellContentHorizontalAlignment.Center;
            }
            return base.ResolveHeaderAutoHorizontalAlignment();
        }

        /// <summary>
        /// Same rule as the horizontal case: stretched cell content gives a centered header, and
        /// any other value goes to the base logic.
        /// </summary>
        protected override CellContentVerticalAlignment ResolveHeaderAutoVerticalAlignment()
        {
            if (this.ActualVerticalAlignment == CellContentVerticalAlignment.Stretch)
            {
                return CellContentVerticalAlignment.Center;
            }

            return base.ResolveHeaderAutoVerticalAlignment();
        }

        /// <summary>
        /// Any explicit horizontal alignment passes through unchanged; Auto resolves to Stretch.
        /// </summary>
        protected override CellContentHorizontalAlignment DetermineHorizontalAlignment()
        {
            if (this.HorizontalAlignment != CellContentHorizontalAlignment.Auto)
            {
                return this.HorizontalAlignment;
            }
            else
            {
                return CellContentHorizontalAlignment.Stretch;
            }
        }
        #region Internal Implementation methods

        protected override CellModel CreateModelOverride(CellPath path)
        {
            return new ImageCellModel();
        }

        protected override string GetStyleKeyOverride(CellPath path, Grid grid, object resolvedValue)
        {
            return "image";
        }

        /// <summary>
        /// With a null value, the render value and image path are cleared.
        /// </summary>
        internal override void OnDataBindOverride(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnDataBindOverride(cellModel, grid, resolvedValue, rowObject);
            ImageCellModel model = (ImageCellModel)cellModel;
            // Example: an int 42 gives RenderValue "42" and ImagePath "42", and a string is used
            // as is. In the null branch the model's stretch option and resource type are not
            // reassigned, so they keep their earlier values.
            if (resolvedValue != null)
            {
                model.RenderValue = resolvedValue.ToString();
                model.ImageStretchOption = ImageStretchOption;
                model.ImageResourceType = this.ImageResourceType;
                model.ImagePath =ExtractImagePath(resolvedValue);
            }
            else
            {
                model.RenderValue = null;
                model.ImagePath = ExtractImagePath(resolvedValue);
            }
        }

        internal override void OnAttaching(CellModel cellModel, Grid grid, object resolvedValue, object rowObject)
        {
            base.OnAttaching(cellModel, grid, resolvedValue, rowObject);
        }

        /// <summary>
        /// Null maps to an empty string, strings pass through unchanged, and anything else uses its
        /// ToString.
        /// </summary>
        private string ExtractImagePath(object value)
        {
            if (value == null)
            {
                return "";
            }
            if (value is string)
            {
                return (string)value;
            }
            return value.ToString();
        }

        #endregion
    }
}
