/*
 * Holds the one shared set of left and right forces, their maxima and the imbalance that
 * BraketesterController writes; Initialize sets all five to zero.
 */
namespace Brarano.Classes
{
    class Braketester_Values
    {
        public static Braketester_Values Instance { get; } = new Braketester_Values();

        private Braketester_Values()
        {
        }

        public double  Left_Force, Right_Force, Imbalance, Max_Left_Force, Max_Right_Force;

        public void Initialize()
        {
            this.Left_Force = 0;
            this.Right_Force = 0;
            this.Imbalance = 0;
            this.Max_Left_Force = 0; 
            this.Max_Right_Force = 0;
        }
    }
}
