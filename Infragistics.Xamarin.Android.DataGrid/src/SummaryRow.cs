/*
 * Abstract public base for summary row definitions. It wraps an implementation summary row and
 * forwards padding, selected background and summary name text color. Its only constructor is
 * internal, so subclasses such as SummaryRowRoot and SummaryRowSection must be able to reach
 * internal members. Padding goes through pixel conversion, with dip as the unit of the properties.
 * Implementation change notices are re-raised for the eight names this wrapper exposes.
 */
using System;

using Infragistics;

namespace Infragistics.Controls.Grids
{
    public abstract class SummaryRow : DefinitionBase
    {
        /// <summary>
        /// Serve both as public name constants and as case labels in
        /// OnImplementation_PropertyChanged, so changing their values changes which implementation
        /// notices are matched.
        /// </summary>
        public const string ActualSummaryNameTextColorPropertyName = "ActualSummaryNameTextColor";
        public const string SummaryNameTextColorPropertyName = "SummaryNameTextColor";
        
        internal SummaryRow(Infragistics.Controls.Grid.Implementation.SummaryRow impl) :
                base(impl)
        {
        }
        
        /// <summary>
        /// Read-only resolved value, only converted to the public brush type.
        /// </summary>
        public Infragistics.Core.Graphics.Brush ActualSelectedBackground { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualSelectedBackground); } }
        
        public Infragistics.Core.Graphics.Brush ActualSummaryNameTextColor { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.ActualSummaryNameTextColor); } }
        
        /// <summary>
        /// Subclasses hide this with an Implementation of a narrower type. The cast here holds
        /// because every subclass passes an implementation SummaryRow to this constructor.
        /// </summary>
        internal Infragistics.Controls.Grid.Implementation.SummaryRow Implementation
        {
            get
            {
                return (Infragistics.Controls.Grid.Implementation.SummaryRow)this._implementation;
            }
        }
        
        /// <summary>
        /// Example: SetPaddingBottom(ComplexUnitType.Sp, 4) converts 4 from sp into the stored
        /// pixel value. Reading PaddingBottom converts that value back as Dip, so the reading is in
        /// dip rather than sp.
        /// </summary>
        public int PaddingBottom { get { return AndroidAPIConverter.FromPixelUnits(Android.Util.ComplexUnitType.Dip, this.Implementation.PaddingBottom); } set { this.Implementation.PaddingBottom = AndroidAPIConverter.ToPixelUnits(Android.Util.ComplexUnitType.Dip, value); } }
        
        /// <summary>
        /// Accepts any Android unit; only the converted pixel value is kept.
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
        
        public Infragistics.Core.Graphics.Brush SelectedBackground { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.SelectedBackground); } set { this.Implementation.SelectedBackground = Infragistics.Core.APIConverter.Convert(value); } }
        
        public Infragistics.Core.Graphics.Brush SummaryNameTextColor { get { return Infragistics.Core.APIConverter.Convert(this.Implementation.SummaryNameTextColor); } set { this.Implementation.SummaryNameTextColor = Infragistics.Core.APIConverter.Convert(value); } }
        
        /// <summary>
        /// After base handling, a matching name is re-raised unchanged. Because a string switch
        /// compares exactly, each label must equal the implementation's notice string character for
        /// character.
        /// </summary>
        internal override void OnImplementation_PropertyChanged(string propertyName)
        {
            base.OnImplementation_PropertyChanged(propertyName);
            switch (propertyName)
            {
                case "ActualSelectedBackground":
                case "PaddingBottom":
                case "PaddingLeft":
                case "PaddingRight":
                case "PaddingTop":
                case "SelectedBackground":
                case SummaryRow.ActualSummaryNameTextColorPropertyName:
                case SummaryRow.SummaryNameTextColorPropertyName:
                    OnPropertyChanged(propertyName);
                    break;
                default:
                    break;
            }
        }
    }
}
