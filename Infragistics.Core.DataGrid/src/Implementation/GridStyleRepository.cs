/*
 * Hands out the grid's default brushes and fonts through static properties. Each is built on first
 * read and stored in a static field, so every later read, from any grid, returns the same
 * instance. Brushes are set either by a Color built from alpha, red, green and blue components or
 * by a Fill string. Because the instances are shared, changing a returned brush or font changes it
 * for every consumer.
 */
using System.Linq;
using Infragistics.Portable;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridStyleRepository
    {
        #region Members
        
            #region Brushes

        /// <summary>
        /// Backing fields for the properties below. Each stays null until its property is first
        /// read and is never cleared afterwards.
        /// </summary>
        private static Infragistics.Portable.Graphics.Media.Brush _rowSeparatorBackgroundColor;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultStickyRowSeparatorBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultLastStickyRowSeparatorBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _textCellTextColor;
        private static Infragistics.Portable.Graphics.Media.Brush _activationBorderColor;
        private static Infragistics.Portable.FontInfo _textCellFontInfo;
        private static Infragistics.Portable.FontInfo _headerTextCellFontInfo;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultSelectedBackgroundColor;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultBackgroundColor;
        private static Infragistics.Portable.Graphics.Media.Brush _headerBackgroundColor;
        private static Infragistics.Portable.Graphics.Media.Brush _sortIndicatorColor;
        private static Infragistics.Portable.Graphics.Media.Brush _headerTextColor;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultSectionHeaderBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultSectionFooterBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultStickyRowBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultPinnedRowBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultRootSummaryCellBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultSectionSummaryCellBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultSummaryNameTextColor;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultColumnMoveSeparatorBackground;
        private static Infragistics.Portable.Graphics.Media.Brush _defaultPinnedAreaSeparatorBackground;

        #endregion // Brushes

        #endregion // Members

        #region Constructor 

        /// <summary>
        /// There is nothing to set up here: every member is static and created on demand.
        /// </summary>
        public GridStyleRepository()
        {
            
        }
        #endregion // Constructor

        #region Properties



        internal static Infragistics.Portable.Graphics.Media.Brush RowSeparatorBackgroundColor
        {
            get
            {
                // Built with a Color in ARGB order. The null check makes later reads return the
                // cached brush instead of creating a new one.
                if (_rowSeparatorBackgroundColor == null)
                {
                    _rowSeparatorBackgroundColor = new Portable.Graphics.Media.Brush()
                    {
                        
                        Color = Portable.Graphics.Media.Color.FromArgb(0xFF, 0xE6, 0xE6, 0xE6),
                    };
                }
                return _rowSeparatorBackgroundColor;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultStickyRowSeparatorBackground
        {
            get
            {
                if (_defaultStickyRowSeparatorBackground == null)
                {
                    // The local string only feeds Fill. DefaultLastStickyRowSeparatorBackground
                    // below follows the same Fill pattern with a different string.
                    string color = "#CCCCCC";
                    
                    _defaultStickyRowSeparatorBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultStickyRowSeparatorBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultLastStickyRowSeparatorBackground
        {
            get
            {
                if (_defaultLastStickyRowSeparatorBackground == null)
                {
                    // This is a separate cached brush from the other sticky separator, so changing
                    // one does not affect the other.
                    string color = "#999999";

                    _defaultLastStickyRowSeparatorBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultLastStickyRowSeparatorBackground;
            }
        }


        internal static Infragistics.Portable.Graphics.Media.Brush TextCellTextColor
        {
            get
            {
                if (_textCellTextColor == null)
                {
                    // Uses Color rather than Fill. Its alpha component, 0xDE, differs from the
                    // 0xFF used for the row separator.
                    _textCellTextColor = new Portable.Graphics.Media.Brush()
                    {
                        Color = Portable.Graphics.Media.Color.FromArgb(0xDE, 0x00, 0x00, 0x00),
                    };
                }
                return _textCellTextColor;
            }
        }


        /// <summary>
        /// Default activation border color according to Material Design
        /// </summary>
        internal static Infragistics.Portable.Graphics.Media.Brush ActivationBorderColor
        {
            get
            {
                if (_activationBorderColor == null)
                {
                    // Has the same components as TextCellTextColor but is a separate cached
                    // instance. The 000 literal is decimal zero, equal to 0x00.
                    _activationBorderColor = new Portable.Graphics.Media.Brush()
                    {
                        Color = Portable.Graphics.Media.Color.FromArgb(0xDE, 000, 0x00, 0x00),
                    };
                }
                return _activationBorderColor;
            }
        }

        internal static Infragistics.Portable.FontInfo TextCellFontInfo
        {
            get
            {
                if (_textCellFontInfo == null)
                {
                    // The font object is created once and then configured. Later reads return it
                    // with these settings, or with whatever a consumer has since changed.
                    _textCellFontInfo = new Portable.FontInfo();
                    // The size goes through DeviceUtils.ToFontPixelUnits, so the stored value
                    // depends on that conversion. Headers pass 12 instead of 13.
                    _textCellFontInfo.FontSize =  Portable.DeviceUtils.ToFontPixelUnits(13);
                    _textCellFontInfo.FontFamily = "Verdana";
                    
                }
                return _textCellFontInfo;
            }
        }

        internal static Infragistics.Portable.FontInfo HeaderTextCellFontInfo
        {
            get
            {
                if (_headerTextCellFontInfo == null)
                {
                    _headerTextCellFontInfo = new Portable.FontInfo();
                    // Uses the same family as TextCellFontInfo but is a separate object, so
                    // changing one font does not alter the other.
                    _headerTextCellFontInfo.FontSize = Portable.DeviceUtils.ToFontPixelUnits(12);
                    _headerTextCellFontInfo.FontFamily = "Verdana";                    
                }
                return _headerTextCellFontInfo;
            }
        }



        internal static Infragistics.Portable.Graphics.Media.Brush DefaultSelectedBackground
        {
            get
            {
                if (_defaultSelectedBackgroundColor == null)
                {
                    // Color is assigned after construction instead of in an initializer; the
                    // cached brush ends up the same either way.
                    _defaultSelectedBackgroundColor = new Portable.Graphics.Media.Brush();
                    _defaultSelectedBackgroundColor.Color = Portable.Graphics.Media.Color.FromArgb(0xFF, 0xEE, 0xEE, 0xEE);
                }

                return _defaultSelectedBackgroundColor;
            }
        }


        internal static Infragistics.Portable.Graphics.Media.Brush DefaultBackgroundColor
        {
            get
            {
                if (_defaultBackgroundColor == null)
                {
                    // Fill takes a named color here rather than a hex string.
                    // HeaderBackgroundColor and DefaultPinnedRowBackground use the same name, but
                    // each holds its own brush.
                    _defaultBackgroundColor = new Portable.Graphics.Media.Brush()
                    {
                        Fill = "White"
                    };
                    
                }
                return _defaultBackgroundColor;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush HeaderBackgroundColor
        {
            get
            {
                if (_headerBackgroundColor == null)
                {
                    // This is a separate instance from DefaultBackgroundColor even though Fill is
                    // the same, so header and cell backgrounds can be changed independently.
                    _headerBackgroundColor = new Portable.Graphics.Media.Brush()
                    {
                        Fill = "White"
                    };

                }
                return _headerBackgroundColor;
            }
        }


        internal static Infragistics.Portable.Graphics.Media.Brush SortIndicatorColor
        {
            get
            {
                if (_sortIndicatorColor == null)
                {
                    // Shares its ARGB components with HeaderTextColor, but each property caches
                    // its own brush.
                    _sortIndicatorColor = new Portable.Graphics.Media.Brush()
                    {
                        Color = Portable.Graphics.Media.Color.FromArgb(0x8A, 0x00, 0x00, 0x00)
                    };

                }
                return _sortIndicatorColor;
            }
        }


        /// <summary>
        /// Default header text color from Material Design (54% opacity)
        /// </summary>
        internal static Infragistics.Portable.Graphics.Media.Brush HeaderTextColor
        {
            get
            {
                if (_headerTextColor == null)
                {
                    // Same components as SortIndicatorColor, but the two brushes are distinct
                    // objects.
                    _headerTextColor = new Portable.Graphics.Media.Brush()
                    {
                        Color = Portable.Graphics.Media.Color.FromArgb(0x8A, 0x00, 0x00, 0x00)
                    };

                }
                return _headerTextColor;
            }
        }

        /// <summary>
        /// Default header background color
        /// </summary>
        internal static Infragistics.Portable.Graphics.Media.Brush DefaultSectionHeaderBackground
        {
            get
            {
                if (_defaultSectionHeaderBackground == null)
                {
                    // Hex string form for Fill, like the sticky row brushes.
                    // DefaultSectionFooterBackground follows the same pattern with its own value.
                    string color = "#DDDDDD";

                    _defaultSectionHeaderBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };

                }
                return _defaultSectionHeaderBackground;
            }
        }

        /// <summary>
        /// Default footer background color
        /// </summary>
        internal static Infragistics.Portable.Graphics.Media.Brush DefaultSectionFooterBackground
        {
            get
            {
                if (_defaultSectionFooterBackground == null)
                {
                    // Created on the first read of the footer background and reused for every read
                    // after that.
                    string color = "#f5f5dc";

                    _defaultSectionFooterBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };

                }
                return _defaultSectionFooterBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultStickyRowBackground
        {
            get
            {
                if (_defaultStickyRowBackground == null)
                {
                    // Follows the same create-on-first-read pattern, with its own Fill string.
                    string color = "#F5F5F5";

                    _defaultStickyRowBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultStickyRowBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultPinnedRowBackground
        {
            get
            {
                if (_defaultPinnedRowBackground == null)
                {
                    // Uses the named color White through a local, where DefaultBackgroundColor
                    // sets it inline. The brushes remain separate objects.
                    string color = "White";

                    _defaultPinnedRowBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultPinnedRowBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultRootSummaryCellBackground
        {
            get
            {
                if (_defaultRootSummaryCellBackground == null)
                {
                    // The root and section summary backgrounds are separate brushes with different
                    // Fill strings, both cached on first read.
                    string color = "#E0E0E0";

                    _defaultRootSummaryCellBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultRootSummaryCellBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultSectionSummaryCellBackground
        {
            get
            {
                if (_defaultSectionSummaryCellBackground == null)
                {
                    // Cached independently of the root summary brush, so changing one leaves the
                    // other as it is.
                    string color = "#F4F4F4";

                    _defaultSectionSummaryCellBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultSectionSummaryCellBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultSummaryNameTextColor
        {
            get
            {
                if (_defaultSummaryNameTextColor == null)
                {
                    // Unlike TextCellTextColor, this text brush is set through Fill rather than
                    // Color.
                    string color = "#0099FF";

                    _defaultSummaryNameTextColor = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultSummaryNameTextColor;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultColumnMoveSeparatorBackground
        {
            get
            {
                if (_defaultColumnMoveSeparatorBackground == null)
                {
                    // Same lazy pattern; reading this property is the only place this brush is
                    // created.
                    string color = "#F50000";

                    _defaultColumnMoveSeparatorBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultColumnMoveSeparatorBackground;
            }
        }

        internal static Infragistics.Portable.Graphics.Media.Brush DefaultPinnedAreaSeparatorBackground
        {
            get
            {
                if (_defaultPinnedAreaSeparatorBackground == null)
                {
                    // Like the other brushes, this one is created once and shared from then on.
                    string color = "#BDBDBD";

                    _defaultPinnedAreaSeparatorBackground = new Portable.Graphics.Media.Brush()
                    {
                        Fill = color
                    };
                }
                return _defaultPinnedAreaSeparatorBackground;
            }
        }

        #endregion // Properties
    }
}
