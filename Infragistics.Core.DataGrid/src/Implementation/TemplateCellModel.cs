using System;
using Infragistics.Portable.Runtime;
using Infragistics.Portable.Graphics;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Core;
using System.Reflection;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls;

namespace Infragistics.Controls.Grid.Implementation
{
    /// <summary>
    /// Cell model whose content is an arbitrary value rendered by a template.
    /// </summary>
    [WpfWidget(Exclude=false, Name="TemplateCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="TemplateCellInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="TemplateCellInfo")]
    internal class TemplateCellModel : CellModel
    {
        #region Members

        internal static readonly int ValuePropertyId = CellModel.GetCellModelPropertyId(ValuePropertyName);
        public const string ValuePropertyName = "Value";
        private object _value = null;
        #endregion //Members

        #region Constructor
        public TemplateCellModel()
            : base()
        {
        }

        #endregion //Constructor
        #region Properties

        #region Value

        /// <summary>
        /// Gets/sets the value that will be displayed in the cell.
        /// </summary>
		[WidgetPropertyByDifferentNames(ValueObject = "System.Object")]
		[Description(@"Gets/sets the value that will be displayed in the cell.")]
		public object Value
        {
            get
            {
                return this._value;
            }
            set
            {
                object prev = this._value;
                this._value = value;
                // Reference comparison on object. Boxed values are separate instances, so
                // reassigning an equal number or bool still raises a notification. Strings that
                // are equal but are different instances also raise one.
                if (this._value != prev)
                {
					this.OnPropertyChanged(TemplateCellModel.ValuePropertyName, TemplateCellModel.ValuePropertyId, prev, this._value);
                }
            }
        }
        #endregion //Value

        #endregion //Properties

        #region Base Class Overrides

        #region GetPropertyValue

        /// <summary>
        /// Returns a value that indicates the value for the specified property name
        /// </summary>
        /// <param name="propertyName">The name of this property</param>
        /// <returns>The value of the property</returns>
        internal override object GetPropertyValue(string propertyName)
        {
            if (propertyName == TemplateCellModel.ValuePropertyName)
                return this.Value;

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
            // The base is called first, then Value is assigned as is, with no cast, so any object,
            // including null, is accepted.
            base.SetPropertyValue(propertyName, value);

            if (propertyName == TemplateCellModel.ValuePropertyName)
                this.Value = value;
        }

        #endregion //SetPropertyValue

        #region CreateModelExport

        /// <summary>
        /// Creates an export object for this model
        /// </summary>
        /// <param name="export">A pre existing export object that one could be applying values to (typically used for exporting to other model implementations)</param>
        /// <returns>CellModelExport</returns>
        protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // A template export is created only when none is supplied. Derived types pass in their
            // own subtype so that this step fills it.
            if (export == null)
            {
                export = new Infragistics.Controls.Grid.ExportData.TemplateCellModelExport();
            }

            export = base.CreateModelExport(export);

            // The cast requires a TemplateCellModelExport or a subtype of it.
            Infragistics.Controls.Grid.ExportData.TemplateCellModelExport templateCellModelE = (Infragistics.Controls.Grid.ExportData.TemplateCellModelExport)export;
            templateCellModelE.Value = this.Value;

            return templateCellModelE;
        }
        #endregion //CreateModelExport
        #endregion //Base Class Overrides
    }
}
