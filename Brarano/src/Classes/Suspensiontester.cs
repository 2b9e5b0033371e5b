/*
 * Runs a two-side suspension test as a state machine driven by PAD hardware events. Each
 * PADChanged event first checks the emergency-stop input and then acts on the status. It detects a
 * vehicle from stable weights and waits for Start_Test. It then switches a relay on for one side
 * and starts fast acquisition, switches the relay off after 2 s, and records converted samples
 * until the read time passes. The right side then repeats this, and efficiencies are computed.
 * Timed steps run as delayed tasks, and the status, side, stopwatch and Suspension_Values instance
 * are shared by all handlers, so Initialize must run first.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;
using PAD_Library;

namespace Brarano.Classes
{
    /// <summary>
    /// Used through one shared instance; its events are static, so handlers attach to the class
    /// rather than to an instance.
    /// </summary>
    public class Suspensiontester
    {
        // Singleton ***********************************************************
        private static Suspensiontester _Instance = new Suspensiontester();
        public static Suspensiontester Instance { get { return _Instance; } }

        // Status **************************************************************
        public enum Suspensiontester_Status
        {
            Waiting_vehicle,
            Vehicle_On_Waiting_Start,
            Test_Start,
            Measuring,
            Test_End,
            Calibrating,
            Setting_Suspension,
            Time_Between_Left_Right,
            Emergency_Stop_Active
        }

        /// <summary>
        /// Current state, changed by PAD handlers, Start_Test and delayed-task callbacks; the moves
        /// into Vehicle_On_Waiting_Start, Test_Start, Test_End and Time_Between_Left_Right do not
        /// raise SuspensiontesterStatusChanged where they happen.
        /// </summary>
        public Suspensiontester_Status SUSPENSIONTESTER_STATUS;

        public enum Test_Sides
        {
            None,
            Left,
            Right
        }

        /// <summary>
        /// Picks the channel, relay and sample list in Test_Start, Test_End and the acquisition
        /// handler; set to None after the right side finishes so Test_End no longer matches either
        /// branch.
        /// </summary>
        public Test_Sides Test_Side;
            

        // Classes and variables  **********************************************
        Settings_Manager SETTINGS;
        Calibration_Manager CALIBRATION;
        PAD_Values PAD_VALUES;
        Debug_Manager DEBUG;
        Utils UTILS;

        public Suspension_Values SUSPENSION_VALUES;
        PAD_Manager PAD;
        /// <summary>
        /// Reset (stopped at zero) when measuring begins and restarted when the relay goes off, so
        /// the read time counts from relay off, not from launch.
        /// </summary>
        Stopwatch STOPWATCH_MEASURE_TIME;

        // Variables temporales ************************
        double tempLeft = 0.0;
        /// <summary>
        /// Latest weights read in the Waiting_vehicle and Vehicle_On_Waiting_Start cases.
        /// </summary>
        double tempRight = 0.0;

        /// <summary>
        /// Sliding window of up to 10 summed left plus right weights used to detect a vehicle
        /// standing still; cleared on each move between those two states.
        /// </summary>
        List<double> recentTotalWeights = new List<double>();

        // Eventos *************************************************************
        // Evento Status_Changed **********************
        public delegate void Suspensiontester_Status_Changed(Suspensiontester_Status status);
        /// <summary>
        /// Raised with the new status on whichever thread made the change, which may be a PAD event
        /// or a delayed task.
        /// </summary>
        public static event Suspensiontester_Status_Changed SuspensiontesterStatusChanged;

        public delegate void Suspensiontester_Weight_Received(double left, double right);
        /// <summary>
        /// Raised with left and right weights once when a test starts, and on each PAD event while
        /// calibrating or while a vehicle waits to start.
        /// </summary>
        public static event Suspensiontester_Weight_Received SuspensiontesterWeightReceived;

        public delegate void Suspensiontester_Test_Values_Received(List<double> values);
        /// <summary>
        /// Raised with the weights converted from one fast-acquisition batch for the side being
        /// measured.
        /// </summary>
        public static event Suspensiontester_Test_Values_Received SuspensiontesterTestValuesReceived;

        /// <summary>
        /// Fills the collaborator fields from their singletons and subscribes to both PAD events;
        /// every other method reads these fields, so this must run first.
        /// </summary>
        public void Initialize()
        {
            try
            {
                // Inicializacion de clases *************************************
                SETTINGS = Settings_Manager.Instance;
                CALIBRATION = Calibration_Manager.Instance;
                PAD_VALUES = PAD_Values.Instance;
                DEBUG = Debug_Manager.Instance;
                SUSPENSION_VALUES = Suspension_Values.Instance;
                UTILS = Utils.Instance;
                STOPWATCH_MEASURE_TIME = new Stopwatch();

                PAD = PAD_Manager.Instance;
                PAD_Manager.PADChannged += PAD_PADChanged;
                PAD_Manager.PADFastAdquisitionReceived += PADFastAdquisitionReceived;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Accepts a start only when a stable vehicle is detected and the emergency stop is off,
        /// and returns true only then. It stores both static weights as the 100% references for
        /// efficiency; the next PAD event launches the chosen side, and a Left start is followed by
        /// the right side.
        /// </summary>
        public bool Start_Test(Test_Sides side = Test_Sides.Left)
        {
            bool result = false;
            try
            {
                // Status is checked first, so the input is read only when a vehicle waits; that
                // read can itself switch status to Emergency_Stop_Active.
                if (SUSPENSIONTESTER_STATUS == Suspensiontester_Status.Vehicle_On_Waiting_Start && !Is_Emergency_Stop_Active())
                {
                    result = true;

                    Test_Side = side;

                    // Change Status
                    SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Test_Start;
                    // Clears earlier samples and efficiencies before the new static weights are
                    // stored.
                    SUSPENSION_VALUES.Initialize();

                    //Suspensiontester Get Weights
                    SUSPENSION_VALUES.Left_Weight = Get_Left_Weight();
                    SUSPENSION_VALUES.Right_Weight = Get_Right_Weight();
                    SuspensiontesterWeightReceived?.Invoke(SUSPENSION_VALUES.Left_Weight, SUSPENSION_VALUES.Right_Weight);
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
            return result;
        }

        // Emergency Stop ******************************************************
        bool Is_Emergency_Stop_Active()
        {
            // Returns true while the configured digital input is set and moves status to
            // Emergency_Stop_Active, raising the event only on entry; it never clears that state,
            // which the Emergency_Stop_Active case in PAD_PADChanged does.
            bool status = false;

            // The channel setting is 1-based: 0 or less disables the check, and channel 3 reads
            // Digital_Inputs[2].
            try
            {
                //Check Emergency Stop
                if (SETTINGS.CURRENT.EMERGENCY_STOP_CHANNEL > 0 && PAD_VALUES.Digital_Inputs[SETTINGS.CURRENT.EMERGENCY_STOP_CHANNEL-1])
                {
                    status = true;

                    if (SUSPENSIONTESTER_STATUS != Suspensiontester_Status.Emergency_Stop_Active)
                    {
                        // Change Status
                        SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Emergency_Stop_Active;

                        SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                    }
                }                
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
            return status;
        }

        /// <summary>
        /// Display Results Time has Ended, change to wait
        /// </summary>
        void Display_Results_Time_Ended()
        {
            // Runs from the delayed task started after the right side ends and sets
            // Waiting_vehicle without checking the current status.
            try
            {
                // Change Status
                SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Waiting_vehicle;
                SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// An hilo independiente recibo valores de reles optocuplados
        /// </summary>
        /// <param name="data"></param>
        void PAD_PADChanged(PAD_Library.PAD_Data data)
        {
            // The emergency check runs before the switch, so an active input has already turned
            // any status into Emergency_Stop_Active and the switch lands in that case.
            try
            {
                // Check Emergency Stop ************************************
                Is_Emergency_Stop_Active();

                switch (SUSPENSIONTESTER_STATUS)
                {
                    // Live weight readout for calibration; the status does not change.
                    case Suspensiontester_Status.Calibrating:

                        // Get Both Weights
                        SuspensiontesterWeightReceived?.Invoke(Get_Left_Weight(), Get_Right_Weight());

                        break;

                    case Suspensiontester_Status.Waiting_vehicle:

                        // Get Both Weights
                        tempLeft = Get_Left_Weight();
                        tempRight = Get_Right_Weight();

                        // Store the total weights to detect if the weights are stable over the last 10 measures
                        recentTotalWeights.Add(tempLeft + tempRight);

                        // Example: with minimum weight 100 and oscillation 20, ten totals between
                        // 150 and 165 give min 150 > 100 and range 15 < 20, so a vehicle is
                        // detected; otherwise the oldest total is dropped, keeping a 10-sample
                        // window.
                        if (recentTotalWeights.Count >= 10)
                        {
                            double min = recentTotalWeights.Min();
                            double max = recentTotalWeights.Max();
                            if (min > SETTINGS.CURRENT.SUSPENSION_MINIMUM_WEIGHT && (max - min) < SETTINGS.CURRENT.SUSPENSION_WEIGHT_OSCILLATION)
                            {
                                // No status event here; the next PAD event, in the
                                // Vehicle_On_Waiting_Start case, raises it.
                                SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Vehicle_On_Waiting_Start;
                                recentTotalWeights.Clear();
                            }
                            else
                            {
                                recentTotalWeights.RemoveAt(0);
                            }
                        }
                        
                        break;

                    case Suspensiontester_Status.Vehicle_On_Waiting_Start:

                        // Get Both Weights
                        tempLeft = Get_Left_Weight();
                        tempRight = Get_Right_Weight();
                        // A total below the minimum returns to detection with an empty window, so
                        // ten fresh samples are needed again.
                        if (tempLeft + tempRight < SETTINGS.CURRENT.SUSPENSION_MINIMUM_WEIGHT)
                        {
                            SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Waiting_vehicle;
                            recentTotalWeights.Clear();
                        }

                        // Raised on every event in this state, whether or not the status changed.
                        SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                        SuspensiontesterWeightReceived?.Invoke(tempLeft, tempRight);

                        break;

                    // Start_Test or Change_To_Right_Side sets this status; the launch itself waits
                    // for the next PAD event.
                    case Suspensiontester_Status.Test_Start:

                        switch (Test_Side)
                        {
                            case Test_Sides.Left:
                                if (!Is_Emergency_Stop_Active())
                                {
                                    SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Measuring;
                                    SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                                    // The stopwatch stays stopped at zero, so acquisition cannot
                                    // end until Stop_Left_Motor restarts it.
                                    STOPWATCH_MEASURE_TIME.Reset();
                                    // Fast acquisition on the left weight channel starts before
                                    // the fifth relay argument is switched on; samples arrive
                                    // through PADFastAdquisitionReceived.
                                    PAD.StartFastAdquisition(SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL);
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.ON,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        false); //PAD_FastAdquisition

                                    // After 2000 ms Stop_Left_Motor switches that relay off and
                                    // starts the read timer; the continuation runs regardless of
                                    // status.
                                    Task.Delay(2000).ContinueWith(t => { Stop_Left_Motor();});
                                }
                                else
                                {
                                    // On this path no relay or acquisition is started.
                                    SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Emergency_Stop_Active;
                                    SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                                    STOPWATCH_MEASURE_TIME.Reset();
                                }
                                    break;
                            case Test_Sides.Right:
                                if (!Is_Emergency_Stop_Active())
                                {
                                    SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Measuring;
                                    SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                                    STOPWATCH_MEASURE_TIME.Reset();
                                    // Same sequence on the right weight channel, with the sixth
                                    // relay argument switched on.
                                    PAD.StartFastAdquisition(SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL);
                                    PAD.Relays_Control(PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.NO_CHANGE,
                                                        PAD_Library.PAD.RelayAction.ON,
                                                        false); //PAD_FastAdquisition

                                    Task.Delay(2000).ContinueWith(t => { Stop_Right_Motor(); });
                                }
                                else
                                {
                                    SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Emergency_Stop_Active;
                                    SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                                    STOPWATCH_MEASURE_TIME.Reset();
                                }
                                break;
                        }
                            
                        break;

                    // Reached after the acquisition handler ends measuring.
                    case Suspensiontester_Status.Test_End:

                        switch (Test_Side)
                        {
                            case Test_Sides.Left:
                                // Example: the left side ends, the status waits here for 2000 ms,
                                // then Change_To_Right_Side sets Right and Test_Start, and the
                                // following PAD event launches the right side.
                                SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Time_Between_Left_Right;
                                Task.Delay(2000).ContinueWith(t => { Change_To_Right_Side(); });

                                break;
                            case Test_Sides.Right:

                                // Calculate the efficiencies

                                Calculate_Efficiencies();
                                // The status is still Test_End at this point. The side is cleared
                                // below, so later PAD events do not run this branch again before
                                // the delayed reset happens.
                                SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                                Test_Side = Test_Sides.None;

                                // Display results time ends
                                Task.Delay(SETTINGS.CURRENT.RESULTS_DISPLAY_TIME * 1000).ContinueWith(t => { Display_Results_Time_Ended(); });

                                break;
                        }
                        break;

                    // Leaves only when the input clears and goes back to vehicle detection, so an
                    // interrupted test is not resumed and Start_Test is needed again.
                    case Suspensiontester_Status.Emergency_Stop_Active:

                        // Change Status if Emegency Stop is not active
                        if (!Is_Emergency_Stop_Active())
                        {
                            SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Waiting_vehicle;
                            SuspensiontesterStatusChanged?.Invoke(SUSPENSIONTESTER_STATUS);
                        }                        

                        break;

                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Switches only the fifth relay argument off and restarts the stopwatch from zero, so the
        /// read time is measured from this moment.
        /// </summary>
        void Stop_Left_Motor()
        {
            try
            {
                PAD.Relays_Control(PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.OFF,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    false);

                STOPWATCH_MEASURE_TIME.Restart();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
        /// <summary>
        /// Right-side counterpart, switching the sixth relay argument off.
        /// </summary>
        void Stop_Right_Motor()
        {
            try
            {
                PAD.Relays_Control(PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.NO_CHANGE,
                                    PAD_Library.PAD.RelayAction.OFF,
                                    false);

                STOPWATCH_MEASURE_TIME.Restart();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Runs 2000 ms after the left side ends and proceeds only if nothing, such as an emergency
        /// stop, changed the status during the pause.
        /// </summary>
        void Change_To_Right_Side()
        {
            try
            {
                if (SUSPENSIONTESTER_STATUS == Suspensiontester_Status.Time_Between_Left_Right)
                {
                    Test_Side = Test_Sides.Right;
                    SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Test_Start;
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Each side's efficiency is its lowest sample weight, floored at 0, as a percent of its
        /// static weight from Start_Test. For example, a static weight of 400 and a lowest sample
        /// of 280 give 280 / 400 * 100 = 70. An empty sample list makes Min throw, which is logged
        /// and leaves the remaining efficiencies at 0.
        /// </summary>
        void Calculate_Efficiencies()
        {
            try
            {
                double efficiency;
                efficiency = SUSPENSION_VALUES.Left_Test_Weight.Min();
                // Samples are not floored when converted, so a negative minimum can occur and is
                // treated as 0.
                if (efficiency < 0) efficiency = 0;
                SUSPENSION_VALUES.Left_Efficiency = efficiency / SUSPENSION_VALUES.Left_Weight * 100.0;
                efficiency = SUSPENSION_VALUES.Right_Test_Weight.Min();
                if (efficiency < 0) efficiency = 0;
                SUSPENSION_VALUES.Right_Efficiency = efficiency / SUSPENSION_VALUES.Right_Weight * 100.0;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Handles one batch indexed by channel, then by sample. The time check comes first, so the
        /// batch arriving after the read time stops acquisition and is not stored. Example: with
        /// read time 5, measuring ends at the first batch 5 s or more after the relay goes off,
        /// about 7 s after launch.
        /// </summary>
        void PADFastAdquisitionReceived(List<List<double>> data)
        {
            try
            {
                // Check if the time is ended
                if (SUSPENSIONTESTER_STATUS == Suspensiontester_Status.Measuring)
                {
                    if (STOPWATCH_MEASURE_TIME.Elapsed.TotalSeconds >= SETTINGS.CURRENT.SUSPENSION_READ_TIME)
                    {
                        PAD.StopFastAdquisition();

                        SUSPENSIONTESTER_STATUS = Suspensiontester_Status.Test_End;
                        STOPWATCH_MEASURE_TIME.Reset();
                    }
                }

                if (SUSPENSIONTESTER_STATUS == Suspensiontester_Status.Measuring)
                {
                    // Calculamos el peso ****************************
                    List<double> temp = new List<double>();
                    switch (Test_Side)
                    {
                        case Test_Sides.Left:
                            // The analog channel setting indexes the batch directly, unlike the
                            // 1-based digital emergency channel; each sample goes both to this
                            // batch's list and to the running test list.
                            foreach (double volts in data[SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL])
                            {
                                temp.Add(Calculate_Left_Weight(volts));
                                SUSPENSION_VALUES.Left_Test_Weight.Add(temp.Last());
                            }
                            break;
                        case Test_Sides.Right:
                            foreach (double volts in data[SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL])
                            {
                                temp.Add(Calculate_Right_Weight(volts));
                                SUSPENSION_VALUES.Right_Test_Weight.Add(temp.Last());
                            }
                            break;
                        default:
                            break;
                    }                    

                    // Carries only this batch's values, not the accumulated ones.
                    SuspensiontesterTestValuesReceived?.Invoke(temp);
                }

                
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        // Get States
        public bool isConnected()
        {
            // Returns false if the PAD call throws.
            bool connect = false;
            try
            {
                connect = PAD.isConnected();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
            return connect;
        }

        /// <summary>
        /// Stores volts per unit of force as (current reading minus stored zero) / ReferenceForce
        /// and exports it, so the zero step must come first. Example: zero 0.5 V and 2.5 V under
        /// 1000 give a factor of 0.002.
        /// </summary>
        public void Calibration_Left_Weight_Full(int ReferenceForce)
        {
            try
            {
                CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_FACTOR = (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL] - CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_VOLS_ZERO) / ReferenceForce;
                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
        /// <summary>
        /// Right-side counterpart of the full-scale step.
        /// </summary>
        public void Calibration_Right_Weight_Full(int ReferenceForce)
        {
            try
            {
                CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_FACTOR = (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL] - CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_VOLS_ZERO) / ReferenceForce;
                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Stores the current raw left reading as the zero offset and exports it; used with no load
        /// before the full-scale step.
        /// </summary>
        public void Calibration_Left_Weight_Zero()
        {
            try
            {
                CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_VOLS_ZERO = PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL];
                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
        /// <summary>
        /// Right-side counterpart of the zero step.
        /// </summary>
        public void Calibration_Right_Weight_Zero()
        {
            try
            {
                CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_VOLS_ZERO = PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL];
                CALIBRATION.Export();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Converts the latest analog reading as (volts - zero) / factor, floored at 0. For
        /// example, zero 0.5, factor 0.002 and reading 1.5 give 500. Returns 0 if the calculation
        /// throws.
        /// </summary>
        double Get_Left_Weight()
        {
            double weight = 0.0;
            try
            {
                weight = (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_LEFT_WEIGHT_CHANNEL] - CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_VOLS_ZERO) / CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_FACTOR;
                if (weight < 0.0) weight = 0.0;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return weight;
        }

        /// <summary>
        /// Right-side counterpart of Get_Left_Weight.
        /// </summary>
        double Get_Right_Weight()
        {
            double weight = 0.0;
            try
            {
                weight = (PAD_VALUES.Analogic_Inputs[SETTINGS.CURRENT.SUSPENSION_RIGHT_WEIGHT_CHANNEL] - CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_VOLS_ZERO) / CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_FACTOR;
                if (weight < 0.0) weight = 0.0;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return weight;
        }

        /// <summary>
        /// Same formula for one acquired sample, but without the floor at 0, so negative weights
        /// pass through.
        /// </summary>
        double Calculate_Left_Weight(double volts)
        {
            double weight = 0.0;
            try
            {
                weight = (volts - CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_VOLS_ZERO) / CALIBRATION.CURRENT.SUSPENSION_CAL_LEFT_FACTOR;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return weight;
        }

        /// <summary>
        /// Right-side counterpart of Calculate_Left_Weight.
        /// </summary>
        double Calculate_Right_Weight(double volts)
        {
            double weight = 0.0;
            try
            {
                weight = (volts - CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_VOLS_ZERO) / CALIBRATION.CURRENT.SUSPENSION_CAL_RIGHT_FACTOR;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return weight;
        }
    }
}
