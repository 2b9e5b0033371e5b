namespace Infragistics.Controls.Grids
{
    using System;

    using Android.Util;
    using Infragistics.Core;
    using Infragistics.Core.Graphics;
    using Infragistics.Portable.Runtime;

    /// <summary>
    /// Defines a type of column that displays image data in a grid control.
    /// </summary>
    public partial class ImageColumn : Column
    {

        /// <Summary>
        /// Initializes a new instance of the ImageColumn class
        /// </Summary>

        public ImageColumn()
            : this(new Infragistics.Controls.Grid.Implementation.ImageColumn())
        {
        }


        /// <summary>
        /// Shares the Column base; all state lives in the implementation ImageColumn.
        /// </summary>
        internal ImageColumn(Infragistics.Controls.Grid.Implementation.ImageColumn impl) : base(impl)
        {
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


        /// <summary>
        /// The cast relies on the constructor having supplied an implementation ImageColumn.
        /// </summary>
        internal new Infragistics.Controls.Grid.Implementation.ImageColumn Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.ImageColumn)this._implementation;
            }
        }


        #endregion // Implementation

        /// <summary>
        /// Raises change notifications for the image properties on top of those the base handles.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "ImageResourceType":
                case "ImageStretchOption": 
                {
                        this.OnPropertyChanged(propertyName);
                    break;
                }
            }
        }
    }
}
