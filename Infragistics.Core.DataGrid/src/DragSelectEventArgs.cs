/*
 * Carries the start point and current point of a drag selection, and whether the Control modifier
 * is pressed.
 */
using System;

namespace Infragistics.Controls.Grid
{
    [Infragistics.Portable.Runtime.DontObfuscate]
    internal class DragSelectEventArgs : EventArgs
    {
        public double StartX { get; set; }
        public double StartY { get; set; }
        public double CurrentX { get; set; }
        public double CurrentY { get; set; }
        public bool ControlPressed { get; set; }
    }
}
