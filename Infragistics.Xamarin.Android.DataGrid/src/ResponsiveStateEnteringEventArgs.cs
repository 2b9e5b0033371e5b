/*
 * Public event-argument wrapper around the implementation's state-entering arguments. It holds no
 * fields beyond the implementation reference and reveals that object only through
 * IWidgetExternalObject.
 */
using System;

using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class ResponsiveStateEnteringEventArgs : EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        public ResponsiveStateEnteringEventArgs() : 
            this(new Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs())
        {
        }
        
        /// <summary>
        /// Sets the implementation's external object to this instance. ResponsiveState casts the
        /// converted implementation arguments to this type when it raises StateEntering.
        /// </summary>
        internal ResponsiveStateEnteringEventArgs(Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs _implementation;
        
        /// <summary>
        /// Makes sure the data-grid registration has run before the first instance of this type
        /// exists.
        /// </summary>
        static ResponsiveStateEnteringEventArgs()
        {
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteringEventArgs Implementation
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
