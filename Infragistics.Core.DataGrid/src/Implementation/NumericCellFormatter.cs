
/*
 * Builds the display text for numeric cells from a NumericCellModel. GetFormatString turns the
 * model's digit settings into a .NET custom numeric format string. FormatValue applies it to the
 * double value and FormatDecimalValue to the decimal value, and both then wrap the result in the
 * positive or negative prefix and suffix. Formatting goes through ToString with a format string,
 * so decimal and group separators follow the current culture.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
	internal class NumericCellFormatter
	{
		#region Methods
		#region Public Static Methods
		public static string FormatValue(NumericCellModel model)
		{
			// NaN, which NumericColumn produces for null or unparseable values, renders as an
			// empty string.
			if (Double.IsNaN(model.NumericValue))
			{
				return "";
			}

			double origValue = model.NumericValue;
			// A negative value is formatted by its magnitude only when a negative prefix or suffix
			// is set. Example: -3.5 with prefix "(" and suffix ")" formats 3.5 under
			// "0.##########" and becomes "(3.5)"; with neither set it stays "-3.5".
			double formatValue = (origValue < 0 && (!String.IsNullOrEmpty(model.NegativePrefix) || !String.IsNullOrEmpty(model.NegativeSuffix))) ? Math.Abs(origValue) : origValue;

			string formatString = NumericCellFormatter.GetFormatString(model);
			string returnString = formatValue.ToString(formatString);

			// Zero counts as positive. When a negative prefix or suffix is set, it replaces the
			// number format's own minus sign.
			if (origValue >= 0)
			{
				if (!String.IsNullOrEmpty(model.PositivePrefix))
				{
					returnString = model.PositivePrefix + returnString;
				}

				if (!String.IsNullOrEmpty(model.PositiveSuffix))
				{
					returnString = returnString + model.PositiveSuffix;
				}
			}
			else
			{
				if (!String.IsNullOrEmpty(model.NegativePrefix))
				{
					returnString = model.NegativePrefix + returnString;
				}

				if (!String.IsNullOrEmpty(model.NegativeSuffix))
				{
					returnString = returnString + model.NegativeSuffix;
				}
			}

			return returnString;
		}
		#endregion

		#region Private Static Methods
		/// <summary>
		/// Example: MinFractionDigits 2, MaxFractionDigits 4 and MinIntegerDigits -1 give "0.00##".
		/// With grouping on this becomes "#,0.00##", and MinIntegerDigits 3 with grouping gives
		/// "0,00.00##".
		/// </summary>
		private static string GetFormatString(NumericCellModel model)
		{
			int maxFraction = 10;
			int minFraction = 0;
			string integerDigits = "0";

			maxFraction = model.MaxFractionDigits;
			minFraction = model.MinFractionDigits;

			// A negative min becomes 0 and a negative max becomes 10. A min above max raises max
			// to min, so min 5 and max 2 give "0.00000".
			if (minFraction < 0)
			{
				minFraction = 0;
			}

			if (maxFraction < 0)
			{
				maxFraction = 10;
			}

			if (minFraction > maxFraction)
			{
				maxFraction = minFraction;
			}

			if (model.MinIntegerDigits > 1)
			{
				integerDigits = new string('0', model.MinIntegerDigits);
			}

			string minImp = new string('0', minFraction);
			string maxImp = new string('#', maxFraction - minFraction);

			string format = integerDigits + "." + minImp + maxImp;
			if (model.ShowGroupingSeparator)
			{
				if (integerDigits.Length > 1)
				{
					format = integerDigits.Insert(1, ",") + "." + minImp + maxImp;
				}
				else
				{
					format = "#," + integerDigits + "." + minImp + maxImp;
				}

			}
			
			return format;
		}
		#endregion

        #region Public Static Methods
        /// <summary>
        /// Same steps as FormatValue, applied to the decimal value; decimal has no NaN case to
        /// check.
        /// </summary>
        public static string FormatDecimalValue(NumericCellModel model)
        {
            decimal origValue = model.DecimalNumericValue;
            decimal formatValue = (origValue < 0 && (!String.IsNullOrEmpty(model.NegativePrefix) || !String.IsNullOrEmpty(model.NegativeSuffix))) ? Math.Abs(origValue) : origValue;

            string formatString = NumericCellFormatter.GetFormatString(model);
            string returnString = formatValue.ToString(formatString);

            if (origValue >= 0)
            {
                if (!String.IsNullOrEmpty(model.PositivePrefix))
                {
                    returnString = model.PositivePrefix + returnString;
                }

                if (!String.IsNullOrEmpty(model.PositiveSuffix))
                {
                    returnString = returnString + model.PositiveSuffix;
                }
            }
            else
            {
                if (!String.IsNullOrEmpty(model.NegativePrefix))
                {
                    returnString = model.NegativePrefix + returnString;
                }

                if (!String.IsNullOrEmpty(model.NegativeSuffix))
                {
                    returnString = returnString + model.NegativeSuffix;
                }
            }

            return returnString;
        }
        #endregion

		#endregion Methods
}
}
