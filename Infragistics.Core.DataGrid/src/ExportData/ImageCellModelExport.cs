/*
 * Image cell export tagged "ImageCell" that adds imagePath as a quoted string after the base
 * fields, written without passing through EscapeText.
 */
using System.Text;

namespace Infragistics.Controls.Grid.ExportData
{
    public class ImageCellModelExport : CellModelExport
    {
        public string ImagePath { get; set; }

        protected override string Type
        {
            get { return "ImageCell"; }
        }

        protected override void SerializeOverride(StringBuilder sb)
        {
            base.SerializeOverride(sb);
            sb.Append("imagePath : \"" + this.ImagePath + "\", ");
        }
    }
}
