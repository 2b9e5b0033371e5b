/*
 * Tracks one mouse-drag gesture over the grid. DragStart records the transformed start point, the
 * modifier state, the drag kind and the cell path, then captures the mouse through the view. While
 * the drag is active, OnMouseMove raises OnDrag with the start and current coordinates. OnMouseUp
 * releases capture, raises OnDragEnd and resets the drag kind. The viewport size setters notify
 * listeners and pass the combined width and height to the view, and the UI attach, detach and
 * container calls go straight to the view.
 */
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable;
using Infragistics.Portable.Runtime;
using System.ComponentModel;

namespace Infragistics.Controls.Grid
{
	internal class Dragger : INotifyPropertyChanged, IDragger
	{
		#region Members

		/// <summary>
		/// Start point in view coordinates, transformed once in DragStart and then reported
		/// unchanged in every OnDrag event.
		/// </summary>
		Point _start;
		bool _controlPressed;
		IDraggerView _view;
		bool _isDrag;
		DragType _dragType = DragType.None;
		CellPath _cellPath;

		#endregion

		#region Properties 


		#region View

		public IDraggerView View
		{
			get { return _view; }
		}

		#endregion // View

		#region DragType

		public DragType DragType
		{
			get { return _dragType; }
		}

		#endregion // DragType


		#region IsDragActive
		public bool IsDragActive
		{
			get { return _isDrag; }
		}
		#endregion //IsDragActive


		#region CellPath

		public CellPath CellPath
		{
			get { return _cellPath; }
		}

		#endregion // CellPath

		internal const string ViewportWidthPropertyName = "ViewportWidth";

		private double _viewportWidth;
		public double ViewportWidth
		{
			get { return _viewportWidth; }
			set
			{
				double oldValue = _viewportWidth;
				_viewportWidth = value;

				// Only a real change raises notifications, so setting the same width again does
				// nothing.
				if (oldValue != _viewportWidth)
				{
					OnPropertyUpdated(
					   ViewportWidthPropertyName,
						oldValue,
						_viewportWidth);
				}
			}
		}

		internal const string ViewportHeightPropertyName = "ViewportHeight";

		private double _viewportHeight;
		public double ViewportHeight
		{
			get { return _viewportHeight; }
			set
			{
				double oldValue = _viewportHeight;
				_viewportHeight = value;

				if (oldValue != _viewportHeight)
				{
					OnPropertyUpdated(
					   ViewportHeightPropertyName,
						oldValue,
						_viewportHeight);
				}
			}
		}

		#endregion Properties 

		#region Methods


		#region OnPropertyUpdated

		private void OnPropertyUpdated(string propertyName, object oldValue, object newValue)
		{
			if (null != this.PropertyChanged)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));

			this.PropertyUpdatedOverride(propertyName, oldValue, newValue);
		}

		#endregion // OnPropertyUpdated	
  
		#region OnDetachedFromUI
		[DontObfuscate]
		public void OnDetachedFromUI()
		{
			this.View.OnDetachedFromUI();

		}
		#endregion //OnDetachedFromUI

		#region OnAttachedToUI
		[DontObfuscate]
		public void OnAttachedToUI()
		{
			this.View.OnAttachedToUI();
		}
		#endregion //OnAttachedToUI

		public void ProvideContainer(object container)
		{
			this.View.ProvideContainer(container);
		}

		public void OnMouseMove(double x, double y)
		{
			if (_isDrag && this.OnDrag != null)
			{
				// Current coordinates are forwarded as received, whereas the start point went
				// through View.TransformPoint.
				this.OnDrag.Invoke(this, new DragSelectEventArgs()
				{
					StartX = _start.X,
					StartY = _start.Y,
					CurrentX = x,
					CurrentY = y,
					ControlPressed = _controlPressed
				});
			}
		}

		public void OnMouseUp(double x, double y)
		{
			if (_isDrag)
			{
				View.ReleaseMouse();
				// Cleared before OnDragEnd is raised, so later mouse moves stop raising OnDrag.
				_isDrag = false;

				// The end event carries an empty args object, so listeners get no coordinates or
				// modifier state from it.
				if (OnDragEnd != null)
					OnDragEnd.Invoke(this, new DragSelectEventArgs());

				_dragType = DragType.None;
			}
		}

		public void DragStart(double x, double y, double offsetX, double offsetY, DragType dragType, CellPath cellPath, bool isControlPressed)
		{
			// A second DragStart during an active drag is ignored and keeps the first start point,
			// drag type and cell path.
			if (!_isDrag)
			{
				// Offsets are added before the transform. For example, x = 10 and offsetX = 5
				// transform the point at 15.
				_start = View.TransformPoint(x + offsetX, y + offsetY);

				_isDrag = true;
				_controlPressed = isControlPressed;
				_dragType = dragType;
				_cellPath = cellPath;

				View.CaptureMouse();
			}
		}

		protected virtual void PropertyUpdatedOverride(string propertyName, object oldValue, object newValue)
		{
			// A change to either dimension sends both current values, so the view always receives
			// the full size.
			if (propertyName == ViewportWidthPropertyName || propertyName == ViewportHeightPropertyName)
				_view.OnViewportSizeChanged(_viewportWidth, _viewportHeight);
		}

		#endregion // Methods

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		#endregion

		#region IDragSelect Members

		public event DragSelectEventHandler OnDrag;

		public event DragSelectEventHandler OnDragEnd;

		#endregion
	}
}
