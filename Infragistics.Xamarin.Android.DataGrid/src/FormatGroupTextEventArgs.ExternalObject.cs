using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grids
{
	/**
	 * Provides arguments used for events that are raised when custom formatting is applied to group text.
	 */
	public class FormatGroupTextEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
    {
		/// <summary>
		/// Readonly, set once in the constructor, so the wrapper and its implementation stay paired
		/// for life.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs _implementation;

		#region Constructor

		/**
		 * Initializes a new instance of the `FormatGroupTextEventArgs` class.
		 */
		public FormatGroupTextEventArgs() : this(new Controls.Grid.Implementation.FormatGroupTextEventArgs())
		{
		}

		/// <summary>
		/// The back-reference lets the implementation hand back this same wrapper instead of
		/// creating a new one.
		/// </summary>
		internal FormatGroupTextEventArgs(Controls.Grid.Implementation.FormatGroupTextEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Runs registration before the first instance or static use, so that wrapper types are
		/// known before any conversion.
		/// </summary>
		static FormatGroupTextEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}
		#endregion // Constructor

		#region Properties

		/**
		 * Gets or sets the group text after formatting.
		 */
		public string FormattedText
		{
			// FormattedText is the only writable value, so a handler changes the shown group text
			// by setting it.
			get
			{
				return this.Implementation.FormattedText;
			}
			set
			{
				this.Implementation.FormattedText = value;
			}
		}

		/**
		 * Gets a value representing the formatted group value.
		 */
		public string FormattedValue
		{
			get
			{
				return this.Implementation.FormattedValue;
			}
		}

		/**
		 * Gets the name of the group.
		 */
		public string GroupName
		{
			get
			{
				return this.Implementation.GroupName;
			}
		}

		/**
		 * Gets the value of the group.
		 */
		public object GroupValue
		{
			get
			{
				return this.Implementation.GroupValue;
			}
		}
		internal Infragistics.Controls.Grid.Implementation.FormatGroupTextEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// Implemented explicitly, so the inner object is reachable only through the interface and
		/// not from the public surface.
		/// </summary>
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}
		#endregion // Properties

		#region Methods
		#endregion // Methods
    }
}
