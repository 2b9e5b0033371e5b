using System;
using Infragistics.Portable.Runtime;

namespace Infragistics.Controls.Grid.Implementation
{
	[XamWidget("TextCellInfo")]
	[TSWidget("TextCellInfo")] 
	[WpfWidget("TextCellInfo")]
	internal class TextCellModel : CellModel 
    {
		
		/// <summary>
		///  The name of the text value property 
		/// </summary>
		public const string TextValuePropertyName = "TextValue";
		
		/// <summary>
		///  The name of the FormatString property 
		/// </summary>
		public const string FormatStringPropertyName = "FormatString";
		
		/// <summary>
		/// Id of the  TextValue property
		/// </summary>
		internal static readonly int TextValuePropertyId = CellModel.GetCellModelPropertyId( "TextValue" );
		
		/// <summary>
		/// Id of the FormatString property
		/// </summary>
		internal static readonly int FormatStringPropertyId = CellModel.GetCellModelPropertyId( "FormatString" );
		#region Member Variables

		/// <summary>
		/// Starts empty rather than null, so TextValue reads as an empty string until set;
		/// FormatString has no such default and reads null.
		/// </summary>
		string _textValue = "";
		string _formatString;

        #endregion // Member Variables

        #region Properties

        #region Public
        /// <summary>
		/// Gets or sets the actual text to display in the cell.
		/// </summary> 
		
		public string TextValue 
		{
			get 
			{
				return this._textValue;
			}
			set 
			{
				string oldValue = this._textValue;
				this._textValue = value;

				// Change notices fire only on a real change; string comparison here is by value,
				// so assigning an equal string raises nothing.
				if ( this._textValue != oldValue ) 
				{
					this.OnPropertyChanged( TextValuePropertyName, TextValuePropertyId, oldValue, this._textValue );
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets a format string used to convert the value of a cell into text.
		/// </summary> 
		
		public string FormatString 
		{
			get 
			{
				return this._formatString;
			}
			set 
			{
				string oldValue = this._formatString;
				this._formatString = value;

				if ( this._formatString != oldValue ) 
				{
					this.OnPropertyChanged( FormatStringPropertyName, FormatStringPropertyId, oldValue, this._formatString );
				}
			}
		}
		
		#endregion

        #endregion // Properties


        /// <summary>
        /// Helper method for setting model properties. This is used by the PropertyNameValueCollection.
        /// </summary>
        /// <param name="propertyName">The canonical name of the property to set.</param>
        /// <param name="value">The value to set.</param>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            // The base runs first for every name, then each known name is matched separately; a
            // name this class does not own falls through unchanged.
            base.SetPropertyValue(propertyName, value);

            if (propertyName == TextValuePropertyName)
            {
                // The cast throws InvalidCastException for a non-string value, but a null value
                // passes and sets the text to null.
                this.TextValue = (System.String)value;
            }

            if (propertyName == FormatStringPropertyName)
            {
                this.FormatString = (System.String)value;
            }

        }

        /// <summary>
        /// Helper method for getting model properties. This is used by the PropertyNameValueCollection.
        /// </summary>
        /// <param name="propertyName">The canonical name of the property to get the value of.</param>
        internal override object GetPropertyValue(string propertyName)
        {
            // Own names are answered here before the base is asked, so these two names never reach
            // the base lookup.
            if( 
                propertyName == TextValuePropertyName)
                {
                    return this.TextValue;
                }

            if( 
                propertyName == FormatStringPropertyName)
                {
                    return this.FormatString;
                }

            return base.GetPropertyValue(propertyName);

        }


		
        /// <summary>
        /// When overridden in a derived class, this method creates a new CellModelExport and loads the relevant information from the CellInfo
        /// into the CellModelExport.
        /// </summary>
        /// <param name="export">An export object created by the base implementation. This object is a subclass of the base export object.</param>
        /// <returns>A fully loaded CellModelExport that represents this object's state.</returns>
        protected internal override ExportData.CellModelExport CreateModelExport(ExportData.CellModelExport export)
        {
            // A derived class passes in its own export subtype; only when called directly is a
            // TextCellModelExport created here.
            if (export == null)
                export = new ExportData.TextCellModelExport();

            // Let the base class add the properties
            export = base.CreateModelExport(export);

            // Now we cast the export to our specific type
            var textExport = (ExportData.TextCellModelExport)export;

            //// And set the properties
		
            textExport.TextValue = this.TextValue;

		
            // Text and format string are copied after the base fills its part, so they are not
            // overwritten by the base export.
            textExport.FormatString = this.FormatString;

			
            return textExport;
        }
	}
	


	/// <summary>
	/// Header cells reuse the text and format string of TextCellModel and add filter UI visibility
	/// and sort indicator style.
	/// </summary>
	[XamWidget("TextHeaderCellInfo")]
	[TSWidget("TextHeaderCellInfo")] 
	[WpfWidget("TextHeaderCellInfo")]
	internal class TextHeaderCellModel : TextCellModel 
    {
        #region Member Variables

        public const string IsFilterUIVisiblePropertyName = "IsFilterUIVisible";
		internal static readonly int IsFilterUIVisiblePropertyId =  CellModel.GetCellModelPropertyId(  "IsFilterUIVisible" ); 
		bool _isFilterUIVisible;

		public const string SortIndicatorStylePropertyName = "SortIndicatorStyle";
		internal static readonly int SortIndicatorStylePropertyId =  CellModel.GetCellModelPropertyId(  "SortIndicatorStyle" ); 
		SortIndicatorStyle _sortIndicatorStyle;
        #endregion // Member Variables

        #region Properties

        #region Public

		/// <summary>
		/// Determines whether the UI for filtering (e.g. the filter icon and filter cells) is visible.
		/// </summary> 
		
		public bool IsFilterUIVisible 
		{
			get 
			{
				return this._isFilterUIVisible;
			}
			set 
			{
				bool oldValue = this._isFilterUIVisible;
				this._isFilterUIVisible = value;

				if ( this._isFilterUIVisible != oldValue ) 
				{
					this.OnPropertyChanged( IsFilterUIVisiblePropertyName, IsFilterUIVisiblePropertyId, oldValue, this._isFilterUIVisible );
				}
			}
		}
		
		
		/// <summary>
		/// Gets or sets the style of the sort indicator for this header cell.
		/// </summary> 
		
		public SortIndicatorStyle SortIndicatorStyle 
		{
			get 
			{
				return this._sortIndicatorStyle;
			}
			set 
			{
				SortIndicatorStyle oldValue = this._sortIndicatorStyle;
				this._sortIndicatorStyle = value;

				if ( this._sortIndicatorStyle != oldValue ) 
				{
					this.OnPropertyChanged( SortIndicatorStylePropertyName, SortIndicatorStylePropertyId, oldValue, this._sortIndicatorStyle );
				}
			}
		}
		
		#endregion

        #endregion // Properties

        #region Constructors
        /// <summary>
        /// Initializes a new instance of the TextHeaderCellModel class.
        /// </summary>
        public TextHeaderCellModel()
        {

        }
        #endregion // Constructors

        /// <summary>
        /// Helper method for setting model properties. This is used by the PropertyNameValueCollection.
        /// </summary>
        /// <param name="propertyName">The canonical name of the property to set.</param>
        /// <param name="value">The value to set.</param>
        internal override void SetPropertyValue(string propertyName, object value)
        {
            base.SetPropertyValue(propertyName, value);

            if (propertyName == IsFilterUIVisiblePropertyName)
            {
                // Unboxing throws on null or a non-bool value, unlike the string casts in the base
                // class.
                this.IsFilterUIVisible = (System.Boolean)value;
            }

            if (propertyName == SortIndicatorStylePropertyName)
            {
                this.SortIndicatorStyle = (Infragistics.Controls.Grids.SortIndicatorStyle)value;
            }

        }

        /// <summary>
        /// Helper method for getting model properties. This is used by the PropertyNameValueCollection.
        /// </summary>
        /// <param name="propertyName">The canonical name of the property to get the value of.</param>
        internal override object GetPropertyValue(string propertyName)
        {
            if( 
                propertyName == IsFilterUIVisiblePropertyName)
                {
                    return this.IsFilterUIVisible;
                }

            if( 
                propertyName == SortIndicatorStylePropertyName)
                {
                    return this.SortIndicatorStyle;
                }

            return base.GetPropertyValue(propertyName);

        }

        /// <summary>
        /// When overridden in a derived class, this method creates a new CellModelExport and loads the relevant information from the CellInfo
        /// into the CellModelExport.
        /// </summary>
        /// <param name="export">An export object created by the base implementation. This object is a subclass of the base export object.</param>
        /// <returns>A fully loaded CellModelExport that represents this object's state.</returns>
        protected internal override ExportData.CellModelExport CreateModelExport(ExportData.CellModelExport export)
        {
            // The header export type is created here so the base TextCellModel step receives it
            // and the later cast succeeds.
            if (export == null)
                export = new ExportData.TextHeaderCellModelExport();

            // Let the base class add the properties
            export = base.CreateModelExport(export);

            // Now we cast the export to our specific type
            var textHeaderExport = (ExportData.TextHeaderCellModelExport)export;

            // Neither IsFilterUIVisible nor SortIndicatorStyle is written to the export; only the
            // base and text properties are carried.
            return textHeaderExport;
        }
	}
	

}
