namespace Infragistics.Controls.Grids
{
    using System;
    using System.ComponentModel;

    using Android.Util;
    using Infragistics.Core;
    using Infragistics.Core.Graphics;
    using Infragistics.Portable.Runtime;


    /// <summary>
    /// The base class for all header definitons.
    /// </summary>
    public abstract partial class Header : DefinitionBase
    {

        /// <summary>
        /// Abstract base with no public constructor; derived header types supply the
        /// implementation.
        /// </summary>
        internal Header(Infragistics.Controls.Grid.Implementation.Header impl) : base(impl)
        {
        }


        /// <summary>
        /// Gets the actual brush used for the sort indicator in this definiton.
        /// </summary>
        public Brush ActualSortIndicatorColor
        {
            get
            {
                 // The brush is converted between the core graphics type and the platform type on
                 // every read.
                 return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualSortIndicatorColor);
            }
        }


        /// <summary>
        /// Gets the actual sort indicator style used for the sort indicator in this definiton.
        /// </summary>
        public Infragistics.Controls.Grids.SortIndicatorStyle ActualSortIndicatorStyle
        {
            get
            {
                 return this.Implementation.ActualSortIndicatorStyle;
            }
        }

        #region Implementation


        internal new Infragistics.Controls.Grid.Implementation.Header Implementation
        {
            get
            {
                // The cast relies on the base field always holding an implementation Header, which
                // only the constructor above supplies.
                return (Infragistics.Controls.Grid.Implementation.Header)this._implementation;
            }
        }


        #endregion // Implementation

        /// <Summary>
        /// Gets or sets the thickness of the bottom side of this object.
        /// </Summary>

        public int PaddingBottom
        {
            get
            {
                 // The implementation stores pixels; this getter returns dip, so the value read
                 // can differ by rounding from the value set.
                 return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.PaddingBottom);
            }

            set
            {
                 // Dip values are converted to pixels for the implementation; at density 2, 8 dip
                 // is stored as 16 px.
                 this.Implementation.PaddingBottom = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Sets the thickness of the bottom side of this object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 0114
        public void SetPaddingBottom(ComplexUnitType unit, int value)
        {
             // Lets the caller choose the unit; the getter still reports the value in dip.
             this.Implementation.PaddingBottom = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
#pragma warning restore 0114

        /// <Summary>
        /// Gets or sets the thickness of the left side of this object.
        /// </Summary>

        public int PaddingLeft
        {
            get
            {
                 // Pixels are converted to dip, the same as PaddingBottom.
                 return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.PaddingLeft);
            }

            set
            {
                 // Stored in pixels after converting from dip.
                 this.Implementation.PaddingLeft = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Sets the thickness of the left side of this object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 0114
        public void SetPaddingLeft(ComplexUnitType unit, int value)
        {
             // Converts from the given unit, not from dip.
             this.Implementation.PaddingLeft = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
#pragma warning restore 0114

        /// <Summary>
        /// Gets or sets the thickness of the right side of this object.
        /// </Summary>

        public int PaddingRight
        {
            get
            {
                 // Pixels are converted to dip, the same as PaddingBottom.
                 return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.PaddingRight);
            }

            set
            {
                 // Stored in pixels after converting from dip.
                 this.Implementation.PaddingRight = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Sets the thickness of the right side of this object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 0114
        public void SetPaddingRight(ComplexUnitType unit, int value)
        {
             // Converts from the given unit, not from dip.
             this.Implementation.PaddingRight = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
#pragma warning restore 0114

        /// <Summary>
        /// Gets or sets the thickness of the top side of this object.
        /// </Summary>

        public int PaddingTop
        {
            get
            {
                 // Pixels are converted to dip, the same as PaddingBottom.
                 return AndroidAPIConverter.FromPixelUnits(ComplexUnitType.Dip, this.Implementation.PaddingTop);
            }

            set
            {
                 // Stored in pixels after converting from dip.
                 this.Implementation.PaddingTop = AndroidAPIConverter.ToPixelUnits(ComplexUnitType.Dip, value);
            }
        }

        /// <summary>
        /// Sets the thickness of the top side of this object.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
#pragma warning disable 0114
        public void SetPaddingTop(ComplexUnitType unit, int value)
        {
             // Converts from the given unit, not from dip.
             this.Implementation.PaddingTop = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
#pragma warning restore 0114

        /// <summary>
        /// Gets or sets the brush used for the sort indicator in this definiton.
        /// </summary>
        public Brush SortIndicatorColor
        {
            get
            {
                 return Infragistics.Core.APIConverter.Convert(this.Implementation.SortIndicatorColor);
            }

            set
            {
                 // Converts the platform brush to the implementation type before storing it.
                 this.Implementation.SortIndicatorColor = Infragistics.Core.APIConverter.Convert(value);
            }
        }


        /// <summary>
        /// Gets or sets the sort indicator style used for the sort indicator in this definiton.
        /// </summary>
        public Infragistics.Controls.Grids.SortIndicatorStyle SortIndicatorStyle
        {
            get
            {
                 return this.Implementation.SortIndicatorStyle;
            }

            set
            {
                 this.Implementation.SortIndicatorStyle = value;
            }
        }


        /// <summary>
        /// Only the listed names are raised again on this wrapper; other names go to the base only.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "ActualSortIndicatorColor":
                case "ActualSortIndicatorStyle":
                case "PaddingBottom":
                case "PaddingLeft":
                case "PaddingRight":
                case "PaddingTop":
                case "SortIndicatorColor":
                case "SortIndicatorStyle": 
                {
                        OnPropertyChanged(propertyName);
                    break;
                }
            }
        }
    }
}
