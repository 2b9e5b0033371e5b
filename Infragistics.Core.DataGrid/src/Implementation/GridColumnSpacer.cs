/*
 * Holds one spacer's widths and flags, with a read-only id drawn from a static counter.
 * GridColumnSpacerCollection sums these values into totals.
 */
namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridColumnSpacer
    {
        #region Static Members

        /// <summary>
        /// Shared by all spacers and never reset or decremented, so ids keep rising for as long as
        /// the type is loaded.
        /// </summary>
        static long _currentId;

        #endregion

        #region Members

        double _actualWidth;
        /// <summary>
        /// GetStartWidth sums this value only for spacers whose ActualWidth is positive.
        /// </summary>
        double _startWidth;
        long _uniqueId;
        bool _isStar;
        /// <summary>
        /// The collection's left and right totals compare this against ignoreColumn to leave out
        /// one column's spacers.
        /// </summary>
        long _owningColumnId;
        bool _isShrinking;
        /// <summary>
        /// Decides whether the spacer counts toward the right total or the left total of the
        /// collection.
        /// </summary>
        bool _isRight;


        #endregion

        #region Constructor

        public GridColumnSpacer()
        {
            // Takes the counter value before incrementing it, so the first spacer gets id 0, the
            // next gets 1, and so on.
            _uniqueId = _currentId;
            _currentId++;
        }
        #endregion

        #region Properties


        public double ActualWidth
        {
            get 
            {
                return _actualWidth; 
            }
            set 
            {
                _actualWidth = value;
            }
        }

        public double StartWidth
        {
            get
            {
                return _startWidth;
            }
            set
            {
                _startWidth = value;
            }
        }
        

        public long UniqueId
        {
            get
            {
                return _uniqueId;
            }
        }


        public bool IsStar
        {
            get
            {
                return _isStar;
            }
            set
            {
                _isStar = value;
            }
        }


        /// <summary>
        /// The owning Column Id
        /// </summary>
        public long OwningColumnId
        {
            get
            {
                return _owningColumnId;
            }
            set
            {
                _owningColumnId = value;
            }
        }


        public bool IsShrinking
        {
            get
            {
                return _isShrinking;
            }
            set
            {
                _isShrinking = value;
            }
        }

        public bool IsRight
        {
            get
            {
                return _isRight;
            }
            set
            {
                _isRight = value;
            }
        }
        #endregion
    }
}
