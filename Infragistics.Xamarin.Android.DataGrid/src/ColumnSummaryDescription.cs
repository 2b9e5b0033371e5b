/*
 * Describes a summary over one column, with a property path, an operand, display names and a value
 * format stored on the implementation. It relays two implementation events to public handlers.
 * Each event keeps its own delegate field and hooks the implementation's event only when the first
 * handler arrives. It unhooks when the last handler leaves, so the forwarding method runs once per
 * implementation event however many handlers are attached. The implementation is told through
 * OnEventChanged on every add and every remove.
 */
using System;
using Infragistics.Controls.Grid.Implementation;
using Infragistics.Core.Controls.DataSource;
using Infragistics.Portable.Runtime;
using ColumnSummaryDescriptionImplementation = Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription;
namespace Infragistics.Controls.Grids
{
	public class ColumnSummaryDescription : IWidgetExternalObject
	{
		internal readonly ColumnSummaryDescriptionImplementation _implementation;
		public ColumnSummaryDescription()
			 : this(new ColumnSummaryDescriptionImplementation())
		{
		}
		public ColumnSummaryDescription(string propertyPath)
			 : this(new ColumnSummaryDescriptionImplementation(propertyPath))
		{
		}
		/// <summary>
		/// The operand is passed to the implementation constructor unchanged.
		/// </summary>
		public ColumnSummaryDescription(string propertyPath, Infragistics.Core.Controls.DataSource.SummaryOperand operand)
			 : this(new ColumnSummaryDescriptionImplementation(propertyPath, operand))
		{
		}
		internal ColumnSummaryDescription(ColumnSummaryDescriptionImplementation impl)
			 : base()
		{
			this._implementation = impl;
			this._implementation.ExternalObject = this;
		}
		static ColumnSummaryDescription()
		{
			DataGridExternalObjectRegistration.Init();
		}
		public string CalculatorDisplayName
		{
			get
			{
				return Implementation.CalculatorDisplayName;
			}
			set
			{
				Implementation.CalculatorDisplayName = value;
			}
		}
		public string DisplayName
		{
			get
			{
				return Implementation.DisplayName;
			}
			set
			{
				Implementation.DisplayName = value;
			}
		}
		internal ColumnSummaryDescriptionImplementation Implementation
		{
			get
			{
				return _implementation;
			}
		}
		object IWidgetExternalObject.InternalObject
		{
			get
			{
				return ((Infragistics.Controls.Grid.Implementation.ColumnSummaryDescription)_implementation);
			}
		}
		public Infragistics.Core.Controls.DataSource.SummaryOperand Operand
		{
			get
			{
				return Implementation.Operand;
			}
			set
			{
				Implementation.Operand = value;
			}
		}
		public string PropertyPath
		{
			get
			{
				return Implementation.PropertyPath;
			}
			set
			{
				Implementation.PropertyPath = value;
			}
		}
		public string ValueFormat
		{
			get
			{
				return Implementation.ValueFormat;
			}
			set
			{
				Implementation.ValueFormat = value;
			}
		}
		public override bool Equals(object other)
		{
			// Null or other types fail the type test and return false.
			return (other is ColumnSummaryDescription && ((ColumnSummaryDescription)other).Implementation.Equals(this.Implementation));
		}
		public override int GetHashCode()
		{
			// The hash is delegated to the implementation to match Equals.
			return this.Implementation.GetHashCode();
		}
		private void OnFormatText(object sender, Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventArgs e)
		{
			// Implementation event data is mapped to its public wrapper before public handlers see
			// it.
			this.OnFormatText((FormatSummaryTextEventArgs)WidgetUtilities.ToExternalObject(e));
		}
		protected virtual void OnFormatText(FormatSummaryTextEventArgs e)
		{
			// Copying to a local means a handler removed between the null check and the call
			// cannot cause a null invocation.
			var handlers = this._formatText;
			if (handlers != null)
			{
				handlers(this, e);
			}
		}
		public event FormatSummaryTextEventHandler FormatText
		{
			add
			{
				var origHandlers = this._formatText;
				this._formatText += value;
				// For example, the first add finds origHandlers null and the field non-null, so it
				// hooks the implementation once. A second add finds origHandlers non-null and
				// skips the hook.
				if (this._formatText != null && origHandlers == null)
				{
					this.Implementation.FormatText += new Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventHandler(this.OnFormatText);
				}
				// This call runs on every add, including the ones that do not change the hook.
				this.Implementation.OnEventChanged("FormatText");
			}
			remove
			{
				var origHandlers = this._formatText;
				this._formatText -= value;
				// The hook is removed only when a removal empties a list that was non-empty.
				// Removing a handler that was never added, while the list is empty, leaves
				// origHandlers null and skips the unhook.
				if (this._formatText == null && origHandlers != null)
				{
					// A new delegate is built here, and the removal still works because delegate
					// equality compares target and method.
					this.Implementation.FormatText -= new Infragistics.Controls.Grid.Implementation.FormatSummaryTextEventHandler(this.OnFormatText);
				}
				this.Implementation.OnEventChanged("FormatText");
			}
		}
		private FormatSummaryTextEventHandler _formatText;
		private void OnProvideCalculator(object sender, Infragistics.Core.Controls.DataSource.ProvideCalculatorEventArgs args)
		{
			// The arguments are not converted, because the same ProvideCalculatorEventArgs type is
			// used on both sides.
			OnProvideCalculator(args);
		}
		protected virtual void OnProvideCalculator(Infragistics.Core.Controls.DataSource.ProvideCalculatorEventArgs e)
		{
			Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler handlers = this._provideCalculator;
			if (handlers != null)
			{
				handlers(this, e);
			}
		}
		public event Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler ProvideCalculator
		{
			add
			{
				var origHandlers = this._provideCalculator;
				this._provideCalculator += value;
				// As with FormatText, only the transition from no handlers to some hooks the
				// implementation event.
				if (this._provideCalculator != null && origHandlers == null)
				{
					this.Implementation.ProvideCalculator += new Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler(this.OnProvideCalculator);
				}
				this.Implementation.OnEventChanged("ProvideCalculator");
			}
			remove
			{
				var origHandlers = this._provideCalculator;
				this._provideCalculator -= value;
				// Only the transition from some handlers to none unhooks the implementation.
				if (this._provideCalculator == null && origHandlers != null)
				{
					this.Implementation.ProvideCalculator -= new Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler(this.OnProvideCalculator);
				}
				this.Implementation.OnEventChanged("ProvideCalculator");
			}
		}
		private Infragistics.Core.Controls.DataSource.ProvideCalculatorEventHandler _provideCalculator;
	}
}
