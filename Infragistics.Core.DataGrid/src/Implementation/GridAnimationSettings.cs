/*
 * Holds the grid's animation phase settings for three operations: cell data load, row selection
 * and cell activation. Each property setter goes through OnPropertyChanged, which raises
 * PropertyChanged and then calls PropertyUpdatedOverride to move this object's listener from the
 * old phase object to the new one. After a phase object has been attached this way, any property
 * change on it is raised again here under the owning phase's property name. A listener on this
 * object therefore needs only one subscription. Wrapper objects for the platform layers are held
 * in ExternalObject and, weakly, in XfExternalObject.
 */
namespace Infragistics.Controls.Grid.Implementation
{
	using System;
	using Infragistics.Portable.Runtime;
	using System.ComponentModel;



    /// <summary>
    /// Describes the animation settings used by the grid for its animated operations.
    /// </summary>
    [Widget]
    [WidgetDependencyProperty]
	internal class GridAnimationSettings : IWidgetInternalObject, IXFWidgetInternalObject, System.ComponentModel.INotifyPropertyChanged
	{
		/// <summary>
		/// Held weakly so the cross-platform wrapper can be collected while this object is still
		/// alive; once it has been collected, XfExternalObject reads null.
		/// </summary>
		private WeakReference _xfExternalObject;
        internal Object ExternalObject;

        internal object XfExternalObject
        {
            get
            {
                return this._xfExternalObject == null ? null : this._xfExternalObject.Target;
            }
            set
            {
                this._xfExternalObject = value == null ? null : new WeakReference(value);
            }
        }

        #region Explicit InternalObject implementation

        /// <summary>
        /// Falls back to the factory whenever no wrapper is stored or the weakly held one has been
        /// collected.
        /// </summary>
        object IXFWidgetInternalObject.XFExternalObject
        {
            get
            {
                return this.XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this);
            }
        }

        object IWidgetInternalObject.ExternalObject
        {
            get
            {
                return this.ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this);
            }
        }

        #endregion

        /// <summary>
        /// Writes the backing fields directly, so no PropertyChanged is raised while the defaults
        /// are built.
        /// </summary>
        public GridAnimationSettings()
        {
            this._cellDataLoadedMainPhase = new GridAnimationPhaseSettings();
            this._cellDataLoadedMainPhase.DurationMilliseconds = 500;
            this._cellDataLoadedMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            this._cellDataLoadedMainPhase.ShouldItemsFinishSimultaneously = false;

            this._rowSelectionMainPhase = new GridAnimationPhaseSettings();
            this._rowSelectionMainPhase.DurationMilliseconds = 300;
            this._rowSelectionMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            // Replaces the phase class's default of -1 with zero for row selection.
            this._rowSelectionMainPhase.PerItemDelayMilliseconds = 0;
            this._rowSelectionMainPhase.ShouldItemsFinishSimultaneously = true;

            this._cellActivationMainPhase = new GridAnimationPhaseSettings();
            // With a zero main-phase duration, the cell activation phase takes no time by default.
            this._cellActivationMainPhase.DurationMilliseconds = 0;
            this._cellActivationMainPhase.EasingFunctionType = GridEasingFunctionType.CubicInOut;
            this._cellActivationMainPhase.PerItemDelayMilliseconds = 0;
            this._cellActivationMainPhase.ShouldItemsFinishSimultaneously = true;
        }

        private GridAnimationPhaseSettings _cellDataLoadedMainPhase = null;
        internal const string CellDataLoadedMainPhasePropertyName = "CellDataLoadedMainPhase";

        /// <summary>
        /// Gets or sets the animation settings to use when cell data is loaded.
        /// </summary>
        public GridAnimationPhaseSettings CellDataLoadedMainPhase
        {
            get
            {
                return this._cellDataLoadedMainPhase;
            }
            // Unlike the setters on the phase settings, this raises a notification even when the
            // same instance is assigned again; the detach-then-attach order in
            // PropertyUpdatedOverride leaves that instance with a single handler.
            set
            {
                var old = this._cellDataLoadedMainPhase;
                this._cellDataLoadedMainPhase = value;
                this.OnPropertyChanged(CellDataLoadedMainPhasePropertyName, old, this._cellDataLoadedMainPhase);
            }
        }

        private GridAnimationPhaseSettings _rowSelectionMainPhase = null;
        internal const string RowSelectionMainPhasePropertyName = "RowSelectionMainPhase";

        /// <summary>
        /// Gets or sets the animation settings to use when a row is selected.
        /// </summary>
        public GridAnimationPhaseSettings RowSelectionMainPhase
        {
            get
            {
                return this._rowSelectionMainPhase;
            }
            set
            {
                var old = this._rowSelectionMainPhase;
                this._rowSelectionMainPhase = value;
                this.OnPropertyChanged(RowSelectionMainPhasePropertyName, old, this._rowSelectionMainPhase);
            }
        }

        private GridAnimationPhaseSettings _cellActivationMainPhase = null;
        internal const string CellActivationMainPhasePropertyName = "CellActivationMainPhase";

        /// <summary>
        /// Gets or sets the animation settings to use when a cell is activated.
        /// </summary>
        public GridAnimationPhaseSettings CellActivationMainPhase
        {
            get
            {
                return this._cellActivationMainPhase;
            }
            set
            {
                var old = this._cellActivationMainPhase;
                this._cellActivationMainPhase = value;
                this.OnPropertyChanged(CellActivationMainPhasePropertyName, old, this._cellActivationMainPhase);
            }
        }

        #region IDependencyPropertyChangeListener

        /// <summary>
        /// The event is raised before the subscription swap, so listeners run while the old phase
        /// object is still attached.
        /// </summary>
        protected void OnPropertyChanged(string propertyName, object oldValue, object newValue)
        {
            if (this.PropertyChanged != null)
                this.PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));

            PropertyUpdatedOverride(propertyName, oldValue, newValue);
        }

        /// <summary>
        /// A derived override that skips the base call loses the nested-change forwarding for all
        /// three phases.
        /// </summary>
        protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
        {
            if (propertyName == CellDataLoadedMainPhasePropertyName)
            {
                // Detaching before attaching matters when oldValue and newValue are the same
                // instance, as they are for forwarded changes. The handler count then stays at one
                // instead of growing with each nested change.
                if (oldValue != null)
                    ((INotifyPropertyChanged)oldValue).PropertyChanged -= CellActualizationMainPhasePropertyChanged;

                // The cast succeeds for GridAnimationPhaseSettings, which implements
                // INotifyPropertyChanged.
                if (newValue != null)
                    ((INotifyPropertyChanged)newValue).PropertyChanged += CellActualizationMainPhasePropertyChanged;
            }
            else if (propertyName == RowSelectionMainPhasePropertyName)
            {
                if (oldValue != null)
                    ((INotifyPropertyChanged)oldValue).PropertyChanged -= RowSelectionMainPhasePropertyChanged;

                if (newValue != null)
                    ((INotifyPropertyChanged)newValue).PropertyChanged += RowSelectionMainPhasePropertyChanged;
            }
            else if (propertyName == CellActivationMainPhasePropertyName)
            {
                if (oldValue != null)
                    ((INotifyPropertyChanged)oldValue).PropertyChanged -= CellActivationMainPhasePropertyChanged;

                if (newValue != null)
                    ((INotifyPropertyChanged)newValue).PropertyChanged += CellActivationMainPhasePropertyChanged;
            }
        }

        /// <summary>
        /// Re-raises a nested change under CellDataLoadedMainPhase, passing the current instance as
        /// both the old and the new value; the nested property name is not passed on. For example,
        /// changing DurationMilliseconds on an attached phase from 500 to 600 yields one
        /// PropertyChanged here, named CellDataLoadedMainPhase.
        /// </summary>
        private void CellActualizationMainPhasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(CellDataLoadedMainPhasePropertyName, this.CellDataLoadedMainPhase, this.CellDataLoadedMainPhase);
        }
        private void RowSelectionMainPhasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(RowSelectionMainPhasePropertyName, this.RowSelectionMainPhase, this.RowSelectionMainPhase);
        }
        private void CellActivationMainPhasePropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged(CellActivationMainPhasePropertyName, this.CellActivationMainPhase, this.CellActivationMainPhase);
        }
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion IDependencyPropertyChangeListener
    }
}
