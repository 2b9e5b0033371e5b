/*
 * A named list of cell exports for one drawing layer, serialized as an object with the name and a
 * cells array in insertion order. Clear empties the list but keeps the name, and scaling is passed
 * on to every cell in the list.
 */
using System.Collections.Generic;
using System.Text;
using Infragistics.Portable.VisualData;

namespace Infragistics.Controls.Grid.ExportData
{
    public class GridLayerExport
    {
        List<CellModelExport> _cells;
        public string Name { get; set; }
        public List<CellModelExport> Cells
        {
            get
            {
                return this._cells;
            }
        }

        public GridLayerExport(string name)
        {
            this.Name = name;
            this._cells = new List<CellModelExport>();
        }

        public void Add(CellModelExport export)
        {
            this._cells.Add(export);
        }

        public void Clear()
        {
            this._cells.Clear();
        }

        public string Serialize()
        {
            var sb = new StringBuilder();
            sb.AppendLine("{");
            // The layer name is written into quotes without escaping.
            sb.AppendLine("name: \"" + this.Name + "\", cells: [");
            for (int i = 0; i < this._cells.Count; i++)
            {
                sb.Append(this._cells[i].Serialize());
                // Separators go only between cells: three cells give two ", " separators, and an
                // empty layer gives "cells: []".
                if (i < this._cells.Count - 1)
                {
                    sb.Append(", ");
                }
            }
            sb.Append("]");
            sb.Append("}");
            return sb.ToString();
        }

        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            // Each cell converts its own coordinates and font size in place.
            foreach (CellModelExport cell in this.Cells)
            {
                cell.ScaleFromDevicePixels(visualDataPixelScalingOptions);
            }
        }
    }

}
