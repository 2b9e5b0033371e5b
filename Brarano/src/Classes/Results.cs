/*
 * Keeps one shared record of a vehicle test: a list of per-axle results plus the license plate.
 * Initialize fills the list with two fresh axles and must run before the reset methods, because
 * they clear point lists that only Initialize creates. Have_Results reports whether any axle holds
 * measurements, Clear_Results resets every axle and the plate, and Reset_Service and Reset_Parking
 * clear one measurement group of one axle. Every method swallows its exceptions, so a bad axle
 * index or an uncreated list ends the method early without any error.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Brarano.Classes
{
    public class Results
    {

        static readonly Results _Instance = new Results();
        public static Results Instance
        {
            get => _Instance;
        }
        private Results()
        {
        }
        /// <summary>
        /// Results for one axle. The Done flags mark finished service and parking tests, and the
        /// point lists hold recorded samples. On a new AXLE the lists are null until Initialize
        /// creates them.
        /// </summary>
        public class AXLE
        {
            public Boolean Service_Done { get; set; }
            public Boolean Parking_Done { get; set; }
            public Double Service_Left { get; set; }
            public Double Service_Right { get; set; }

            public Double Ovalisation_Left { get; set; }
            public Double Ovalisation_Right { get; set; }
            public Double Rolling_Resistance_Left { get; set; }
            public Double Rolling_Resistance_Right { get; set; }
            public Double Parking_Left { get; set; }
            public Double Parking_Right { get; set; }
            public Double Weight { get; set; }
            public List<Double> ServiceLeftBrakePoints { get; set; }
            public List<Double> ServiceRightBrakePoints { get; set; }
            public List<Double> ParkingLeftBrakePoints { get; set; }
            public List<Double> ParkingRightBrakePoints { get; set; }
            public Double SuspensionLeftWeight { get; set; }
            public Double SuspensionRightWeight { get; set; }
            public List<Double> SuspensionLeftWeightPoints { get; set; }
            public List<Double> SuspensionRightWeightPoints { get; set; }
            public Double SuspensionLeftEfficiency { get; set; }
            public Double SuspensionRightEfficiency { get; set; }
            public List<Double> DeviationPoints { get; set; }



        }
        /// <summary>
        /// Initialize clears and refills this same list object rather than replacing it, so code
        /// holding a reference to it sees the new axles.
        /// </summary>
        public List<AXLE> Axles = new List<AXLE>();
        public String LICENSE_PLATE = "";


        public void Initialize()
        {
            try
            {
                Axles.Clear();
                Axles.Add(new AXLE());
                Axles.Add(new AXLE());
                for (int I = 0; I < Axles.Count; I++)
                {
                    Axles[I].Service_Done = false;
                    Axles[I].Parking_Done = false;
                    // -1 is the reset value for the brake, ovalisation, rolling-resistance and
                    // parking readings, while weight resets to 0. The suspension weights and
                    // efficiencies keep the 0 a new AXLE starts with.
                    Axles[I].Service_Left = -1;
                    Axles[I].Service_Right = -1;
                    Axles[I].Ovalisation_Left = -1;
                    Axles[I].Ovalisation_Right = -1;
                    Axles[I].Rolling_Resistance_Left = -1;

                    Axles[I].Rolling_Resistance_Right = -1;

                    Axles[I].Parking_Left = -1;
                    Axles[I].Parking_Right = -1;
                    Axles[I].Weight = 0;

                    Axles[I].ServiceLeftBrakePoints = new List<double>();
                    Axles[I].ServiceRightBrakePoints = new List<double>();
                    Axles[I].ParkingLeftBrakePoints = new List<double>();
                    Axles[I].ParkingRightBrakePoints = new List<double>();
                    Axles[I].SuspensionLeftWeightPoints = new List<double>();
                    Axles[I].SuspensionRightWeightPoints = new List<double>();
                    Axles[I].DeviationPoints = new List<double>();


                }
            }
            catch (Exception)
            {

            }
           
        }
        /// <summary>
        /// Returns true as soon as any axle has a finished service or parking test, any left
        /// suspension weight points, or any deviation points. Right suspension points and scalar
        /// values are not checked. With an empty Axles list, as before the first Initialize, it
        /// returns false.
        /// </summary>
        public bool Have_Results()
        {
            bool result = false;
            try
            {
                foreach (AXLE i in Axles)
                {
                    if (i.Service_Done || i.Parking_Done || i.SuspensionLeftWeightPoints.Count > 0 || i.DeviationPoints.Count > 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            catch (Exception)
            {

            }
            return result;
        }
        public void Clear_Results()
        {
            try
            {
                // Calls Reset_Axis on the shared instance, which is this same object because the
                // constructor is private. Each axle is kept and only its values are reset.
                for (int axleCount = 0; axleCount < Axles.Count(); axleCount++)
                {
                    Results.Instance.Reset_Axis(axleCount);

                }

                LICENSE_PLATE = "";
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// Restores one axle to the values Initialize gives it. The existing point lists are
        /// cleared rather than replaced, so references held elsewhere see them emptied. An index
        /// outside Axles throws on the first line and is swallowed, leaving everything unchanged.
        /// </summary>
        public void Reset_Axis(int AxisNumber)
        {
            try
            {
                Axles[AxisNumber].Service_Done = false;
                Axles[AxisNumber].Parking_Done = false;
                Axles[AxisNumber].Service_Left = -1;
                Axles[AxisNumber].Service_Right = -1;
                Axles[AxisNumber].Ovalisation_Left = -1;
                Axles[AxisNumber].Ovalisation_Right = -1;
                Axles[AxisNumber].Rolling_Resistance_Left = -1;

                Axles[AxisNumber].Rolling_Resistance_Right = -1;

                Axles[AxisNumber].Parking_Left = -1;
                Axles[AxisNumber].Parking_Right = -1;
                Axles[AxisNumber].Weight = 0;
                // This chained assignment sets all four suspension values to 0.
                Axles[AxisNumber].SuspensionLeftWeight = Axles[AxisNumber].SuspensionRightWeight = Axles[AxisNumber].SuspensionLeftEfficiency = Axles[AxisNumber].SuspensionRightEfficiency = 0;

                Axles[AxisNumber].ServiceLeftBrakePoints.Clear();
                Axles[AxisNumber].ServiceRightBrakePoints.Clear();
                Axles[AxisNumber].ParkingLeftBrakePoints.Clear();
                Axles[AxisNumber].ParkingRightBrakePoints.Clear();
                Axles[AxisNumber].SuspensionLeftWeightPoints.Clear();
                Axles[AxisNumber].SuspensionRightWeightPoints.Clear();
                Axles[AxisNumber].DeviationPoints.Clear();
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Clears only the service test of one axle, including ovalisation and rolling resistance.
        /// Parking, weight, suspension and deviation data stay as they are.
        /// </summary>
        public void Reset_Service(int AxisNumber)
        {
            try
            {
                Axles[AxisNumber].Service_Done = false;
                Axles[AxisNumber].Service_Left = -1;
                Axles[AxisNumber].Service_Right = -1;
                Axles[AxisNumber].Ovalisation_Left = -1;
                Axles[AxisNumber].Ovalisation_Right = -1;
                Axles[AxisNumber].Rolling_Resistance_Left = -1;

                Axles[AxisNumber].Rolling_Resistance_Right = -1;

                Axles[AxisNumber].ServiceLeftBrakePoints.Clear();
                Axles[AxisNumber].ServiceRightBrakePoints.Clear();
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Clears only the parking test of one axle and leaves its service results untouched.
        /// </summary>
        public void Reset_Parking(int AxisNumber)
        {
            try
            {
                Axles[AxisNumber].Parking_Done = false;

                Axles[AxisNumber].Parking_Left = -1;
                Axles[AxisNumber].Parking_Right = -1;

                Axles[AxisNumber].ParkingLeftBrakePoints.Clear();
                Axles[AxisNumber].ParkingRightBrakePoints.Clear();
            }
            catch (Exception)
            {

            }
        }

    }
}
