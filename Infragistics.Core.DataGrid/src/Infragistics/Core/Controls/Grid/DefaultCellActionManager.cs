/*
 * Ties one cell model to its grid and forwards that cell's pointer, mouse, click, expansion and
 * filter events to the grid's handlers. Most forwarding methods do nothing unless both the grid
 * and the model are set. The filter methods check only the grid and pass the model along even when
 * it is null. Control and Shift states are stored here by the caller and sent with clicks, and
 * Control is also sent with drag starts, so these flags must be set before those calls. The
 * grid-backed flag properties and MousePosition read the grid without a null check.
 */
namespace Infragistics.Core.Controls.Grid
{
  using Infragistics.Controls.Grid.Implementation;
  using System;
  using Infragistics.Core;
  using Infragistics.Controls.Grid;

  internal class DefaultCellActionManager : ICellActionManager
  {
    private Grid _grid;
    private CellModel _model;
    /// <summary>
    /// Modifier state written through IsControlPressed and IsShiftPressed; it keeps its last value
    /// until set again.
    /// </summary>
    private bool _isControlPressed;
    private bool _isShiftPressed;

    public DefaultCellActionManager(Grid grid, CellModel model)
    {
      this._grid = grid;
      this._model = model;
    }

    public void ClickExpansionIndicator()
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnExpansionClicked(this._model);
      }
    }

    public void ClickCell()
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellClicked(this._model, this._isControlPressed, this._isShiftPressed);
      }
    }

    /// <summary>
    /// Starts a drag from the cell the grid records as pressed, at the grid's current mouse
    /// position. It then raises mouse-up on this manager's own model at that same point, so the
    /// press ends as soon as the drag begins. Nothing happens when no cell is down.
    /// </summary>
    public void DragStarted()
    {
      if (this._grid != null && this._grid.DownedCell != null)
      {
        this._grid.OnDragStarted(this._grid.DownedCell, this.MousePosition.X, this.MousePosition.Y, this._isControlPressed);
        this.MouseUpCell(this.MousePosition.X, this.MousePosition.Y);
      }
    }

    public void PreviewPointerDownCell()
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellPreviewPointerDown(this._model);
      }
    }

    public void PreviewPointerUpCell()
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellPreviewPointerUp(this._model);
      }
    }

    public void PointerDownCell()
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellPointerDown(this._model);
      }
    }

    public void PointerUpCell()
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellPointerUp(this._model);
      }
    }

    public void MouseDownCell(double x, double y)
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellMouseDown(this._model, x, y);
      }
    }

    public void MouseUpCell(double x, double y)
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellMouseUp(this._model, x, y);
      }
    }

    public void MouseLeaveCell(double x, double y)
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnCellLeave(this._model, x, y);
      }
    }

    public void MouseIsOver(double x, double y)
    {
      if (this._grid != null && this._model != null)
      {
        this._grid.OnMouseIsOver(this._model, x, y);
      }
    }

    public ColumnFilterCondition GetColumnFilterCondition()
    {
      if (this._grid == null)
      {
        return null;
      }

      return this._grid.GetColumnFilterCondition(this._model);
    }

    /// <summary>
    /// Without a grid, the column type falls back to Object, which GetApplicableOperators maps to
    /// only the four common operators.
    /// </summary>
    public Core.Controls.DataSource.DataSourceSchemaPropertyType GetColumnPropertyType()
    {
      if (this._grid == null)
      {
        return Core.Controls.DataSource.DataSourceSchemaPropertyType.Object;
      }

      return this._grid.GetColumnPropertyType(this._model);
    }

    public void ColumnFilterChanging(ColumnFilterCondition filter)
    {
      if (this._grid == null)
      {
        return;
      }

      this._grid.ColumnFilterChanging(this._model, filter);
    }

    public void ColumnFilterChanged(ColumnFilterCondition filter)
    {
      if (this._grid == null)
      {
        return;
      }

      this._grid.ColumnFilterChanged(this._model, filter);
    }

    /// <summary>
    /// True only when the grid's pressed cell equals this model's Path, as decided by the pressed
    /// cell's Equals.
    /// </summary>
    public bool IsCellDown()
    {
      return this._grid != null && this._grid.DownedCell != null &&
        this._model != null && this._grid.DownedCell.Equals(this._model.Path);
    }

    /// <summary>
    /// Unlike the other action flags, this one is stored here instead of being read from the grid,
    /// and it starts out false.
    /// </summary>
    public bool IsLeaveActionDesired
    {
      get;
      set;
    }

    public bool IsClickActionDesired
    {
      get
      {
        return this._grid.IsClickActionDesired;
      }
    }

    public bool IsHoverActionDesired
    {
      get
      {
        return this._grid.IsHoverActionDesired;
      }
    }

    public bool IsPreviewPointerDownActionDesired
    {
      get { return this._grid.IsPreviewPointerDownDesired; }
    }

    public bool IsPreviewPointerUpActionDesired
    {
      get { return this._grid.IsPreviewPointerUpDesired; }
    }

    public bool IsPointerDownActionDesired
    {
      get { return this._grid.IsPointerDownDesired; }
    }

    public bool IsPointerUpActionDesired
    {
      get { return this._grid.IsPointerUpDesired; }
    }

    public bool IsControlPressed
    {
      get
      {
        return this._isControlPressed;
      }
      set
      {
        this._isControlPressed = value;
      }
    }

    public bool IsShiftPressed
    {
      get
      {
        return this._isShiftPressed;
      }
      set
      {
        this._isShiftPressed = value;
      }
    }

    /// <summary>
    /// Always false, whatever the pointer is doing.
    /// </summary>
    public bool IsDrag
    {
      get
      {
        return false;
      }
    }

    /// <summary>
    /// True while the grid has any pressed cell, whereas IsCellDown checks for this cell in
    /// particular.
    /// </summary>
    public bool IsMouseDown
    {
      get
      {
        return this._grid.DownedCell != null;
      }
    }

    /// <summary>
    /// Each read builds a new point copied from the grid's current mouse position.
    /// </summary>
    public Core.Point MousePosition
    {
      get { return new Core.Point(this._grid.MousePosition.X, this._grid.MousePosition.Y); }
    }
  }
}
