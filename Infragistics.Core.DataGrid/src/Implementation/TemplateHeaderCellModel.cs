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
    /// Template cell for column headers. It adds a flag that the filter button template reads to
    /// decide whether it is visible.
    /// </summary>
    [WpfWidget(Exclude=false, Name="TemplateHeaderCellInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="TemplateHeaderCellInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="TemplateHeaderCellInfo")]
    internal class TemplateHeaderCellModel : TemplateCellModel
    {
        #region Members

        internal static readonly int IsFilterUIVisiblePropertyId = CellModel.GetCellModelPropertyId(IsFilterUIVisiblePropertyName);
        public const string IsFilterUIVisiblePropertyName = "IsFilterUIVisible";
        /// <summary>
        /// Defaults to false, so the filter UI starts hidden until it is set.
        /// </summary>
        private bool _isFilterUIVisible;
        #endregion //Members

        #region Constructor
        public TemplateHeaderCellModel()
            : base()
        {
        }

        #endregion //Constructor

        #region Properties
        #region IsFilterUIVisible
        /// <summary>
        /// Gets/sets if the filter UI associated with the field is visible.  This member is used by the filter UI button template to determine if it should be visible.
        /// </summary>
		[WidgetPropertyByValue]
        [Description(@"Gets/sets if the filter UI associated with the field is visible.  This member is used by the filter UI button template to determine if it should be visible.")]
        public bool IsFilterUIVisible
        {
            get
            {
                return this._isFilterUIVisible;
            }
            set
            {
                bool prev = this._isFilterUIVisible;
                this._isFilterUIVisible = value;
                if (this._isFilterUIVisible != prev)
                {
					this.OnPropertyChanged(TemplateHeaderCellModel.IsFilterUIVisiblePropertyName, TemplateHeaderCellModel.IsFilterUIVisiblePropertyId, prev, this._isFilterUIVisible);
                }
            }
        }
        #endregion //IsFilterUIVisible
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
            if (propertyName == TemplateHeaderCellModel.IsFilterUIVisiblePropertyName)
                return this.IsFilterUIVisible;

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
            // The base TemplateCellModel handles Value and the common names first. This level adds
            // only IsFilterUIVisible.
            base.SetPropertyValue(propertyName, value);

            // The value must be a boxed bool, otherwise the cast throws.
            if (propertyName == TemplateHeaderCellModel.IsFilterUIVisiblePropertyName)
                this.IsFilterUIVisible = (bool)value;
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
            // A header-specific export is created first so that the base template export fills
            // Value into this same instance.
            if (export == null)
            {
                export = new Infragistics.Controls.Grid.ExportData.TemplateHeaderCellModelExport();
            }

            export = base.CreateModelExport(export);

            // The cast requires a TemplateHeaderCellModelExport or a subtype of it.
            Infragistics.Controls.Grid.ExportData.TemplateHeaderCellModelExport templateHeaderCellModelE = (Infragistics.Controls.Grid.ExportData.TemplateHeaderCellModelExport)export;
            templateHeaderCellModelE.Value = this.Value;

            return templateHeaderCellModelE;
        }
        #endregion //CreateModelExport
        #endregion //Base Class Overrides
    }
}
