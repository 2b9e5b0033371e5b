/*
 * Holds one suspension test's shared results in a single instance: the static weight per side
 * taken at test start, the weight samples logged while measuring, and the efficiency percentage
 * computed from them.
 */
using System.Collections.Generic;

namespace Brarano.Classes
{
    public class Suspension_Values
    {
        // Singleton ***********************************************************
        private static Suspension_Values _Instance = new Suspension_Values();
        public static Suspension_Values Instance { get { return _Instance; } }

        public double Left_Weight;
        public double Right_Weight;

        public List<double> Left_Test_Weight = new List<double>();
        public List<double> Right_Test_Weight = new List<double>();

        public double Left_Efficiency;
        public double Right_Efficiency;

        /// <summary>
        /// Zeroes all values and empties both sample lists; Start_Test calls it before each new
        /// test.
        /// </summary>
        public void Initialize()
        {
            Left_Weight = 0;
            Right_Weight = 0;
            Left_Efficiency = 0;
            Right_Efficiency = 0;
            Left_Test_Weight.Clear();
            Right_Test_Weight.Clear();
        }
    }
}
