/*
 * Base for column filter conditions. Each condition reports whether it is a group and resolves
 * itself to a filter expression; by default it is not a group and resolves to null.
 */
namespace Infragistics.Core.Controls.Grid
{
  using Infragistics.Core;
  using Infragistics.Core.Controls.DataSource;
  using Infragistics.Portable.Runtime;

  [DontHide]
  [JsonAPIWidgetAttribute]
  public abstract class ColumnFilterCondition
  {
    public virtual bool IsGroup()
    {
      return false;
    }

    public virtual IFilterExpression ResolveFilter(string columnName, DataSourceSchemaPropertyType columnType)
    {
      return null;
    }
  }
}
