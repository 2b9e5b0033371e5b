using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core;
using System.Reflection;
using Infragistics.Core.Controls;
using Infragistics.Controls.Grid.Implementation;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Cell model for images. The image path is a property path that is resolved against the bound
    /// data item.
    /// </summary>
    [WpfWidget(Exclude=false, Name="ImageCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="ImageCellInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="ImageCellInfo")]
    internal class ImageCellModel : CellModel
    {
        #region Members

        internal static readonly int ImagePathPropertyId = CellModel.GetCellModelPropertyId(ImagePathPropertyName);
        public const string ImagePathPropertyName = "ImagePath";
        /// <summary>
        /// Starts as an empty string rather than null. An untouched model therefore reports "" when
        /// read by name or exported.
        /// </summary>
        private string _imagePath = "";

        internal static readonly int ImageStretchOptionPropertyId = CellModel.GetCellModelPropertyId(ImageStretchOptionPropertyName);
        public const string ImageStretchOptionPropertyName = "ImageStretchOption";
        private ImageStretchOptions _imageStretchOption;

        internal static readonly int ImageResourceTypePropertyId = CellModel.GetCellModelPropertyId(ImageResourceTypePropertyName);
        public const string ImageResourceTypePropertyName = "ImageResourceType";
        private ImageResourceType _imageResourceType;
        #endregion  // Members	

        #region Constructor

        /// <summary>
        /// Runs after the base constructor, so Stretch replaces whatever horizontal alignment the
        /// base set.
        /// </summary>
        public ImageCellModel()
            : base()
        {
            // default the horizontal alignment to stretch
            this.HorizontalAlignment = CellContentHorizontalAlignment.Stretch;
        }

        #endregion //Constructor
        #region Properties

        #region ImagePath

        /// <summary>
        /// The PropertyPath that is used to display the image.  The value of the image will be retrieved from the data item object bound via the databinding.
        /// </summary>	
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[WidgetPropertyByValue]
		[Description(@"The PropertyPath that is used to display the image. The value of the image will be retrieved from the data item object bound via the databinding.")]
		public string ImagePath
        {
            get
            {
                return this._imagePath;
            }
            set
            {
                string prev = this._imagePath;
                this._imagePath = value;
                if (this._imagePath != prev)
                {
					this.OnPropertyChanged(ImageCellModel.ImagePathPropertyName, ImageCellModel.ImagePathPropertyId, prev, this._imagePath);
                }
            }
        }
        #endregion	// ImagePath

        #region ImageStretchOption

        /// <summary>
        /// Gets/sets the value that indicates how images will stretch
        /// </summary>	
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[WidgetPropertyByValue]
		[Description(@"Gets/sets the value that indicates how images will stretch")]
		public ImageStretchOptions ImageStretchOption
        {
            get
            {
                return this._imageStretchOption;
            }
            set
            {
                ImageStretchOptions prev = this._imageStretchOption;
                this._imageStretchOption = value;
                if (this._imageStretchOption != prev)
                {
					this.OnPropertyChanged(ImageCellModel.ImageStretchOptionPropertyName, ImageCellModel.ImageStretchOptionPropertyId, prev, this._imageStretchOption);
                }
            }
        }
		#endregion // ImageStretchOption

		#region ImageResourceType

		/// <summary>
		/// The type of resource represented by the ImagePath.
		/// </summary>
		/// <seealso cref="ImageCellModel"/>
		[WidgetPropertyByValue]
		[WidgetProperty(WidgetPropertyCategory.Behavior)]
		[Description(@"The type of resource represented by the ImagePath. The default type is Embedded. The XamGrid.ImageResourceType property will apply for all image cells unless a different type is set to the ImageCellModel.ImageResourceType property.")]
		public ImageResourceType ImageResourceType
		{
			get { return this._imageResourceType; }
			set
			{
				ImageResourceType prev = this._imageResourceType;

				this._imageResourceType = value;

				if (_imageResourceType != prev)
				{
					this.OnPropertyChanged(ImageCellModel.ImageResourceTypePropertyName, ImageCellModel.ImageResourceTypePropertyId, prev, this._imageResourceType);
				}
			}
		}
		#endregion //ImageResourceType

		#endregion //Properties
		#region Base Class Overrides

		#region CreateModelExport

		/// <summary>
		/// Creates an export object for this model
		/// </summary>
		/// <param name="export">A pre existing export object that one could be applying values to (typically used for exporting to other model implementations)</param>
		/// <returns>CellModelExport</returns>
		protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
		{
			if (export == null)
			{
				export = new Infragistics.Controls.Grid.ExportData.ImageCellModelExport();
			}

			// The image export is created before the base call so that base fields land on the
			// image-specific instance rather than on a plain cell export.
			export = base.CreateModelExport(export);

            // The cast requires any supplied export to be an ImageCellModelExport or a subtype of
            // it.
            Infragistics.Controls.Grid.ExportData.ImageCellModelExport imageCellModelE = (Infragistics.Controls.Grid.ExportData.ImageCellModelExport)export;
            imageCellModelE.ImagePath = this.ImagePath;

            return imageCellModelE;
		}
		#endregion //CreateModelExport
        #region GetPropertyValue

        /// <summary>
        /// Returns a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <returns>The value of the property</returns>
        internal override object GetPropertyValue(string propertyName)
        {
            // Names that are not matched here fall through to the base. The checks are
            // independent, so their order does not matter.
            if (propertyName == ImageCellModel.ImageStretchOptionPropertyName)
                return this.ImageStretchOption;

            if (propertyName == ImageCellModel.ImageResourceTypePropertyName)
                return this.ImageResourceType;

            if (propertyName == ImageCellModel.ImagePathPropertyName)
                return this.ImagePath;

            return base.GetPropertyValue(propertyName);
        }


        #endregion //GetPropertyValue

        #region SetPropertyValue
        /// <summary>
        /// Sets a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <param name="value">The new value for the property</param>
        internal override void SetPropertyValue(string propertyName, object value)
        {            
            // The base handles its own names first. The checks below then handle this type's
            // names, and a name neither level knows is ignored.
            base.SetPropertyValue(propertyName, value);

            if (propertyName == ImageCellModel.ImageStretchOptionPropertyName)
                this.ImageStretchOption = (ImageStretchOptions)value;

            if (propertyName == ImageCellModel.ImageResourceTypePropertyName)
                this.ImageResourceType = (ImageResourceType)value;

            if (propertyName == ImageCellModel.ImagePathPropertyName)
                this.ImagePath = (string)value;
        }

        #endregion //SetPropertyValue
        #endregion //Base Class Overrides
    }
}
