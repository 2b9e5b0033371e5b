using Infragistics.Portable.Runtime;
using Infragistics.Core;
using Infragistics.Core.Controls.DataSource;

namespace Infragistics.Core.Controls.Grid
{
    /// <summary>
    /// Contract for a CellActionManager instance.
    /// </summary>
    [DontHide]
    [JSClientName("CellActionManager")]
    [JsonAPIWidget]
    public interface ICellActionManager
    { 
        /// <summary>
        /// Determines whether leave events are desired based off general processing needs
        /// </summary>
        bool IsLeaveActionDesired
        {
            // Only this flag is settable; the other flags are read-only and derived by the
            // manager.
            get;
            set;
        }

        /// <summary>
        /// Determines whether click events are desired based off general processing needs
        /// </summary>
        bool IsClickActionDesired
        { 
            get;
        }

        /// <summary>
        /// Determines whether hover events are desired based off general processing needs
        /// </summary>
        bool IsHoverActionDesired
        {
            get;
        }

        /// <summary>
        /// Determines whether PreviewPointerDown events are desired based off general processing needs
        /// </summary>
        bool IsPreviewPointerDownActionDesired
        {
            get;
        }

        /// <summary>
        /// Determines whether PreviewPointerUp events are desired based off general processing needs
        /// </summary>
        bool IsPreviewPointerUpActionDesired
        {
            get;
        }

        /// <summary>
        /// Determines whether PointerDown events are desired based off general processing needs
        /// </summary>
        bool IsPointerDownActionDesired
        {
            get;
        }

        /// <summary>
        /// Determines whether PointerUp events are desired based off general processing needs
        /// </summary>
        bool IsPointerUpActionDesired
        {
            get;
        }

        /// <summary>
        /// Returns if the currently down/over cell is the cell fragment represented by this manager
        /// </summary>
        /// <returns>true if the cell is Down/over, false if not</returns>
        bool IsCellDown();

        /// <summary>
        /// Determines whether the Control key is pressed
        /// </summary>
        bool IsControlPressed
        {
            // Modifier state is set by the caller before a cell action is triggered, so the action
            // can tell a plain click from a Control or Shift click.
            get;
            set;
        }

        /// <summary>
        /// Determines whether the Shift key is pressed
        /// </summary>
        bool IsShiftPressed
        {
            get;
            set;
        }

        /// <summary>
        /// Determines whether the column is dragged
        /// </summary>
        bool IsDrag
        {
            get;
        }

        /// <summary>
        /// Determines whether the mouse button is down
        /// </summary>
        bool IsMouseDown
        {
            get;
        }

        /// <summary>
        /// The mouse position relative to the cell's visual model.
        /// </summary>
        Point MousePosition
        {
            // Position is relative to the cell's visual model, not to the grid.
            get;
        }

        /// <summary>
        /// Triggered for a cell when a click occurs on its expansion indicator.
        /// </summary>
        void ClickExpansionIndicator();

        /// <summary>
        /// Triggered for a cell when a click occurs within a cell.
        /// </summary>
        void ClickCell();

        /// <summary>
        /// Triggered when a drag occurs within a cell.
        /// </summary>
        void DragStarted();

        /// <summary>
        /// Triggered for a cell when a preview pointer down occurs within a cell.
        /// </summary>
        void PreviewPointerDownCell();

        /// <summary>
        /// Triggered for a cell when a preview pointer up occurs within a cell.
        /// </summary>
        void PreviewPointerUpCell();

        /// <summary>
        /// Triggered for a cell when a pointer down occurs within a cell.
        /// </summary>
        void PointerDownCell();

        /// <summary>
        /// Triggered for a cell when a pointer up occurs within a cell.
        /// </summary>
        void PointerUpCell();

        /// <summary>
        /// Triggered for a cell when a mouse down occurs within a cell.
        /// </summary>
        void MouseDownCell(double x, double y);

        /// <summary>
        /// Triggered for a cell when a mouse up occurs within a cell.
        /// </summary>
        void MouseUpCell(double x, double y);

        /// <summary>
        /// Triggered for a cell when a mouse leave occurs within a cell.
        /// </summary>
        void MouseLeaveCell(double x, double y);

        /// <summary>
        /// Triggered for a cell when a mouse over occurs within a cell.
        /// </summary>
        void MouseIsOver(double x, double y);        

        /// <summary>
        /// Gets the column filter condition.
        /// </summary>
        ColumnFilterCondition GetColumnFilterCondition();

        /// <summary>
        /// Gets the column property type
        /// </summary>
        DataSourceSchemaPropertyType GetColumnPropertyType();

        /// <summary>
        /// Called when filter condition is changing.
        /// </summary>
        void ColumnFilterChanging(ColumnFilterCondition fragment);

        /// <summary>
        /// Called when filter condition changed.
        /// </summary>
        void ColumnFilterChanged(ColumnFilterCondition fragment);        
    }
}
