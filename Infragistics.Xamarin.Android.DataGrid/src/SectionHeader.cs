/*
 * Public wrapper for a grid section header definition. It forwards collapsibility, padding,
 * selected background and summary display mode to the implementation. Padding is stored in pixels:
 * the properties read and write dip, while the Set methods accept any Android unit. Brushes pass
 * through APIConverter in both directions. Implementation change notices are re-raised as public
 * property changes only for the names this wrapper exposes.
 */
using System;

using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class SectionHeader : DefinitionBase
    {
        public SectionHeader() : 
            this(new Infragistics.Controls.Grid.Implementation.SectionHeader())
        {
        }
        
        internal SectionHeader(Infragistics.Controls.Grid.Implementation.SectionHeader impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// Read-only: the resolved background comes from the implementation and is only converted
        /// to the public brush type here.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualSelectedBackground { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualSelectedBackground); } }
        
        internal Infragistics.Controls.Grid.Implementation.SectionHeader Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SectionHeader)this._implementation;
            }
        }
        
        public bool IsCollapsable { get { return this.Implementation.IsCollapsable; } set { this.Implementation.IsCollapsable = value; } }
        
        /// <summary>
        /// Example: SetPaddingBottom(ComplexUnitType.Px, 8) hands 8 and Px to the converter. This
        /// getter, however, converts the stored value back as Dip, so the number read may differ
        /// from 8.
        /// </summary>
        public int PaddingBottom { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.PaddingBottom); } set { this.Implementation.PaddingBottom = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        /// <summary>
        /// The int value and the unit go to the converter, and the implementation keeps its pixel
        /// result.
        /// </summary>
        public void SetPaddingBottom(Android.Util.ComplexUnitType unit, int value)
        {
            this.Implementation.PaddingBottom = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        /// <summary>
        /// Same dip round trip as PaddingBottom, for the left edge.
        /// </summary>
        public int PaddingLeft { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.PaddingLeft); } set { this.Implementation.PaddingLeft = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        public void SetPaddingLeft(Android.Util.ComplexUnitType unit, int value)
        {
            this.Implementation.PaddingLeft = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        public int PaddingRight { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.PaddingRight); } set { this.Implementation.PaddingRight = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        public void SetPaddingRight(Android.Util.ComplexUnitType unit, int value)
        {
            this.Implementation.PaddingRight = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        public int PaddingTop { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.PaddingTop); } set { this.Implementation.PaddingTop = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        public void SetPaddingTop(Android.Util.ComplexUnitType unit, int value)
        {
            this.Implementation.PaddingTop = AndroidAPIConverter.ToPixelUnits(unit, value);
        }
        
        /// <summary>
        /// Converted to the implementation brush type on write, and back to the public type on
        /// read.
        /// </summary>
        public Infragistics.Core.Graphics.Brush SelectedBackground { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.SelectedBackground); } set { this.Implementation.SelectedBackground = Infragistics.Core.APIConverter.Convert(value); } }
        
        public Infragistics.Controls.Grids.GroupSummaryDisplayMode SummaryDisplayMode { get { return this.Implementation.SummaryDisplayMode; } set { this.Implementation.SummaryDisplayMode = value; } }
        
        /// <summary>
        /// Base handling runs first. A change to any of the eight listed names is then re-raised
        /// under the same name, and any other name is dropped here.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "ActualSelectedBackground":
                case "IsCollapsable":
                case "PaddingBottom":
                case "PaddingLeft":
                case "PaddingRight":
                case "PaddingTop":
                case "SelectedBackground":
                case "SummaryDisplayMode":
                    OnPropertyChanged(propertyName);
                    break;
                default:
                    break;
            }
        }
    }
}
