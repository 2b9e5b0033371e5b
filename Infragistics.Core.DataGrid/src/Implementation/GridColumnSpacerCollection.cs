/*
 * Extends a list of spacers with totals over ActualWidth or StartWidth, each limited to a subset
 * by star flag, side or owning column. Every total is 0 for an empty list.
 */
using System.Collections.Generic;

namespace Infragistics.Controls.Grid.Implementation
{
    internal class GridColumnSpacerCollection : List<GridColumnSpacer>
    {
        public double GetActualWidth()
        {
            int c = this.Count;
            double result = 0;

            for( int i = 0; i < c; i++ )
            {
                result += this[i].ActualWidth;
                
            }

            return result;
        }

        public double GetStarActualWidth()
        {
            int c = this.Count;
            double result = 0;

            for (int i = 0; i < c; i++)
            {
                if (this[i].IsStar)
                {
                    result += this[i].ActualWidth;
                }
            }

            return result;
        }


        /// <summary>
        /// Together with GetStarActualWidth this splits GetActualWidth: the star total plus the
        /// non-star total equals the full total.
        /// </summary>
        public double GetNonStarActualWidth()
        {
            int c = this.Count;
            double result = 0;

            for (int i = 0; i < c; i++)
            {
                if (!this[i].IsStar)
                {
                    result += this[i].ActualWidth;
                }
            }

            return result;
        }



        /// <summary>
        /// Counts StartWidth only for spacers that currently have a positive ActualWidth. For
        /// example, spacers (actual 0, start 20) and (actual 5, start 10) give 10.
        /// </summary>
        public double GetStartWidth()
        {
            int c = this.Count;
            double result = 0;

            for (int i = 0; i < c; i++)
            {
                if (this[i].ActualWidth > 0)
                {
                    result += this[i].StartWidth;
                }
            }

            return result;
        }


        /// <summary>
        /// Left means IsRight is false. Spacers owned by ignoreColumn are skipped, so passing an id
        /// that no spacer owns sums all left spacers.
        /// </summary>
        public double GetLeftActualWidth(long ignoreColumn)
        {
            int c = this.Count;
            double result = 0;

            for (int i = 0; i < c; i++)
            {
                if (!this[i].IsRight && this[i].OwningColumnId != ignoreColumn)
                {
                    result += this[i].ActualWidth;
                }
            }

            return result;
        }


        /// <summary>
        /// Mirror of GetLeftActualWidth, counting spacers with IsRight set.
        /// </summary>
        public double GetRightActualWidth(long ignoreColumn)
        {
            int c = this.Count;
            double result = 0;

            for (int i = 0; i < c; i++)
            {
                if (this[i].IsRight && this[i].OwningColumnId != ignoreColumn)
                {
                    result += this[i].ActualWidth;
                }
            }

            return result;
        } 

    }
}
