/*
 * Public event-argument wrapper around the implementation's state-entered arguments. It carries no
 * data of its own and exposes the wrapped object only through IWidgetExternalObject.
 */
using System;

using Infragistics;

namespace Infragistics.Controls.Grids
{
    public class ResponsiveStateEnteredEventArgs : EventArgs, Infragistics.Portable.Runtime.IWidgetExternalObject
    {
        public ResponsiveStateEnteredEventArgs() : 
            this(new Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs())
        {
        }
        
        /// <summary>
        /// Records this wrapper as the implementation's external object. ResponsiveState converts
        /// implementation arguments of this type to the public type when it raises StateEntered.
        /// </summary>
        internal ResponsiveStateEnteredEventArgs(Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs impl)
        {
            _implementation = impl;
            _implementation.ExternalObject = this;
        }

        internal readonly Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs _implementation;
        
        /// <summary>
        /// Runs the data-grid registration once, before this type is first constructed or used.
        /// </summary>
        static ResponsiveStateEnteredEventArgs()
        {
            DataGridExternalObjectRegistration.Init();
        }
        
        internal Infragistics.Controls.Grid.Implementation.ResponsiveStateEnteredEventArgs Implementation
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
