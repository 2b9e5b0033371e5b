using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	/// <summary>
	/// Represent phase for ResponsiveState.
	/// </summary>
    [WidgetDependencyProperty]
    [Widget]
	class ResponsivePhase : IWidgetInternalObject, IXFWidgetInternalObject
	{
		/// <summary>
		/// Created once and never replaced, so the getters always return the same non-null
		/// instance.
		/// </summary>
		private ColumnPropertySettersCollection _columnPropertySetters = new ColumnPropertySettersCollection();

		private ColumnExchangersCollection _columnExchangers = new ColumnExchangersCollection();

        #region External Object Support

        /// <summary>
        /// Held weakly so the phase does not keep its external wrapper alive.
        /// </summary>
        private WeakReference _xfExternalObject;
        internal object XfExternalObject
        {
            get
            {
                if (_xfExternalObject == null)
                    return null;

                return _xfExternalObject.Target;
            }
            set
            {
                if (value == null)
                {
                    _xfExternalObject = null;
                    return;
                }

                _xfExternalObject = new WeakReference(value);
            }
        }
        object IXFWidgetInternalObject.XFExternalObject
        {
            // Falls back to the factory when the stored wrapper is absent or collected.
            get { return XfExternalObject ?? ExternalObjectFactory.XfFromInternal(this); }
        }
        internal object ExternalObject;
        object IWidgetInternalObject.ExternalObject
        {
            get { return ExternalObject ?? ExternalObjectFactory.NativeFromInternal(this); }
        }
        #endregion //External Object Support

        /// <summary>
		/// Gets or sets the name.
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// Gets or sets the duration of the phase in milliseconds. 
		/// </summary>
		/// <value>The default value is 0.</value>
		/// <remarks>
		/// <para class="note"><b>Note:</b> this will not make any animations, 
		/// but will take the specified time to prepare the column templates and to update the layout.</para>
		/// </remarks>
		public int DelayMilliseconds { get; set; }

		/// <summary>
		/// Gets the collection of mappings binding column's property to values. The values could be expressions as well.
		/// </summary>
		/// <remarks>
		/// <para class="note"><b>Note:</b> Column will be found by using "ColumnKey" and "DataMemberBinding" properties. <br />
		/// ColumnKey could be a regular expression. If more than one column satisfy the column key match, each one will be searched by DataMemberBinding.</para>
		/// </remarks>
		/// <seealso cref="ColumnPropertySetter"/>
		internal ColumnPropertySettersCollection ColumnPropertySetters
		{
            get
            {
                return _columnPropertySetters;
            }
        }

		/// <summary>
		/// Gets the collection of replacements for column templtes.
		/// </summary>
		/// <seealso cref="ColumnExchanger"/>
		internal ColumnExchangersCollection ColumnExchangers
		{
            get
            {
                return _columnExchangers;
            }
        }

	    #region Methods

        /// <summary>
        /// Add a column property setter to this collection.
        /// </summary>
        /// <param name="setter">An instance of <see cref="ColumnPropertySetter"/> to be added to this collection.</param>
        /// <returns>the instance of the method caller</returns>
        public ResponsivePhase AddColumnPropertySetter(ColumnPropertySetter setter)
	    {
	        // Returns this phase so calls can be chained; the setter is added without a null or
	        // duplicate check.
	        this.ColumnPropertySetters.Add(setter);
	        return this;
	    }
        
        /// <summary>
        /// Add a column property setter to this collection.
        /// </summary>
        /// <returns>An instance of <see cref="ColumnPropertySetter"/> added to this collection.</returns>
        public ColumnPropertySetter AddColumnPropertySetter()
	    {
	        // Unlike the overload taking a setter, this returns the new setter so its properties
	        // can be filled in.
	        ColumnPropertySetter setter = new ColumnPropertySetter();
            this.ColumnPropertySetters.Add(setter);
	        return setter;
	    }
        
        /// <summary>
        /// Add a column exchanger to this collection.
        /// </summary>
        /// <param name="exchanger">The instance of <see cref="ColumnExchanger"/> to add to this collection.</param>
        /// <returns>the instance of the method caller</returns>
        public ResponsivePhase AddColumnExchanger(ColumnExchanger exchanger)
	    {
            this.ColumnExchangers.Add(exchanger);
	        return this;
	    }
        
        /// <summary>
        /// Add a new column exchanger to this collection.
        /// </summary>
        /// <returns>the instance of the method caller</returns>
        public ResponsivePhase AddColumnExchanger()
        {
            // Returns the phase, not the new exchanger, so the new exchanger can only be reached
            // through ColumnExchangers.
            ColumnExchanger exc = new ColumnExchanger();
            this.ColumnExchangers.Add(exc);
            return this;
        }
           
	    #endregion //Methods
	}
}
