namespace Infragistics.Controls.Grids
{
    using System;

    using Infragistics.Core.Graphics;
    using Infragistics.Portable.Runtime;

    /// <summary>
    /// Defines the common information describing how the contents of a grid cell should be rendered.
    /// </summary>
    public partial class ImageCellInfo : CellInfo
    {
        /// <summary>
        /// The name of the ImagePath property of the ImageCellInfo.
        /// </summary>
        public const string ImagePathPropertyName = "ImagePath";

        /// <summary>
        /// The name of the ImageResourceType property of the ImageCellInfo.
        /// </summary>
        public const string ImageResourceTypePropertyName = "ImageResourceType";

        /// <summary>
        /// The name of the ImageStretchOption property of the ImageCellInfo.
        /// </summary>
        public const string ImageStretchOptionPropertyName = "ImageStretchOption";


        /// <Summary>
        /// Initializes a new instance of the ImageCellInfo class
        /// </Summary>

        public ImageCellInfo()
            : this(new Infragistics.Controls.Grid.Implementation.ImageCellModel())
        {
        }


        /// <summary>
        /// Construction and state both belong to the implementation ImageCellModel.
        /// </summary>
        internal ImageCellInfo(Infragistics.Controls.Grid.Implementation.ImageCellModel impl) : base(impl)
        {
        }

        /// <summary>
        /// The path to the source file for the image.
        /// </summary>
        public string ImagePath
        {
            get
            { 
                // All three properties read and write the model directly, with no conversion.
                return this.Implementation.ImagePath;
            }

            set
            { 
                this.Implementation.ImagePath = value;
            }
        }

        /// <summary>
        /// Type of resource that is expected by ImagePath. If the ImagePath is a resource key then set to ResourceKey.
        /// </summary>
        public ImageResourceType ImageResourceType
        {
            get
            { 
                return this.Implementation.ImageResourceType;
            }

            set
            { 
                this.Implementation.ImageResourceType = value;
            }
        }

        /// <summary>
        /// Defines how the source should be resized to fill the destination rectangle. Default value is Fill.
        /// </summary>
        public Infragistics.Core.Graphics.ImageStretchOptions ImageStretchOption
        {
            get
            { 
                return (Infragistics.Core.Graphics.ImageStretchOptions)this.Implementation.ImageStretchOption;
            }

            set
            { 
                this.Implementation.ImageStretchOption = (Infragistics.Controls.Grid.Implementation.ImageStretchOptions)value;
            }
        }


        #region Implementation


        internal new Infragistics.Controls.Grid.Implementation.ImageCellModel Implementation
        {
            get
            {
                // The cast relies on the base holding an ImageCellModel, which both constructors
                // supply.
                return (Infragistics.Controls.Grid.Implementation.ImageCellModel)this._implementation;
            }
        }


        #endregion // Implementation
    }
}
