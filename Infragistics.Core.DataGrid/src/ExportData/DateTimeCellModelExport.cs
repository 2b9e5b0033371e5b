/*
 * Date/time cell export tagged "DateTimeCell" whose serialized output adds the integer
 * dateTimeFormat after the base fields.
 */
using System;
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class DateTimeCellModelExport : CellModelExport
    {
        public DateTime DateTimeValue { get; set; }
        public int DateTimeFormat { get; set; }

        protected override string Type
        {
            get { return "DateTimeCell"; }
        }

        public bool IsOffsetValue { get; internal set; }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            // The format goes out as a bare integer, ending in the same separator the base
            // Serialize trims.
            sb.Append("dateTimeFormat : " + this.DateTimeFormat + ", ");
        }
    }
}
