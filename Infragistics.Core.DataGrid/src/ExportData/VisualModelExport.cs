/*
 * Holds the exported visual state of a whole grid: viewport position and size, fixed-area sizes,
 * separators, and a set of named layers of cell exports, written out as one JSON-like object
 * literal. The constructor creates every layer with its property name as its layer name;
 * UpdateLayerOrder then builds GridLayers, the list that Serialize and ScaleFromDevicePixels walk,
 * so it must run before either of them or they fail on a null list. GridLayers holds the layer
 * objects themselves, so cells added after UpdateLayerOrder still appear, but a layer property
 * replaced afterwards is not seen until the list is rebuilt. HiddenLayer is created with the
 * others but is left out of GridLayers and Reset, so it is never serialized, scaled or cleared
 * here.
 */
using System.Collections.Generic;
using Infragistics.Portable.VisualData;
using System.Text;
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.ExportData
{
    public class VisualModelExport
    {
        /// <summary>
        /// Starts as RectData.Empty and is rebuilt, not edited, by ScaleFromDevicePixels.
        /// </summary>
        public RectData ActualVisibleRegion { get; set; }
        public double AbsoluteWidth { get; set; }
        public double AbsoluteHeight { get; set; }
        /// <summary>
        /// Serialized under the key headerHeight; the int HeaderHeight property is a separate value
        /// that Serialize does not write.
        /// </summary>
        public double FullHeaderHeight { get; set; }
        public double FixedRowHeight { get; set; }
        public double FixedColumnWidthLeft { get; set; }
        public double FixedColumnWidthRight { get; set; }
        public double ColumnSpacing { get; set; }

        /// <summary>
        /// Separator positions are serialized and converted like the other lengths.
        /// </summary>
        public double SeparatorLeft { get; set; }
        public double SeparatorRight { get; set; }


        public double Top { get; set; }

        public double Left { get; set; }
        public double Height { get; set; }

        public double Width { get; set; }

        public GridLayerExport SubContentLayer { get; set; }

        public GridLayerExport ContentLayer { get; set; }

        public GridLayerExport SuperContentLayer { get; set; }

        public GridLayerExport DecoratorLayer { get; set; }

        public GridLayerExport PinnedRowsSubLayer { get; set; }

        public GridLayerExport PinnedRowsLayer { get; set; }

        public GridLayerExport PinnedRowsSuperLayer { get; set; }

        public GridLayerExport FixedSubContentLayer { get; set; }

        public GridLayerExport FixedContentLayer { get; set; }

        public GridLayerExport FixedSuperContentLayer { get; set; }

        public GridLayerExport FixedPinnedRowsLayer { get; set; }

        public GridLayerExport FixedSeparatorLayer { get; set; }

        public GridLayerExport SectionLayer { get; set; }

        public GridLayerExport PinnedSectionSubLayer { get; set; }

        public GridLayerExport PinnedSectionLayer { get; set; }

        public GridLayerExport PinnedSectionSuperLayer { get; set; }

        public GridLayerExport SubHeaderLayer { get; set; }

        public GridLayerExport SubHeaderDecoratorLayer { get; set; }

        public GridLayerExport HeaderLayer { get; set; }

        public GridLayerExport HeaderDecoratorLayer { get; set; }

        public GridLayerExport SuperHeaderLayer { get; set; }

        public GridLayerExport SuperHeaderDecoratorLayer { get; set; }

        public GridLayerExport FixedSubHeaderLayer { get; set; }

        public GridLayerExport FixedSubHeaderDecoratorLayer { get; set; }

        public GridLayerExport FixedHeaderLayer { get; set; }

        public GridLayerExport FixedHeaderDecoratorLayer { get; set; }

        public GridLayerExport FixedSuperHeaderLayer { get; set; }

        public GridLayerExport FixedSuperHeaderDecoratorLayer { get; set; }

        public GridLayerExport VerticalSeparatorLayer { get; set; }

        public GridLayerExport HiddenLayer { get; set; }

        /// <summary>
        /// Taken from DeviceUtils once at construction, written out as is, and not itself changed
        /// by ScaleFromDevicePixels.
        /// </summary>
        public double DipScalingRatio { get; set; }

        public VisualModelExport()
        {
            this.ActualVisibleRegion = RectData.Empty;
            // Each name is the property name in Pascal case, and Serialize turns it into the
            // output key by lowercasing its first character, so renaming a layer here changes its
            // key in the output.
            this.SubContentLayer = new GridLayerExport("SubContentLayer");
            this.ContentLayer = new GridLayerExport("ContentLayer");
            this.SuperContentLayer = new GridLayerExport("SuperContentLayer");
            this.DecoratorLayer = new GridLayerExport("DecoratorLayer");
            this.PinnedRowsSubLayer = new GridLayerExport("PinnedRowsSubLayer");
            this.PinnedRowsLayer = new GridLayerExport("PinnedRowsLayer");
            this.PinnedRowsSuperLayer = new GridLayerExport("PinnedRowsSuperLayer");
            this.FixedSubContentLayer = new GridLayerExport("FixedSubContentLayer");
            this.FixedContentLayer = new GridLayerExport("FixedContentLayer");
            this.FixedSuperContentLayer = new GridLayerExport("FixedSuperContentLayer");
            this.FixedPinnedRowsLayer = new GridLayerExport("FixedPinnedRowsLayer");
            this.FixedSeparatorLayer = new GridLayerExport("FixedSeparatorLayer");
            this.SectionLayer = new GridLayerExport("SectionLayer");
            this.PinnedSectionSubLayer = new GridLayerExport("PinnedSectionSubLayer");
            this.PinnedSectionLayer = new GridLayerExport("PinnedSectionLayer");
            this.PinnedSectionSuperLayer = new GridLayerExport("PinnedSectionSuperLayer");
            this.SubHeaderLayer = new GridLayerExport("SubHeaderLayer");
            this.SubHeaderDecoratorLayer = new GridLayerExport("SubHeaderDecoratorLayer");
            this.HeaderLayer = new GridLayerExport("HeaderLayer");
            this.HeaderDecoratorLayer = new GridLayerExport("HeaderDecoratorLayer");
            this.SuperHeaderLayer = new GridLayerExport("SuperHeaderLayer");
            this.SuperHeaderDecoratorLayer = new GridLayerExport("SuperHeaderDecoratorLayer");
            this.FixedSubHeaderLayer = new GridLayerExport("FixedSubHeaderLayer");
            this.FixedSubHeaderDecoratorLayer = new GridLayerExport("FixedSubHeaderDecoratorLayer");
            this.FixedHeaderLayer = new GridLayerExport("FixedHeaderLayer");
            this.FixedHeaderDecoratorLayer = new GridLayerExport("FixedHeaderDecoratorLayer");
            this.FixedSuperHeaderLayer = new GridLayerExport("FixedSuperHeaderLayer");
            this.FixedSuperHeaderDecoratorLayer = new GridLayerExport("FixedSuperHeaderDecoratorLayer");
            this.VerticalSeparatorLayer = new GridLayerExport("VerticalSeparatorLayer");
            this.HiddenLayer = new GridLayerExport("HiddenLayer");
            // The ratio is captured now, so a later change in the device ratio is not reflected in
            // this object.
            this.DipScalingRatio = DeviceUtils.GetDIPScalingRatio();
        }

        internal void UpdateLayerOrder()
        {
            // A fresh list on each call, so calling it again picks up layer objects that were
            // replaced since. The order added here is the order layers appear in the serialized
            // output and the order they are scaled.
            this.GridLayers = new List<GridLayerExport>();
            this.GridLayers.Add(this.SubContentLayer);
            this.GridLayers.Add(this.ContentLayer);
            this.GridLayers.Add(this.SuperContentLayer);
            this.GridLayers.Add(this.DecoratorLayer);
            this.GridLayers.Add(this.PinnedRowsSubLayer);
            this.GridLayers.Add(this.PinnedRowsLayer);
            this.GridLayers.Add(this.PinnedRowsSuperLayer);
            this.GridLayers.Add(this.FixedSubContentLayer);
            this.GridLayers.Add(this.FixedContentLayer);
            this.GridLayers.Add(this.FixedSuperContentLayer);
            this.GridLayers.Add(this.FixedPinnedRowsLayer);
            this.GridLayers.Add(this.FixedSeparatorLayer);
            this.GridLayers.Add(this.SectionLayer);
            this.GridLayers.Add(this.PinnedSectionSubLayer);
            this.GridLayers.Add(this.PinnedSectionLayer);
            this.GridLayers.Add(this.PinnedSectionSuperLayer);
            this.GridLayers.Add(this.SubHeaderLayer);
            this.GridLayers.Add(this.SubHeaderDecoratorLayer);
            this.GridLayers.Add(this.HeaderLayer);
            this.GridLayers.Add(this.HeaderDecoratorLayer);
            this.GridLayers.Add(this.SuperHeaderLayer);
            this.GridLayers.Add(this.SuperHeaderDecoratorLayer);
            this.GridLayers.Add(this.FixedSubHeaderLayer);
            this.GridLayers.Add(this.FixedSubHeaderDecoratorLayer);
            this.GridLayers.Add(this.FixedHeaderLayer);
            this.GridLayers.Add(this.FixedHeaderDecoratorLayer);
            this.GridLayers.Add(this.FixedSuperHeaderLayer);
            this.GridLayers.Add(this.FixedSuperHeaderDecoratorLayer);
            this.GridLayers.Add(this.VerticalSeparatorLayer);
        }

        /// <summary>
        /// Null until UpdateLayerOrder runs; the setter is private, so that method is the only way
        /// to fill it.
        /// </summary>
        public List<GridLayerExport> GridLayers { get; private set; }
        public int HeaderHeight { get; internal set; }

        /// <summary>
        /// Empties the cells of each layer listed in GridLayers but keeps the layer objects, every
        /// scalar value and the GridLayers list itself, so the object can be refilled and
        /// serialized again without calling UpdateLayerOrder.
        /// </summary>
        public void Reset()
        {
            this.SubContentLayer.Clear();
            this.ContentLayer.Clear();
            this.SuperContentLayer.Clear();
            this.DecoratorLayer.Clear();
            this.PinnedRowsSubLayer.Clear();
            this.PinnedRowsLayer.Clear();
            this.PinnedRowsSuperLayer.Clear();
            this.FixedSubContentLayer.Clear();
            this.FixedContentLayer.Clear();
            this.FixedSuperContentLayer.Clear();
            this.FixedPinnedRowsLayer.Clear();
            this.FixedSeparatorLayer.Clear();
            this.SectionLayer.Clear();
            this.PinnedSectionSubLayer.Clear();
            this.PinnedSectionLayer.Clear();
            this.PinnedSectionSuperLayer.Clear();
            this.SubHeaderLayer.Clear();
            this.SubHeaderDecoratorLayer.Clear();
            this.HeaderLayer.Clear();
            this.HeaderDecoratorLayer.Clear();
            this.SuperHeaderLayer.Clear();
            this.SuperHeaderDecoratorLayer.Clear();
            this.FixedSubHeaderLayer.Clear();
            this.FixedSubHeaderDecoratorLayer.Clear();
            this.FixedHeaderLayer.Clear();
            this.FixedHeaderDecoratorLayer.Clear();
            this.FixedSuperHeaderLayer.Clear();
            this.FixedSuperHeaderDecoratorLayer.Clear();
            this.VerticalSeparatorLayer.Clear();
        }

        /// <summary>
        /// Writes the scalar values first, then one entry per layer in GridLayers, then the visible
        /// region last; keys are unquoted, so the output is a JavaScript-style object literal
        /// rather than strict JSON.
        /// </summary>
        public string Serialize()
        {
            var sb = new StringBuilder();
            sb.Append("{");
            sb.Append("top : " + Top.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("left : " + Left.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("height : " + Height.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("width : " + Width.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("absoluteWidth : " + AbsoluteWidth.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("absoluteHeight : " + AbsoluteHeight.ToString(CultureInfo.InvariantCulture) + ", ");
            // FullHeaderHeight, not the int HeaderHeight, supplies the headerHeight key.
            sb.Append("headerHeight : " + this.FullHeaderHeight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("fixedRowHeight : " + this.FixedRowHeight.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("fixedColumnWidthLeft : " + this.FixedColumnWidthLeft.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("fixedColumnWidthRight : " + this.FixedColumnWidthRight.ToString(CultureInfo.InvariantCulture) + ", ");
            // Written unconverted, so a reader can relate the DIP values to device pixels.
            sb.Append("dipScalingRatio: " + this.DipScalingRatio.ToString(CultureInfo.InvariantCulture) + ", ");

            sb.Append("columnSpacing : " + ColumnSpacing.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("separatorLeft : " + this.SeparatorLeft.ToString(CultureInfo.InvariantCulture) + ", ");
            sb.Append("separatorRight : " + this.SeparatorRight.ToString(CultureInfo.InvariantCulture) + ", ");
            // Throws if UpdateLayerOrder has not run, because GridLayers is still null.
            for (int i = 0; i < this.GridLayers.Count; i++)
            {
                // Reading Name[0] requires a non-empty layer name. Example: "FixedHeaderLayer"
                // becomes the key "fixedHeaderLayer".
                var name = this.GridLayers[i].Name[0].ToString().ToLower() + (this.GridLayers[i].Name.Substring(1));
                // Each layer entry ends with ", ", so the visible region that follows needs no
                // leading separator and no trimming step is required.
                sb.Append(name + ": " + this.GridLayers[i].Serialize() + ", ");
            }
            // The region closes the object with no trailing separator, its four values written as
            // left, top, width, height.
            sb.Append("actualVisibleRegion: { left: " + this.ActualVisibleRegion.Left.ToString(CultureInfo.InvariantCulture) + ", top: " + this.ActualVisibleRegion.Top.ToString(CultureInfo.InvariantCulture) + ", width: " + this.ActualVisibleRegion.Width.ToString(CultureInfo.InvariantCulture) + ", height: " + this.ActualVisibleRegion.Height.ToString(CultureInfo.InvariantCulture) + "}");
            sb.Append("}");
            return sb.ToString();
        }

        /// <summary>
        /// Converts every length this object serializes, then passes the conversion on to each
        /// layer in GridLayers; like Serialize it needs UpdateLayerOrder first. Each call converts
        /// the stored values again, and HeaderHeight and DipScalingRatio are left as they are.
        /// </summary>
        internal void ScaleFromDevicePixels(VisualDataPixelScalingOptions visualDataPixelScalingOptions)
        {
            // Convert the properties written to the generated JSON from pixels to DIPs.
            this.AbsoluteHeight = DeviceUtils.FromPixelUnits(this.AbsoluteHeight);
            this.AbsoluteWidth = DeviceUtils.FromPixelUnits(this.AbsoluteWidth);

            // Scale the edges of the visible region and derive the width and height from them.
            double newLeft = DeviceUtils.FromPixelUnits(this.ActualVisibleRegion.Left);
            double newTop = DeviceUtils.FromPixelUnits(this.ActualVisibleRegion.Top);
            // The right and bottom edges are worked out in pixels before converting, so width and
            // height come from converted edges. For a conversion that halved values, left 10 and
            // width 100 would give left 5, right 55 and width 50.
            double newRight = DeviceUtils.FromPixelUnits(this.ActualVisibleRegion.Left + this.ActualVisibleRegion.Width);
            double newBottom = DeviceUtils.FromPixelUnits(this.ActualVisibleRegion.Top + this.ActualVisibleRegion.Height);
            // A new RectData is assigned instead of changing the old one's fields.
            RectData scaledVisibleBounds = new RectData(newLeft, newTop, newRight - newLeft, newBottom - newTop);
            this.ActualVisibleRegion = scaledVisibleBounds;

            this.ColumnSpacing = DeviceUtils.FromPixelUnits(this.ColumnSpacing);
            this.FixedColumnWidthLeft = DeviceUtils.FromPixelUnits(this.FixedColumnWidthLeft);
            this.FixedColumnWidthRight = DeviceUtils.FromPixelUnits(this.FixedColumnWidthRight);
            // The remaining lengths are converted one by one, in the same units as the serialized
            // scalar values.
            this.FixedRowHeight = DeviceUtils.FromPixelUnits(this.FixedRowHeight );
            this.FullHeaderHeight = DeviceUtils.FromPixelUnits(this.FullHeaderHeight);
            this.Height = DeviceUtils.FromPixelUnits(this.Height);
            this.SeparatorLeft = DeviceUtils.FromPixelUnits(this.SeparatorLeft)  ;
            this.SeparatorRight = DeviceUtils.FromPixelUnits(this.SeparatorRight )  ;
            this.Left = DeviceUtils.FromPixelUnits(this.Left);
            this.Top = DeviceUtils.FromPixelUnits(this.Top);
            this.Width = DeviceUtils.FromPixelUnits(this.Width);

            // Layers convert their own cells; HiddenLayer's cells are not converted, because it is
            // not in GridLayers.
            foreach (GridLayerExport layer in this.GridLayers)
            {
                layer.ScaleFromDevicePixels(visualDataPixelScalingOptions);
            }
        }
    }
}
