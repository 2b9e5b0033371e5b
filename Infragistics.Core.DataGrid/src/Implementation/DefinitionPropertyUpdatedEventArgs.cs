/*
 * Carries one definition property change: its name, animation type, and old and new values, all
 * settable.
 */
using System;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class DefinitionPropertyUpdatedEventArgs : EventArgs
    {
        public string PropertyName { get; set; }

        public CellPropertyAnimationType AnimationType { get; set; }

        public object OldValue { get; set; }

        public object NewValue { get; set; }
    }
}
