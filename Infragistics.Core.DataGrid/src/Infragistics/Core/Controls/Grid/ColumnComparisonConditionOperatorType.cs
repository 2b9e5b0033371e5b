using Infragistics.Portable.Runtime;

namespace Infragistics.Core.Controls.Grid 
{
    /// <summary>
    /// Operator used in a column filter condition. The text operators compare against a text
    /// fragment, the ordering operators against a value, and IsNull and IsNotNull need no operand.
    /// </summary>
    [DontHide]
    [JsonAPIWidget]
    public enum ColumnComparisonConditionOperatorType
    {
        /// <summary>
        /// Specifies text contains the text fragment.
        /// </summary>
        Contains,
        /// <summary>
        /// Specifies text does not contain the text fragment.
        /// </summary>
        DoesNotContain,
        /// <summary>
        /// Specifies text does not end with the text fragment.
        /// </summary>
        DoesNotEndWith,
        /// <summary>
        /// Specifies text does not start with the text fragment.
        /// </summary>
        DoesNotStartWith,
        /// <summary>
        /// Specifies text ends with the text fragment.
        /// </summary>
        EndsWith,
        /// <summary>
        /// Specifies text equals with the text fragment.
        /// </summary>
        Equals,
        /// <summary>
        /// Specifies for example number greater than the value.
        /// </summary>
        GreaterThan,
        /// <summary>
        /// Specifies for example number greater than or equal to the value.
        /// </summary>
        GreaterThanOrEqualTo,
        /// <summary>
        /// Specifies for example number less than the value.
        /// </summary>
        LessThan,
        /// <summary>
        /// Specifies for example number less than or equal to the value.
        /// </summary>
        LessThanOrEqualTo,
        /// <summary>
        /// Specifies for example number not equal to the value.
        /// </summary>
        NotEquals,
        /// <summary>
        /// Specifies text starts with the text fragment.
        /// </summary>
        StartsWith,
        /// <summary>
        /// Specifies that the value is not null.
        /// </summary>
        IsNotNull,
        /// <summary>
        /// Specifies that the value is null.
        /// </summary>
        IsNull,
    }
}
