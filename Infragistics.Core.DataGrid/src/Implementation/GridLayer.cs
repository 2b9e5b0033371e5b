/*
 * A named dictionary of cell models, keyed by cell path.
 */
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridLayer : FastIterationDictionary<CellPath, CellModel>
    {
        public GridLayer(string name)
        {
            Name = name;
        }
        public string Name { get; set; }
    }
}
