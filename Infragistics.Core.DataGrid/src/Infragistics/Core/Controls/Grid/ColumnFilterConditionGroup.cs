/*
 * Combines several column filter conditions into one. They are joined by AND by default, or by OR
 * when UsesOrOperator is set. Children are stored in an observable collection and can themselves
 * be groups, so nested trees resolve recursively through ResolveFilter.
 */
namespace Infragistics.Core.Controls.Grid
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Infragistics.Core;
  using Infragistics.Core.Controls.DataSource;
  using Infragistics.Portable.Runtime;

  [DontHide]
  public class ColumnFilterConditionGroup : ColumnFilterCondition
  {
    private ColumnFilterConditionCollection _conditions;

    public override bool IsGroup()
    {
      return true;
    }

    public ColumnFilterConditionGroup()
    {
      this._conditions = new ColumnFilterConditionCollection();
      this.UsesOrOperator = false;
    }

    /// <summary>
    /// Equal when the operators and the counts match and the children are equal in order.
    /// </summary>
    public override bool Equals(object other)
    {
      if (other == null)
      {
        return false;
      }

      if (!(other is ColumnFilterConditionGroup))
      {
        return false;
      }

      ColumnFilterConditionGroup o = (ColumnFilterConditionGroup)other;
      // Count and operator are checked first, so the loop below can index both groups within
      // range.
      if (o.Count != this.Count || o.UsesOrOperator != this.UsesOrOperator)
      {
        return false;
      }

      for (int i = 0; i < this.Count; i++)
      {
        // Children are compared by their own Equals, so nested groups and comparison conditions
        // compare recursively.
        if (!Object.Equals(this[i], o[i]))
        {
          return false;
        }
      }

      return true;
    }

    public int Count
    {
      get
      {
        return this._conditions.Count;
      }
    }

    public bool UsesOrOperator
    {
      get;
      set;
    }

    public void Add(ColumnFilterCondition condition)
    {
      this._conditions.Add(condition);
    }

    public void Remove(ColumnFilterCondition condition)
    {
      this._conditions.Remove(condition);
    }

    public void RemoveAt(int index)
    {
      this._conditions.RemoveAt(index);
    }

    /// <summary>
    /// The index must lie between 0 and Count-1; the underlying collection throws otherwise.
    /// </summary>
    public ColumnFilterCondition this[int index]
    {
      get
      {
        return this._conditions[index];
      }
      set
      {
        this._conditions[index] = value;
      }
    }

    public void Clear()
    {
      this._conditions.Clear();
    }

    /// <summary>
    /// Copies the child references into a new array, so later Add or Remove calls on the group
    /// leave the returned array unchanged.
    /// </summary>
    public ColumnFilterCondition[] ToArray()
    {
      ColumnFilterCondition[] result = new ColumnFilterCondition[this._conditions.Count];
      for (int i = 0; i < this._conditions.Count; i++)
      {
        result[i] = this._conditions[i];
      }

      return result;
    }

    /// <summary>
    /// Folds the children from last to first into right-nested pairs: children a, b and c under AND
    /// become And(a, And(b, c)). An empty group returns null, and a single child returns that
    /// child's own result. A child that resolves to null is passed to And or Or as it is.
    /// </summary>
    public override IFilterExpression ResolveFilter(string columnName, DataSourceSchemaPropertyType columnType)
    {
      if (this._conditions.Count == 0)
      {
        return null;
      }

      IFilterExpression expr = this._conditions[this._conditions.Count - 1].ResolveFilter(columnName, columnType);
      for (int i = this._conditions.Count - 2; i >= 0; i--)
      {
        if (this.UsesOrOperator)
        {
          expr = FilterFactory.Instance.Or(this._conditions[i].ResolveFilter(columnName, columnType), expr);
        }
        else
        {
          expr = FilterFactory.Instance.And(this._conditions[i].ResolveFilter(columnName, columnType), expr);
        }
      }

      return expr;
    }
  }
}
