/*
 * Describes one comparison filter on a column: an operator, an operand and a case flag. It turns
 * that description into a filter expression built with FilterFactory. GetApplicableOperators and
 * GetOperandNumbers let callers list the operators that fit a column type and how many operands
 * each one needs. ResolveFilter handles three kinds of operator. Text operators work only on
 * string columns and use the operand as given. Ordering and equality operators first convert the
 * operand to the column's type. Null checks ignore the operand.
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
  public class ColumnComparisonFilterCondition : ColumnFilterCondition
  {
    /// <summary>
    /// Matching starts out case-sensitive. Both sides are lowercased only once this is set to
    /// false.
    /// </summary>
    public ColumnComparisonFilterCondition()
    {
      this.IsCaseSensitive = true;
    }

    /// <summary>
    /// Builds the operator list for a column type: the type-specific operators come first, then
    /// Equals, NotEquals, IsNotNull and IsNull for every type. For example, Int yields eight
    /// operators and String yields fourteen. Bool, Short, Float, Object and any other unlisted type
    /// yield only the four common ones.
    /// </summary>
    public static ColumnComparisonConditionOperatorType[] GetApplicableOperators(DataSourceSchemaPropertyType columnType)
    {
      List<ColumnComparisonConditionOperatorType> result = new List<ColumnComparisonConditionOperatorType>();
      switch (columnType)
      {
        // Numeric and date columns get only the four ordering operators.
        case DataSourceSchemaPropertyType.Byte:
        case DataSourceSchemaPropertyType.DateTime:
        case DataSourceSchemaPropertyType.Decimal:
        case DataSourceSchemaPropertyType.Double:
        case DataSourceSchemaPropertyType.Int:
        case DataSourceSchemaPropertyType.Long:
          {
            result.Add(ColumnComparisonConditionOperatorType.GreaterThan);
            result.Add(ColumnComparisonConditionOperatorType.GreaterThanOrEqualTo);
            result.Add(ColumnComparisonConditionOperatorType.LessThan);
            result.Add(ColumnComparisonConditionOperatorType.LessThanOrEqualTo);
            break;
          }

        // String columns get the six text-matching operators followed by the four ordering ones.
        case DataSourceSchemaPropertyType.String:
          {
            result.Add(ColumnComparisonConditionOperatorType.StartsWith);
            result.Add(ColumnComparisonConditionOperatorType.DoesNotStartWith);
            result.Add(ColumnComparisonConditionOperatorType.EndsWith);
            result.Add(ColumnComparisonConditionOperatorType.DoesNotEndWith);
            result.Add(ColumnComparisonConditionOperatorType.Contains);
            result.Add(ColumnComparisonConditionOperatorType.DoesNotContain);
            result.Add(ColumnComparisonConditionOperatorType.GreaterThan);
            result.Add(ColumnComparisonConditionOperatorType.GreaterThanOrEqualTo);
            result.Add(ColumnComparisonConditionOperatorType.LessThan);
            result.Add(ColumnComparisonConditionOperatorType.LessThanOrEqualTo);
            break;
          }

        case DataSourceSchemaPropertyType.Object:
          {
            break;
          }
      }

      // These are appended for every type, so the array always ends with these four in this order.
      result.Add(ColumnComparisonConditionOperatorType.Equals);
      result.Add(ColumnComparisonConditionOperatorType.NotEquals);
      result.Add(ColumnComparisonConditionOperatorType.IsNotNull);
      result.Add(ColumnComparisonConditionOperatorType.IsNull);
      return result.ToArray();
    }

    /// <summary>
    /// Two conditions are equal when operator, value and case flag all match. Value is compared
    /// with Object.Equals, so a boxed int 5 and a boxed long 5 are not equal.
    /// </summary>
    public override bool Equals(object other)
    {
      if (other == null)
      {
        return false;
      }

      if (!(other is ColumnComparisonFilterCondition))
      {
        return false;
      }

      ColumnComparisonFilterCondition o = (ColumnComparisonFilterCondition)other;
      if (o.Operator != this.Operator)
      {
        return false;
      }

      if (!Object.Equals(o.Value, this.Value))
      {
        return false;
      }

      if (!Object.Equals(o.IsCaseSensitive, this.IsCaseSensitive))
      {
        return false;
      }

      return true;
    }

    /// <summary>
    /// Selects which branch ResolveFilter takes. An operator that has no branch there resolves to
    /// null.
    /// </summary>
    public ColumnComparisonConditionOperatorType Operator
    {
      get;
      set;
    }

    /// <summary>
    /// The operand for the one-operand operators; IsNull and IsNotNull ignore it. Text operators
    /// use it unchanged, while comparison operators convert it to the column's type first.
    /// </summary>
    public object Value
    {
      get;
      set;
    }

    public bool IsCaseSensitive
    {
      get;
      set;
    }

    /// <summary>
    /// Text operators (contains, starts with, ends with and their negations) return null unless the
    /// column is String and Value is not null.
    /// </summary>
    public override IFilterExpression ResolveFilter(string columnName, DataSourceSchemaPropertyType columnType)
    {
      switch (this.Operator)
      {
        case ColumnComparisonConditionOperatorType.Contains:
          if (columnType != DataSourceSchemaPropertyType.String || this.Value == null)
          {
            return null;
          }

          FilterExpression casePropertyContains = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueContains = FilterFactory.Instance.Literal(Value);
          // Lowering both the column value and the literal makes the match ignore case. For
          // example, a column value "Apple" contains "app" only when IsCaseSensitive is false.
          if (!this.IsCaseSensitive)
          {
            casePropertyContains = casePropertyContains.ToLower();
            caseValueContains = caseValueContains.ToLower();
          }

          return casePropertyContains.Contains(caseValueContains);
        case ColumnComparisonConditionOperatorType.DoesNotContain:
          if (columnType != DataSourceSchemaPropertyType.String || this.Value == null)
          {
            return null;
          }

          FilterExpression casePropertyNotEndsWith = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueNotEndsWith = FilterFactory.Instance.Literal(Value);
          if (!this.IsCaseSensitive)
          {
            casePropertyNotEndsWith = casePropertyNotEndsWith.ToLower();
            caseValueNotEndsWith = caseValueNotEndsWith.ToLower();
          }

          // Each negated operator builds the positive test and wraps it in Not().
          return casePropertyNotEndsWith.Contains(caseValueNotEndsWith).Not();
        case ColumnComparisonConditionOperatorType.DoesNotEndWith:
          if (columnType != DataSourceSchemaPropertyType.String || this.Value == null)
          {
            return null;
          }

          FilterExpression casePropertyNotEndsWith2 = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueNotEndsWith2 = FilterFactory.Instance.Literal(Value);
          if (!this.IsCaseSensitive)
          {
            casePropertyNotEndsWith2 = casePropertyNotEndsWith2.ToLower();
            caseValueNotEndsWith2 = caseValueNotEndsWith2.ToLower();
          }

          return casePropertyNotEndsWith2.EndsWith(caseValueNotEndsWith2).Not();
        case ColumnComparisonConditionOperatorType.DoesNotStartWith:
          if (columnType != DataSourceSchemaPropertyType.String || this.Value == null)
          {
            return null;
          }

          FilterExpression casePropertyNotStartsWith = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueNotStartsWith = FilterFactory.Instance.Literal(Value);
          if (!this.IsCaseSensitive)
          {
            casePropertyNotStartsWith = casePropertyNotStartsWith.ToLower();
            caseValueNotStartsWith = caseValueNotStartsWith.ToLower();
          }

          return casePropertyNotStartsWith.StartsWith(caseValueNotStartsWith).Not();
        case ColumnComparisonConditionOperatorType.EndsWith:
          if (columnType != DataSourceSchemaPropertyType.String || this.Value == null)
          {
            return null;
          }

          FilterExpression casePropertyEndsWith = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueEndsWith = FilterFactory.Instance.Literal(Value);
          if (!this.IsCaseSensitive)
          {
            casePropertyEndsWith = casePropertyEndsWith.ToLower();
            caseValueEndsWith = caseValueEndsWith.ToLower();
          }

          return casePropertyEndsWith.EndsWith(caseValueEndsWith);
        case ColumnComparisonConditionOperatorType.Equals:
          FilterExpression caseProperty = FilterFactory.Instance.Property(columnName);
          // The comparison operators convert Value to the column's type first, so the string "42"
          // on an Int column becomes the number 42.
          FilterExpression caseValue = FilterFactory.Instance.Literal(this.CoerceComparisonValue(this.Value, columnType));
          // The case flag matters here only for string columns. For every other type, the
          // converted literal is used as it is.
          if (columnType == DataSourceSchemaPropertyType.String && !this.IsCaseSensitive)
          {
            caseProperty = caseProperty.ToLower();
            caseValue = caseValue.ToLower();
          }

          return caseProperty.IsEqualTo(caseValue);
        case ColumnComparisonConditionOperatorType.GreaterThan:
          FilterExpression casePropertyGt = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueGt = FilterFactory.Instance.Literal(this.CoerceComparisonValue(this.Value, columnType));
          if (columnType == DataSourceSchemaPropertyType.String && !this.IsCaseSensitive)
          {
            casePropertyGt = casePropertyGt.ToLower();
            caseValueGt = caseValueGt.ToLower();
          }

          return casePropertyGt.IsGreaterThan(caseValueGt);
        case ColumnComparisonConditionOperatorType.GreaterThanOrEqualTo:
          FilterExpression casePropertyGte = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueGte = FilterFactory.Instance.Literal(this.CoerceComparisonValue(this.Value, columnType));
          if (columnType == DataSourceSchemaPropertyType.String && !this.IsCaseSensitive)
          {
            casePropertyGte = casePropertyGte.ToLower();
            caseValueGte = caseValueGte.ToLower();
          }

          return casePropertyGte.IsGreaterThanOrEqualTo(caseValueGte);
        case ColumnComparisonConditionOperatorType.LessThan:
          FilterExpression casePropertyLt = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueLt = FilterFactory.Instance.Literal(this.CoerceComparisonValue(this.Value, columnType));
          if (columnType == DataSourceSchemaPropertyType.String && !this.IsCaseSensitive)
          {
            casePropertyLt = casePropertyLt.ToLower();
            caseValueLt = caseValueLt.ToLower();
          }

          return casePropertyLt.IsLessThan(caseValueLt);
        case ColumnComparisonConditionOperatorType.LessThanOrEqualTo:
          FilterExpression casePropertyLte = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueLte = FilterFactory.Instance.Literal(this.CoerceComparisonValue(this.Value, columnType));
          if (columnType == DataSourceSchemaPropertyType.String && !this.IsCaseSensitive)
          {
            casePropertyLte = casePropertyLte.ToLower();
            caseValueLte = caseValueLte.ToLower();
          }

          return casePropertyLte.IsLessThanOrEqualTo(caseValueLte);
        case ColumnComparisonConditionOperatorType.NotEquals:
          FilterExpression casePropertyNotEquals = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueNotEquals = FilterFactory.Instance.Literal(this.CoerceComparisonValue(this.Value, columnType));
          if (columnType == DataSourceSchemaPropertyType.String && !this.IsCaseSensitive)
          {
            casePropertyNotEquals = casePropertyNotEquals.ToLower();
            caseValueNotEquals = caseValueNotEquals.ToLower();
          }

          return casePropertyNotEquals.IsNotEqualTo(caseValueNotEquals);
        case ColumnComparisonConditionOperatorType.StartsWith:
          if (columnType != DataSourceSchemaPropertyType.String || this.Value == null)
          {
            return null;
          }

          FilterExpression casePropertyStartsWith = FilterFactory.Instance.Property(columnName);
          FilterExpression caseValueStartsWith = FilterFactory.Instance.Literal(Value);
          if (!this.IsCaseSensitive)
          {
            casePropertyStartsWith = casePropertyStartsWith.ToLower();
            caseValueStartsWith = caseValueStartsWith.ToLower();
          }

          return casePropertyStartsWith.StartsWith(caseValueStartsWith);
        case ColumnComparisonConditionOperatorType.IsNotNull:
          FilterExpression casePropertyIsNotEqualToNull = FilterFactory.Instance.Property(columnName);
          // Both null checks ignore Value and compare the column against a null literal.
          FilterExpression filterValueNC = FilterFactory.Instance.Literal(null);
          return casePropertyIsNotEqualToNull.IsNotEqualTo(filterValueNC);
        case ColumnComparisonConditionOperatorType.IsNull:
          FilterExpression casePropertyIsEqualToNull = FilterFactory.Instance.Property(columnName);
          FilterExpression filterValueC = FilterFactory.Instance.Literal(null);
          return casePropertyIsEqualToNull.IsEqualTo(filterValueC);
        // Any other operator value resolves to null.
        default:
          return null;
      }
    }

    /// <summary>
    /// Returns the number of operands an operator takes: 0 for IsNull and IsNotNull, 1 for every
    /// other operator.
    /// </summary>
    public static int GetOperandNumber(ColumnComparisonConditionOperatorType op)
    {
      if (op == ColumnComparisonConditionOperatorType.IsNotNull || op == ColumnComparisonConditionOperatorType.IsNull)
      {
        return 0;
      }

      return 1;
    }

    /// <summary>
    /// Maps each operator to its operand count at the same index. For the Int list from
    /// GetApplicableOperators, this gives 1,1,1,1,1,1,0,0.
    /// </summary>
    public static int[] GetOperandNumbers(ColumnComparisonConditionOperatorType[] applicableOperators)
    {
      int[] res = new int[applicableOperators.Length];
      for (int i = 0; i < applicableOperators.Length; i++)
      {
        res[i] = ColumnComparisonFilterCondition.GetOperandNumber(applicableOperators[i]);
      }

      return res;
    }

    /// <summary>
    /// Converts the operand to the value type that matches the column. Convert maps a null operand
    /// to the type's default, such as 0 for Int or false for Bool. It throws for text it cannot
    /// parse, such as "abc" on an Int column.
    /// </summary>
    private object CoerceComparisonValue(object value_, DataSourceSchemaPropertyType columnType)
    {
      switch (columnType)
      {
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Bool:
          return System.Convert.ToBoolean(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Byte:
          return System.Convert.ToByte(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.DateTime:
          return Convert.ToDateTime(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Decimal:
          return System.Convert.ToDecimal(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Double:
          return System.Convert.ToDouble(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Int:
          return System.Convert.ToInt32(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Long:
          return System.Convert.ToInt64(value_);
        // Object columns pass the value through unchanged.
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Object:
          return value_;

        // Short and Float go through the wider Int32 and Double conversions and are then narrowed
        // by a cast.
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Short:
          return (short)System.Convert.ToInt32(value_);
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.Float:
          return (float)System.Convert.ToDouble(value_);
        // A null operand stays null; anything else becomes its ToString text, so 7 becomes "7".
        case Core.Controls.DataSource.DataSourceSchemaPropertyType.String:
          return value_ == null ? value_ : value_.ToString();

        // Any column type not listed above also passes the value through unchanged.
        default:
          return value_;
      }
    }
  }
}
