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
    /// Separator drawn between rows. It adds no state of its own beyond the base cell model.
    /// </summary>
    [WpfWidget(Exclude=false, Name="RowSeparatorInfo")]
	[TSWidget(Exclude=false, Module="dataGrid", QualifierName="Grid", Name="RowSeparatorInfo")]
	[XamWidget(Exclude=false, ExcludeFromIndex=false, SkipLocalization=false, Name="RowSeparatorInfo")]
    internal class RowSeparatorModel : CellModel
    {
        #region Constructor

        public RowSeparatorModel()
            : base()
        {
        }

        #endregion //Constructor
        #region Base Class Overrides

        #region CreateModelExport

        /// <summary>
        /// Creates an export object for this model
        /// </summary>
        /// <param name="export">A pre existing export object that one could be applying values to (typically used for exporting to other model implementations)</param>
        /// <returns>CellModelExport</returns>
        protected internal override Infragistics.Controls.Grid.ExportData.CellModelExport CreateModelExport(Infragistics.Controls.Grid.ExportData.CellModelExport export)
        {
            // A row separator export is created only when none is supplied. The base then fills
            // the common fields, and the same instance is returned.
            if (export == null)
            {
                export = new Infragistics.Controls.Grid.ExportData.RowSeparatorModelExport();
            }

            export = base.CreateModelExport(export);
            return export;
        }
        #endregion //CreateModelExport

        #endregion //Base Class Overrides
    }
}
