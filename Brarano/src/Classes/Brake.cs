/*
 * Holds the state of one brake test: the current phase, brake type and tested side, the per-side
 * results for service, parking, rolling resistance and ovality, and the raw force and ovality
 * samples collected for each side. Initialize returns every field to its starting state, so one
 * instance can be reused across tests. No member here computes a result or advances a phase; the
 * values are only stored.
 */
using System;
using System.Collections.Generic;

namespace Brarano.Classes
{
    class Brake
    {
        public enum Brake_Status
        {
            None,
            Measuring_Rolling_Resistance,
            Measuring_Brake,
            Measuring_Ovality,
            Finished
        }
        public enum OVALISATION_STATUS
        {
            To_Be_Done,
            Testing,
            Finished
        }
        public OVALISATION_STATUS OvalisationStatus;
        public Brake_Status BrakeTestStatus;
        public enum Brake_Type
        {
            Service,
            Parking
        }
        public Brake_Type BrakeType;
        public enum Test_Sides
        {
            BOTH,
            LEFT,
            RIGHT
        }
        public Test_Sides Test_Side;

        public double Service_Right_Result { get; set; }
        public double Service_Left_Result { get; set; }

        public double Parking_Right_Result { get; set; }
        public double Parking_Left_Result { get; set; }

        public double Rolling_Resistance_Left { get; set; }
        public double Rolling_Resistance_Right { get; set; }
        public bool Rolling_Resistance_Done { get; set; }

        public double Imabalance { get; set; }
        public bool Brake_Minimum_Time_Aproved { get; set; }
        public bool Brake_Minimum_Force_Aproved { get; set; }
        public bool Brake_Is_Valid { get; set; }

        public double Ovalisation_Left_Result { get; set; }
        public double Ovalisation_Right_Result { get; set; }
        public bool Ovalisation_Done { get; set; }

        public bool Break_Registered;

        public void Initialize()
        {
            try
            {
                OvalisationStatus = OVALISATION_STATUS.To_Be_Done;
                BrakeTestStatus = Brake_Status.None;
                BrakeType = Brake_Type.Service;
                Test_Side = Test_Sides.BOTH;
                // The sample lists are created by their field initializers, so they already exist
                // when this clears them.
                Left_Force_Points.Clear();
                Right_Force_Points.Clear();
                // Results are reset to -1 rather than 0, so an unset value stays distinct from a
                // measured zero.
                Rolling_Resistance_Right = -1;
                Rolling_Resistance_Left = -1;
                Rolling_Resistance_Done = false;
                Ovalisation_Left.Clear();
                Ovalisation_Right.Clear();
                Ovalisation_Left_Result = -1;
                Ovalisation_Right_Result = -1;
                Imabalance = -1;
                Brake_Minimum_Time_Aproved = false;
                Brake_Minimum_Force_Aproved = false;
                Service_Right_Result = -1;
                Service_Left_Result = -1;
                Parking_Right_Result = -1;
                Parking_Left_Result = -1;
                Brake_Is_Valid = false;
                Ovalisation_Done = false;
                Break_Registered = false;
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// Initialize clears these lists but keeps the same instances, so references held elsewhere
        /// stay valid.
        /// </summary>
        public List<Double> Left_Force_Points = new List<double>();
        public List<Double> Right_Force_Points = new List<double>();


        /// <summary>
        /// Ovality samples per side, cleared by Initialize along with the force samples.
        /// </summary>
        public List<double> Ovalisation_Left = new List<double>();
        public List<double> Ovalisation_Right = new List<double>();
    }
}
