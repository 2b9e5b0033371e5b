/*
 * Public event-argument wrapper around the implementation's state-exited arguments. It adds no
 * data and exposes the wrapped object only through IWidgetExternalObject.
 */
using System;

using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class ResponsiveStateExitedEventArgs : EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        public ResponsiveStateExitedEventArgs() : 
            this(new Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs())
        {
        }
        
        /// <summary>
        /// Points the implementation back at this wrapper. ResponsiveState turns implementation
        /// arguments of this type into this public type when it raises StateExited.
        /// </summary>
        internal ResponsiveStateExitedEventArgs(Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs _implementation;
        
        /// <summary>
        /// Triggers the data-grid registration once, ahead of any construction of this type.
        /// </summary>
        static ResponsiveStateExitedEventArgs()
        {
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ResponsiveStateExitedEventArgs Implementation
        {
            get
            {
                return _implementation;
            }
        }
        
        object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
        {
            get
            {
                return this.Implementation;
            }
        }
    }
}
