/*
 * An observable list of column filter conditions, used by ColumnFilterConditionGroup to store its
 * children.
 */
namespace Infragistics.Core.Controls.Grid
{
  using System.Collections.ObjectModel;

  internal class ColumnFilterConditionCollection : ObservableCollection<ColumnFilterCondition>
  {
  }
}
