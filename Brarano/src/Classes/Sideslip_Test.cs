/*
 * Runs a sideslip measurement as a state machine fed by PAD sample events. Each sample is turned
 * into a displacement using the zero voltage and side factors kept in Calibration_Manager, and
 * SIDESLIP_STATUS decides what is done with it. Initialize must be called once before samples
 * arrive. A normal run zeroes, waits for a vehicle, and then collects samples from Start_Test for
 * SIDESLIP_READ_TIME seconds; a caller then copies them to an axle with Save_Front_Axle or
 * Save_Rear_Axle.
 */
using PAD_Library;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;


namespace Brarano.Classes
{
    public class Sideslip_Test
    {
        public static Sideslip_Test Instance { get; } = new Sideslip_Test();

        /// <summary>
        /// Vehicle_Detected is only sent through SideslipTestStatusChanged; no code here assigns it
        /// to SIDESLIP_STATUS.
        /// </summary>
        public enum Sideslip_Test_Status
        {
            First_Measure_Zero,
            Calibrating,
            Waiting_vehicle,
            Vehicle_Detected,
            Test_Started,
            Test_Finished
        }
        /// <summary>
        /// Starts at First_Measure_Zero, the enum's default, so the first sample takes the zero. No
        /// code here sets Calibrating; callers select it through this public field.
        /// </summary>
        public Sideslip_Test_Status SIDESLIP_STATUS;

        private Settings_Manager SETTINGS;
        private Calibration_Manager CALIBRATION;
        private PAD_Values PAD_VALUES;
        private Debug_Manager DEBUG;
        private Utils UTILS;
        private PAD_Manager PAD;
        private Results RESULTS;

        /// <summary>
        /// Cleared by Start_Test and kept after the test, so the Save methods can copy it.
        /// </summary>
        List<double> test_values = new List<double>();
        private Stopwatch STOPWATCH_MEASURE_TIME;
        private Stopwatch STOPWATCH_ZERO;

        public delegate void Sideslip_Test_Status_Changed(Sideslip_Test_Status status);
        public static event Sideslip_Test_Status_Changed SideslipTestStatusChanged;
        public delegate void Sideslip_Displacement_Received(double displacement);
        public static event Sideslip_Displacement_Received SideslipDisplacementReceived;


        public void Initialize()
        {
            try
            {
                SETTINGS = Settings_Manager.Instance;
                CALIBRATION = Calibration_Manager.Instance;
                PAD_VALUES = PAD_Values.Instance;
                DEBUG = Debug_Manager.Instance;
                UTILS = Utils.Instance;
                RESULTS = Results.Instance;

                STOPWATCH_MEASURE_TIME = new Stopwatch();
                STOPWATCH_ZERO = new Stopwatch();

                PAD = PAD_Manager.Instance;
                // Calling Initialize twice would subscribe twice, so every sample would be handled
                // twice.
                PAD_Manager.PADChannged += PAD_PADChanged;

            }
            catch (Exception ex)
            { DEBUG.Exception(ex); }



        }
        private void PAD_PADChanged(PAD_Library.PAD_Data data)
        {
            try
            {
                // Vehicle_Detected has no case, so samples are ignored in that status.
                switch (SIDESLIP_STATUS)
                {
                    case Sideslip_Test_Status.Calibrating:
                        SideslipDisplacementReceived?.Invoke(Calculate_Displacement(data.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL]));
                        break;

                    case Sideslip_Test_Status.First_Measure_Zero:

                        Calibration_Zero();
                        SIDESLIP_STATUS = Sideslip_Test_Status.Waiting_vehicle;
                        break;

                    case Sideslip_Test_Status.Waiting_vehicle:
                        // The status stays Waiting_vehicle, so Vehicle_Detected is raised again on
                        // every sample above the threshold until something such as Start_Test
                        // changes the status.
                        if (Math.Abs(Calculate_Displacement(data.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL])) >= SETTINGS.CURRENT.SIDESLIP_MINIMUM_DISPLACEMENT)
                        {
                            SideslipTestStatusChanged?.Invoke(Sideslip_Test_Status.Vehicle_Detected);
                        }
                        break;
                    case Sideslip_Test_Status.Test_Started:

                       test_values.Add(Calculate_Displacement(data.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL]));
                       SideslipDisplacementReceived?.Invoke(test_values.Last());

                        // The time is checked only when a sample arrives, so the test ends on the
                        // first sample at or after SIDESLIP_READ_TIME, and that sample is already
                        // stored.
                        if (STOPWATCH_MEASURE_TIME.Elapsed.TotalSeconds >= SETTINGS.CURRENT.SIDESLIP_READ_TIME)
                        {
                            STOPWATCH_MEASURE_TIME.Reset();
                            SIDESLIP_STATUS = Sideslip_Test_Status.Test_Finished;
                            SideslipTestStatusChanged?.Invoke(SIDESLIP_STATUS);
                        }

                        break;

                    case Sideslip_Test_Status.Test_Finished:
                        // Two-step wait: the first sample in this status starts the stopwatch.
                        // Later samples check it, and after more than 3 seconds the status returns
                        // to waiting with a fresh zero.
                        if (STOPWATCH_ZERO.IsRunning)
                        {
                            if (STOPWATCH_ZERO.Elapsed.TotalSeconds > 3)
                            {
                                STOPWATCH_ZERO.Reset();
                                SIDESLIP_STATUS = Sideslip_Test_Status.Waiting_vehicle;
                                Calibration_Zero();
                            }
                        }
                        else
                        {
                            STOPWATCH_ZERO.Restart();
                        }


                        break;
                }
            }
            catch (Exception ex) { DEBUG.Exception(ex); }
        }
        /// <summary>
        /// Clears old samples and restarts the timer before switching status, so collection is
        /// timed from this call.
        /// </summary>
        public void Start_Test()
        {
            try
            {
                test_values.Clear();
                STOPWATCH_MEASURE_TIME.Restart();
                SIDESLIP_STATUS = Sideslip_Test_Status.Test_Started;
            }
            catch (Exception ex) { DEBUG.Exception(ex); }
        }
        public void Save_Front_Axle()
        {
            try
            {
                // Replaces axle 0's points with the last test's samples. Save_Rear_Axle does the
                // same for axle 1.
                RESULTS.Axles[0].DeviationPoints.Clear();
                foreach (double value in test_values)
                {
                    RESULTS.Axles[0].DeviationPoints.Add(value);
                }
            }
            catch (Exception ex) { DEBUG.Exception(ex); }
        }
        public void Save_Rear_Axle()
        {
            try
            {
                RESULTS.Axles[1].DeviationPoints.Clear();
                foreach (double value in test_values)
                {
                    RESULTS.Axles[1].DeviationPoints.Add(value);
                }
            }
            catch (Exception ex) { DEBUG.Exception(ex); }
        }
        /// <summary>
        /// Reads SIDESLIP_CHANNEL from PAD_VALUES and divides its offset from the zero by the right
        /// factor for positive results, or by the left factor with the sign forced negative.
        /// SIDESLIP_RIGHT_CAL_ON_POSITIVE_VALUE picks which side of zero is right. It returns 0 if
        /// an exception is caught.
        /// </summary>
        private double Calculate_Displacement(double volts)
        {
            double displacement = 0;
            try
            {
                if (CALIBRATION.CURRENT.SIDESLIP_RIGHT_CAL_ON_POSITIVE_VALUE)
                {
                    if (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] >= CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO)
                    {
                        // Example: zero 2.0, reading 2.5 and right factor 0.1 give (2.5 - 2.0) /
                        // 0.1 = 5.
                        displacement = (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] - CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO) / CALIBRATION.CURRENT.SIDESLIP_RIGHT_CAL_FACTOR;
                    }
                    else
                    {
                        // Example: zero 2.0, reading 1.8 and left factor 0.1 give -|(-0.2) / 0.1|
                        // = -2. Math.Abs makes the left factor's sign irrelevant.
                        displacement = Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] - CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO) / CALIBRATION.CURRENT.SIDESLIP_LEFT_CAL_FACTOR) * (-1);
                    }

                }
                else
                {
                    // Mirrored case: the right side was calibrated below zero, so readings above
                    // zero count as left.
                    if (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] >= CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO)
                    {
                        displacement = Math.Abs((PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] - CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO) / CALIBRATION.CURRENT.SIDESLIP_LEFT_CAL_FACTOR) * (-1);
                    }
                    else
                    {
                        displacement = Math.Abs(PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] - CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO) / CALIBRATION.CURRENT.SIDESLIP_RIGHT_CAL_FACTOR;
                    }
                }
            }
            catch (Exception ex)
            { DEBUG.Exception(ex); }
            return displacement;

        }
        /// <summary>
        /// Run Calibration_Zero first, since the offset is taken from the stored zero. The factor
        /// keeps its sign: zero 2.0, reading 1.5 and reference 5 give -0.1.
        /// </summary>
        public void Calibration_Left_Full(int ReferenceDisplacement)
        {
            try
            {
                CALIBRATION.CURRENT.SIDESLIP_LEFT_CAL_FACTOR = (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL] - CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO) / ReferenceDisplacement;
                CALIBRATION.Export();
            }
            catch (Exception ex)
            { DEBUG.Exception(ex); }

        }
        public void Calibration_Right_Full(int ReferenceDisplacement)
        {
            try
            {
                double valor = PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL];

                // Example: zero 2.0, reading 2.5 and reference 5 give factor 0.1 with the flag
                // true. A reading of 1.5 gives the same factor with the flag false.
                CALIBRATION.CURRENT.SIDESLIP_RIGHT_CAL_FACTOR = Math.Abs(valor - CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO) / ReferenceDisplacement;
                CALIBRATION.CURRENT.SIDESLIP_RIGHT_CAL_ON_POSITIVE_VALUE = CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO < valor;
                CALIBRATION.Export();
            }
            catch (Exception ex)
            { DEBUG.Exception(ex); }

        }
        public void Calibration_Zero()
        {
            try
            {
                // Both factors were measured from the old zero, so later displacements are
                // measured from this new value.
                CALIBRATION.CURRENT.SIDESLIP_CAL_VOLS_ZERO = PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SIDESLIP_CHANNEL];
                CALIBRATION.Export();
            }
            catch (Exception ex) { DEBUG.Exception(ex); }

        }
    }
}
