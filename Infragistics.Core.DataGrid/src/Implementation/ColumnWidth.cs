using Infragistics.Portable.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Infragistics.Controls.Grid.Implementation
{
    /// Defines a value specifying a fixed width (in pixels) or the ratio of the remaining width.
    [Widget]
    internal class ColumnWidth : IWidgetInternalObject, IXFWidgetInternalObject
    {
        private WeakReference _xfExternalObject;
        internal object ExternalObject;
        private double _minimumWidth;

        internal object XfExternalObject
        {
            get
            {
                // The object is held through a WeakReference, so this instance does not keep it
                // alive. A collected target reads as null and falls back to the factory.
                if (_xfExternalObject == null)
                    return null;

                return _xfExternalObject.Target;
            }
            set
            {
                _xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        /// Gets or sets whether this instance is a star-size. When true, use the Value property. When 
        /// false, ignore the Value property.
        public bool IsStarSized { get; set; }

        /// Gets or sets the value when the column is relative/star-sized.
        [JAVASuppressWidgetMember()]
        public double Value { get; set; }

        /// Gets or set a value indicating the minimum width for a fixed width column.
        [JAVASuppressWidgetMember()]
        [WidgetDefaultNumber(0)]
        [TreatAsDP]
        public double MinimumWidth
        {
            get
            {
                return _minimumWidth;
            }
            set
            {
                _minimumWidth = value;
            }
        }

        #region Static Properties

        #region Default

        /// Returns a new ColumnWidth instance that represents the default value for a ColumnWidth.
        [JAVASuppressWidgetMember()]
        public static ColumnWidth Default
        {
            // A new instance is built on every read, so a caller can change it without affecting
            // other callers.
            get
            {
                return new ColumnWidth()
                {
                    IsStarSized = true,
                    MinimumWidth = 0d,
                    Value = 1d
                };
            }
        }

        #endregion // Default

        #endregion // Static Properties

        /// Returns a ColumnWidth instance based on the specified string.
        /// The value.
        /// A ColumnWidth instance based on the specified string; if the string is null or could not be parsed, a new
        /// ColumnWidth instance will be returned.
        [DontObfuscate]
        public static ColumnWidth Parse(string value)
        {
            // A null string yields a constructor-default instance (fixed, Value 0), which differs
            // from the star-sized Default.
            if (value == null)
                return new ColumnWidth();

            // A star, a "min=" or "Min=" marker, or a comma routes the text through the
            // star/minimum path. Anything else must parse as one number.
            value = value.Trim();

            // "40*" or "40*, min=20" or "*"
            bool isStarRequested = value.Contains("*");

            if (isStarRequested || value.Contains("min=") || value.Contains("Min=") || value.Contains(","))
            {
                // *, 40*, 40*,min=20, 40*,Min=20
                ColumnWidth result = new ColumnWidth();
                // The minimum-width syntax can appear without a star. For example, "100,min=50"
                // stays fixed-width with Value 100 and MinimumWidth 50.
                result.IsStarSized = isStarRequested;
                // These rewrites turn every accepted form into "value*min" or "value,min". For
                // example, "40*, min=20" becomes "40*,,20" and then "40*20". "100, min=50" becomes
                // "100,,50" and then "100,50".
                value = value.Replace(" ", "");
                value = value.Replace("min=", ",");
                value = value.Replace("Min=", ",");
                value = value.Replace("*,,", "*");
                // Run after the "*,," rewrite so that a leftover single comma after the star is
                // also dropped.
                value = value.Replace("*,", "*");
                value = value.Replace(",,", ",");

                // Splitting on both separators leaves the value first and any minimum second.
                // "40*20" gives ["40", "20"], and "*" gives ["", ""].
                String[] starResults = value.Split('*');
                List<string> listResults = new List<string>();
                for (int j = 0; j < starResults.Length; j++)
                {
                    String[] commaResults = starResults[j].Split(',');
                    for (int i = 0; i < commaResults.Length; i++)
                    {
                        listResults.Add(commaResults[i]);
                    }
                }

                string val = listResults[0];
                if (val != null)
                    val = val.Trim();

                double valResult;
                // A bare "*" has no number before the star, so it means a ratio of 1.
                if (string.IsNullOrEmpty(val) == true)
                    valResult = 1;
                else
                {
                    // An unparsable value discards the whole string, including any minimum, and
                    // returns a constructor-default instance.
                    if (!Double.TryParse(val, out valResult))
                        return new ColumnWidth();
                }

                result.Value = valResult;

                if (listResults.Count > 1 && listResults[1] != null)
                {
                    // A '>' in the minimum text is removed before parsing. A minimum that still
                    // fails to parse is ignored and leaves MinimumWidth at 0.
                    listResults[1] = listResults[1].Replace(">", "");

                    double minResult;
                    if (Double.TryParse(listResults[1], out minResult) == true)
                        result.MinimumWidth = minResult;
                }

                return result;
            }
            else
            {
                ColumnWidth result = new ColumnWidth();
                result.IsStarSized = false;
                double resultValue;
                // Double.TryParse without a format provider follows the current culture's number
                // format.
                if (Double.TryParse(value, out resultValue) == false)
                    return new ColumnWidth();

                result.Value = resultValue;
                return result;

            }
        }
    }
}
