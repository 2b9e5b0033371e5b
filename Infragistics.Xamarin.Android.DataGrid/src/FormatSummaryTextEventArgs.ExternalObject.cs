using Infragistics.Controls.Grid.Implementation;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grids
{
	/**
	 * Provides arguments used for events that are raised when custom formatting is applied to text displayed for a summary.
	 */
	public class FormatSummaryTextEventArgs : Infragistics.Portable.Runtime.IWidgetExternalObject
    {
		/// <summary>
		/// Readonly, set once in the constructor, so the wrapper and its implementation stay paired
		/// for life.
		/// </summary>
		internal readonly Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs _implementation;

		#region Constructor

		/**
		 * Initializes a new instance of the `FormatSummaryTextEventArgs` class.
		 */
		public FormatSummaryTextEventArgs() : this(new Controls.Grid.Implementation.FormatSummaryTextEventArgs())
		{
		}

		/// <summary>
		/// The back-reference lets the implementation return this wrapper rather than wrap itself
		/// again.
		/// </summary>
		internal FormatSummaryTextEventArgs(Controls.Grid.Implementation.FormatSummaryTextEventArgs impl)
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}

		/// <summary>
		/// Registration runs before first use of the type, so that external-object mapping is ready
		/// for these arguments.
		/// </summary>
		static FormatSummaryTextEventArgs()
		{
			DataGridExternalObjectRegistration.Init();
		}
		#endregion // Constructor

		#region Properties

		/**
		 * Gets the display name for the summary.
		 */
		public string DisplayName
		{
			get
			{
				return this.Implementation.DisplayName;
			}
		}

		/**
		 * Gets or sets the result of the summary after formatting.
		 */
		public string FormattedResult
		{
			// FormattedResult and FormattedText are the writable outputs; the other members only
			// expose the summary's inputs.
			get
			{
				return this.Implementation.FormattedResult;
			}
			set
			{
				this.Implementation.FormattedResult = value;
			}
		}

		/**
		 * Gets or sets the summary text after formatting.
		 */
		public string FormattedText
		{
			get
			{
				return this.Implementation.FormattedText;
			}
			set
			{
				this.Implementation.FormattedText = value;
			}
		}
		internal Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs Implementation
		{
			get
			{
				return this._implementation;
			}
		}
		/// <summary>
		/// Implemented explicitly, so the inner object stays off the public API.
		/// </summary>
		object Infragistics.Portable.Runtime.IWidgetExternalObject.InternalObject
		{
			get
			{
				return this.Implementation;
			}
		}

		/**
		 * Gets the property path for the summary text.
		 */
		public string PropertyPath
		{
			get
			{
				return this.Implementation.PropertyPath;
			}
		}

		/**
		 * Gets the result of the summary.
		 */
		public object SummaryResult
		{
			get
			{
				return this.Implementation.SummaryResult;
			}
		}
		#endregion // Properties

		#region Methods
		#endregion // Methods
    }
}
