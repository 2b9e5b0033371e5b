/*
 * Wraps one PAD_Library.PAD unit behind a shared instance, and Initialize must run first, since
 * the other members use the PAD, SETTINGS, DEBUG and PAD_VALUES fields it sets. Status updates
 * from the unit are turned into per-channel moving averages, copied into the shared PAD_Values
 * instance and then raised again through static events. Connection changes and fast-acquisition
 * blocks are forwarded through static events as well. Outgoing calls drive the LED, eight relays
 * chosen from settings, and fast acquisition, and the settings, calibration and language XML files
 * are copied to or from the unit over SCP. Each public method catches its exceptions and reports
 * them through PADExceptiopn, plus the debug manager or the console.
 */
using PAD_Library;
using Renci.SshNet;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using static PAD_Library.PAD;

namespace Brarano.Classes
{
    public class PAD_Manager
    {
        static readonly PAD_Manager _Instance = new PAD_Manager();
        /// <summary>
        /// Local copies of the three XML files live under the user's Documents folder. Each one has
        /// a matching absolute path on the unit, and Import_From_Pad and Export_To_Pad copy between
        /// the two.
        /// </summary>
        readonly string SETTINGS_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/SETTINGS/settings.xml";
        readonly string SETTINGS_PAD_FILE_NAME = "/media/settings.xml";

        readonly string CALIBRATION_FILE_NAME = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "\\Calibration\\calibration.xml";
        readonly string CALIBRATION_PAD_FILE_NAME = "/media/calibration.xml";

        readonly string LANGUAGE_FILE_NAME = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/LANGUAGE/language.xml";
        readonly string LANGUAGE_PAD_FILE_NAME = "/media/language.xml";
        
        
        Debug_Manager DEBUG;
        PAD_Library.PAD PAD;
        Settings_Manager SETTINGS;
        PAD_Values PAD_VALUES;
        /// <summary>
        /// Each analog channel has its own sliding window of raw samples. PAD_PADChanged appends to
        /// all eight together and trims them together, so their lengths match after each full
        /// update.
        /// </summary>
        List<double> Pad_Input_0 = new List<double> { };
        List<double> Pad_Input_1 = new List<double> { };
        List<double> Pad_Input_2 = new List<double> { };
        List<double> Pad_Input_3 = new List<double> { };
        List<double> Pad_Input_4 = new List<double> { };
        List<double> Pad_Input_5 = new List<double> { };
        List<double> Pad_Input_6 = new List<double> { };
        List<double> Pad_Input_7 = new List<double> { };
        

        /// <summary>
        /// This is the one shared instance, created by the static initializer. The constructor does
        /// no setup, so Initialize has to be called on it explicitly before use.
        /// </summary>
        public static PAD_Manager Instance
        {
            get => _Instance;
        }
        public PAD_Manager()
        {

        }
        #region "EVENTS_DELEGATES"
        public delegate void PAD_Channged(PAD_Library.PAD_Data data);
        public delegate void PAD_ConnectionStatus_Changed(ConnectionStatus status);
        public delegate void PAD_FastAdquisition_Received(List<List<double>> data);
        public delegate void PADErrorLogEventHandler(string Function, Exception ex);
        public delegate void PADLogHandler(string Function, string Log);
        public delegate void PADExceptionHandler(Exception ex);
        
        #endregion
        /// <summary>
        /// These three events are static, so handlers attach to the class rather than to Instance.
        /// The error, log and exception events below belong to the instance.
        /// </summary>
        public static event PAD_Channged PADChannged;
        public static event PAD_ConnectionStatus_Changed PADConnectionStatusChanged;
        public static event PAD_FastAdquisition_Received PADFastAdquisitionReceived;
        public event PADErrorLogEventHandler PADErrorLog;
        public event PADLogHandler PADLog;
        public event PADExceptionHandler PADExceptiopn;





       

        

        public void Initialize()
        {
            try
            {
                
                DEBUG = Debug_Manager.Instance;
                SETTINGS = Settings_Manager.Instance;
                PAD_VALUES = PAD_Values.Instance;

                // The address and port given here are replaced by PAD_IP and PAD_PORT from
                // settings each time Connect runs.
                PAD = new PAD_Library.PAD("192.168.1.170", 1999);
                PAD.Pad_Model = PAD_Library.PAD.PAD_Models.Industrial_Edition;
                PAD.PADDebug += PAD_PADDebug;
                PAD.PADLog += PAD_PADLog;
                PAD.PADChanged += PAD_PADChanged;
                PAD.PADFastAdquisitionReceived += PAD_PADFastAdquisitionReceived;
                PAD.PADConnectionStatusChanged += PAD_PADConnectionStatusChanged;
                // This needs SETTINGS, assigned above, because with no argument it reads the
                // polling period from the current settings.
                UpdateStatusRequestTime();
                // PAD_PADChanged writes the eight averaged channels into this array. Calling
                // Initialize again replaces it, so the averages are missing until the next status
                // update.
                PAD_VALUES.Analogic_Inputs = new double[8];
            }
            catch (Exception ex )
            {
                // If any step throws, the steps after it are skipped. For example, a failure
                // creating the PAD leaves its events unhooked, and later calls then fail into
                // their own catch blocks.
                PADExceptiopn?.Invoke(ex);
                Console.WriteLine(ex.ToString());
                
            }

        }

        /// <summary>
        /// These pass the device object's log and debug events on to this manager's PADLog and
        /// PADErrorLog. Nothing is raised when no one subscribes.
        /// </summary>
        private void PAD_PADLog(string Function, string Log)
        {
            PADLog?.Invoke(Function, Log);
        }

        private void PAD_PADDebug(string e, Exception ex)
        {
            PADErrorLog?.Invoke(e,ex);
        }

        /// <summary>
        /// A negative ms, including the default -1, takes the period from PAD_READ_STATUS_FREQUENCY
        /// in the current settings. Zero or more is passed as given, so
        /// UpdateStatusRequestTime(200) passes 200.
        /// </summary>
        public void UpdateStatusRequestTime(int ms = -1)
        {
            try
            {
                 if (ms < 0)
                {
                    PAD.GetStatusRequestTime(SETTINGS.CURRENT.PAD_READ_STATUS_FREQUENCY);
                }
                else
                {
                    PAD.GetStatusRequestTime(ms);
                }
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                Console.WriteLine(ex.ToString());
            }
           
        }
        /// <summary>
        /// Runs on each status update from the unit. It keeps a moving average of the last
        /// PAD_AVERAGE_SAMPLES readings per analog channel, then copies counters, digital I/O,
        /// error fields and the remote command into PAD_Values, and only then raises PADChannged.
        /// e.Analogic_Inputs must hold at least eight values.
        /// </summary>
        private void PAD_PADChanged(PAD_Data e)
        {
            try
            {
                Pad_Input_0.Add(e.Analogic_Inputs[0]);
                Pad_Input_1.Add(e.Analogic_Inputs[1]);
                Pad_Input_2.Add(e.Analogic_Inputs[2]);
                Pad_Input_3.Add(e.Analogic_Inputs[3]);
                Pad_Input_4.Add(e.Analogic_Inputs[4]);
                Pad_Input_5.Add(e.Analogic_Inputs[5]);
                Pad_Input_6.Add(e.Analogic_Inputs[6]);
                Pad_Input_7.Add(e.Analogic_Inputs[7]);

                // Trims the oldest samples until the windows fit the setting, so a smaller setting
                // shrinks every window at once. Example with PAD_AVERAGE_SAMPLES = 3: channel 0
                // readings 1, 2, 3, 4 leave [2, 3, 4], which averages 3. A setting of zero or less
                // empties the lists, so Average throws on them and the catch runs before any value
                // is stored.
                while (Pad_Input_0.Count > SETTINGS.CURRENT.PAD_AVERAGE_SAMPLES)
                {
                    Pad_Input_0.RemoveAt(0);
                    Pad_Input_1.RemoveAt(0);
                    Pad_Input_2.RemoveAt(0);
                    Pad_Input_3.RemoveAt(0);
                    Pad_Input_4.RemoveAt(0);
                    Pad_Input_5.RemoveAt(0);
                    Pad_Input_6.RemoveAt(0);
                    Pad_Input_7.RemoveAt(0);
                }
                //MEDIA
                PAD_VALUES.Analogic_Inputs[0] = Pad_Input_0.Average();
                PAD_VALUES.Analogic_Inputs[1] = Pad_Input_1.Average();
                PAD_VALUES.Analogic_Inputs[2] = Pad_Input_2.Average();
                PAD_VALUES.Analogic_Inputs[3] = Pad_Input_3.Average();
                PAD_VALUES.Analogic_Inputs[4] = Pad_Input_4.Average();
                PAD_VALUES.Analogic_Inputs[5] = Pad_Input_5.Average();
                PAD_VALUES.Analogic_Inputs[6] = Pad_Input_6.Average();
                PAD_VALUES.Analogic_Inputs[7] = Pad_Input_7.Average();
               


                PAD_VALUES.Counter0 = e.Counter0;
                PAD_VALUES.Counter1 = e.Counter1;
                // Unpacks the digital input word into eight flags, with bit 0 first.
                PAD_VALUES.Digital_Inputs = ToBits(e.Digital_Input, 8);
                PAD_VALUES.Digital_Output = e.Digital_Output;
                PAD_VALUES.Error = e.Error;
                PAD_VALUES.ErrorCode = e.ErrorCode;
                PAD_VALUES.Remote_Command = e.Remote_Command;
                // Subscribers receive the unaveraged readings in e. The smoothed values are only
                // in PAD_Values.
                PADChannged?.Invoke(e);
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
            
        }
        /// <summary>
        /// Returns number_of_bits flags, where element i is true when bit i of input is set. For
        /// example, input 5 with 8 bits gives true, false, true, then five false. Because C# masks
        /// an int shift count to five bits, indexes from 32 up repeat the low bits. On an exception
        /// it reports it and returns an all-false array of the requested length.
        /// </summary>
        bool[] ToBits(int input, int number_of_bits)
        {
            try
            {
               return  Enumerable.Range(0, number_of_bits)
                 .Select(bitIndex => 1 << bitIndex) //Shift bits (1,2,4,8,16,...)
                 .Select(bitMask => (input & bitMask) == bitMask)
                 .ToArray();

            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
            return new bool[number_of_bits];
        }
       
        /// <summary>
        /// Forwards each fast-acquisition block to the static PADFastAdquisitionReceived. An
        /// exception thrown by a subscriber is caught and reported here and does not propagate back
        /// to the PAD object that raised the event.
        /// </summary>
        private void PAD_PADFastAdquisitionReceived(List<List<double>> e)
        {
            try
            {
                PADFastAdquisitionReceived?.Invoke(e);
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
        }
        /// <summary>
        /// Forwards connection state changes the same way, catching and reporting subscriber
        /// exceptions.
        /// </summary>
        private void PAD_PADConnectionStatusChanged(ConnectionStatus status)
        {
            try
            {
                PADConnectionStatusChanged?.Invoke(status);
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
        }
        /// <summary>
        /// Copies PAD_IP and PAD_PORT from the current settings onto the device object before each
        /// attempt, so a changed setting takes effect on the next Connect. Counters are put in
        /// indexed mode and PAD_FREQUENCY is passed to the unit. Returns the library's result, or
        /// false if anything throws.
        /// </summary>
        public bool Connect()
        {
            bool result = false;
            try
            {
                PAD.ip = SETTINGS.CURRENT.PAD_IP;
                PAD.port = SETTINGS.CURRENT.PAD_PORT;
                result = PAD.Connect(PAD_Library.Counters_Mode.Indexed, SETTINGS.CURRENT.PAD_FREQUENCY);
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
               
            }
            return result;

        }
        public void Disconnect()
        {
            try
            {
                PAD.Disconnect();
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
        }

        /// <summary>
        /// Returns false both when the unit is not connected and when the check throws. Callers
        /// such as Import_From_Pad and Export_To_Pad cannot tell these two cases apart.
        /// </summary>
        public bool isConnected()
        {
            bool result = false;
            try
            {
                  result = PAD.isConnected();

            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
            return result;
        }
        /// <summary>
        /// Maps each Led_Status to red, green and blue on/off flags plus a blink mode, with purple
        /// being red and blue together. A status not listed here falls to default and sends
        /// nothing, so the LED keeps its current state.
        /// </summary>
        public void Set_Led_Status(BraketesterController.Led_Status status)
        {
            try
            {
                switch (status)
                {
                    case Classes.BraketesterController.Led_Status.Off:
                        PAD.Change_Led_Color(false, false, false, PAD_Library.PAD.Led_Blink_Modes.No_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Red_No_Blinking:
                        PAD.Change_Led_Color(true, false, false, PAD_Library.PAD.Led_Blink_Modes.No_Blinking );
                        break;
                    case Classes.BraketesterController.Led_Status.Red_Slow_Blinking:
                        PAD.Change_Led_Color(true, false, false, PAD_Library.PAD.Led_Blink_Modes.Slow_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Red_Fast_Blinking:
                        PAD.Change_Led_Color(true, false, false, PAD_Library.PAD.Led_Blink_Modes.Fast_Blinking);
                        break;

                    case Classes.BraketesterController.Led_Status.Green_No_Blinking:
                        PAD.Change_Led_Color(false, true, false, PAD_Library.PAD.Led_Blink_Modes.No_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Green_Slow_Blinking:
                        PAD.Change_Led_Color(false, true, false, PAD_Library.PAD.Led_Blink_Modes.Slow_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Green_Fast_Blinking:
                        PAD.Change_Led_Color(false, true, false, PAD_Library.PAD.Led_Blink_Modes.Fast_Blinking);
                        break;

                    case Classes.BraketesterController.Led_Status.Blue_No_Blinking:
                        PAD.Change_Led_Color(false, false, true, PAD_Library.PAD.Led_Blink_Modes.No_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Blue_Slow_Blinking:
                        PAD.Change_Led_Color(false, false, true, PAD_Library.PAD.Led_Blink_Modes.Slow_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Blue_Fast_Blinking:
                        PAD.Change_Led_Color(false, false, true, PAD_Library.PAD.Led_Blink_Modes.Fast_Blinking);
                        break;

                    case Classes.BraketesterController.Led_Status.Purple_No_Blinking:
                        PAD.Change_Led_Color(true, false, true, PAD_Library.PAD.Led_Blink_Modes.No_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Purple_Slow_Blinking:
                        PAD.Change_Led_Color(true, false, true, PAD_Library.PAD.Led_Blink_Modes.Slow_Blinking);
                        break;
                    case Classes.BraketesterController.Led_Status.Purple_Fast_Blinking:
                        PAD.Change_Led_Color(true, false, true, PAD_Library.PAD.Led_Blink_Modes.Fast_Blinking);
                        break;



                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
        }
        /// <summary>
        /// Builds the eight relay actions for one SetRelays call, with every relay starting as
        /// Lasts_State. Each motor argument other than Lasts_State is written to the relay index
        /// its setting names, 0 to 7. An index outside 0 to 7 matches no case, so that argument is
        /// dropped. Arguments are applied in parameter order, so if two settings name the same
        /// relay, the later argument wins.
        /// </summary>
        public void Relays_Control(RelayAction Motor_Left= RelayAction.Lasts_State, RelayAction Motor_Right = RelayAction.Lasts_State, RelayAction Motor_Left_Reverse = RelayAction.Lasts_State, RelayAction Motor_Right_Reverse = RelayAction.Lasts_State,RelayAction Suspension_Motor_Left=RelayAction.Lasts_State, RelayAction Suspension_Motor_Right=RelayAction.Lasts_State, bool CLOSE_ALL=false)
        {
                       
            try
            {
                //Crea una lista con los relays_control y le aplica la accion indicada;
                RelayAction Relay_Control_0 = RelayAction.Lasts_State;
                RelayAction Relay_Control_1 = RelayAction.Lasts_State;
                RelayAction Relay_Control_2 = RelayAction.Lasts_State;
                RelayAction Relay_Control_3 = RelayAction.Lasts_State;
                RelayAction Relay_Control_4 = RelayAction.Lasts_State;
                RelayAction Relay_Control_5 = RelayAction.Lasts_State;
                RelayAction Relay_Control_6 = RelayAction.Lasts_State;
                RelayAction Relay_Control_7 = RelayAction.Lasts_State;
                // Example: with BRAKE_TESTER_LEFT_MOTOR_RELAY = 2, Relays_Control(Motor_Left:
                // RelayAction.Open) sends Open for relay 2 and Lasts_State for the other seven.
                if (Motor_Left != RelayAction.Lasts_State)
                {
                    switch (SETTINGS.CURRENT.BRAKE_TESTER_LEFT_MOTOR_RELAY)
                    {
                        case 0:
                            Relay_Control_0 = Motor_Left;
                            break;
                        case 1:
                            Relay_Control_1 = Motor_Left;
                            break;
                        case 2:
                            Relay_Control_2 = Motor_Left;
                            break;
                        case 3:
                            Relay_Control_3 = Motor_Left;
                            break;
                        case 4:
                            Relay_Control_4 = Motor_Left;
                            break;
                        case 5:
                            Relay_Control_5 = Motor_Left;
                            break;
                        case 6:
                            Relay_Control_6 = Motor_Left;
                            break;
                        case 7:
                            Relay_Control_7 = Motor_Left;
                            break;
                    }
                }
                if (Motor_Right != RelayAction.Lasts_State)
                {
                    switch (SETTINGS.CURRENT.BRAKE_TESTER_RIGHT_MOTOR_RELAY)
                    {
                        case 0:
                            Relay_Control_0 = Motor_Right;
                            break;
                        case 1:
                            Relay_Control_1 = Motor_Right;
                            break;
                        case 2:
                            Relay_Control_2 = Motor_Right;
                            break;
                        case 3:
                            Relay_Control_3 = Motor_Right;
                            break;
                        case 4:
                            Relay_Control_4 = Motor_Right;
                            break;
                        case 5:
                            Relay_Control_5 = Motor_Right;
                            break;
                        case 6:
                            Relay_Control_6 = Motor_Right;
                            break;
                        case 7:
                            Relay_Control_7 = Motor_Right;
                            break;
                    }
                }
                if (Motor_Left_Reverse != RelayAction.Lasts_State)
                {
                    switch (SETTINGS.CURRENT.BRAKE_TESTER_REVERSE_LEFT_MOTOR_RELAY)
                    {
                        case 0:
                            Relay_Control_0 = Motor_Left_Reverse;
                            break;
                        case 1:
                            Relay_Control_1 = Motor_Left_Reverse;
                            break;
                        case 2:
                            Relay_Control_2 = Motor_Left_Reverse;
                            break;
                        case 3:
                            Relay_Control_3 = Motor_Left_Reverse;
                            break;
                        case 4:
                            Relay_Control_4 = Motor_Left_Reverse;
                            break;
                        case 5:
                            Relay_Control_5 = Motor_Left_Reverse;
                            break;
                        case 6:
                            Relay_Control_6 = Motor_Left_Reverse;
                            break;
                        case 7:
                            Relay_Control_7 = Motor_Left_Reverse;
                            break;
                    }
                }
                if (Motor_Right_Reverse != RelayAction.Lasts_State)
                {
                    switch (SETTINGS.CURRENT.BRAKE_TESTER_REVERSE_RIGHT_MOTOR_RELAY)
                    {
                        case 0:
                            Relay_Control_0 = Motor_Right_Reverse;
                            break;
                        case 1:
                            Relay_Control_1 = Motor_Right_Reverse;
                            break;
                        case 2:
                            Relay_Control_2 = Motor_Right_Reverse;
                            break;
                        case 3:
                            Relay_Control_3 = Motor_Right_Reverse;
                            break;
                        case 4:
                            Relay_Control_4 = Motor_Right_Reverse;
                            break;
                        case 5:
                            Relay_Control_5 = Motor_Right_Reverse;
                            break;
                        case 6:
                            Relay_Control_6 = Motor_Right_Reverse;
                            break;
                        case 7:
                            Relay_Control_7 = Motor_Right_Reverse;
                            break;
                    }
                }
                if (Suspension_Motor_Left != RelayAction.Lasts_State)
                {
                    switch (SETTINGS.CURRENT.SUSPENSION_LEFT_MOTOR_RELAY)
                    {
                        case 0:
                            Relay_Control_0 = Suspension_Motor_Left;
                            break;
                        case 1:
                            Relay_Control_1 = Suspension_Motor_Left;
                            break;
                        case 2:
                            Relay_Control_2 = Suspension_Motor_Left;
                            break;
                        case 3:
                            Relay_Control_3 = Suspension_Motor_Left;
                            break;
                        case 4:
                            Relay_Control_4 = Suspension_Motor_Left;
                            break;
                        case 5:
                            Relay_Control_5 = Suspension_Motor_Left;
                            break;
                        case 6:
                            Relay_Control_6 = Suspension_Motor_Left;
                            break;
                        case 7:
                            Relay_Control_7 = Suspension_Motor_Left;
                            break;
                    }
                }
                if (Suspension_Motor_Right != RelayAction.Lasts_State)
                {
                    switch (SETTINGS.CURRENT.SUSPENSION_RIGHT_MOTOR_RELAY)
                    {
                        case 0:
                            Relay_Control_0 = Suspension_Motor_Right;
                            break;
                        case 1:
                            Relay_Control_1 = Suspension_Motor_Right;
                            break;
                        case 2:
                            Relay_Control_2 = Suspension_Motor_Right;
                            break;
                        case 3:
                            Relay_Control_3 = Suspension_Motor_Right;
                            break;
                        case 4:
                            Relay_Control_4 = Suspension_Motor_Right;
                            break;
                        case 5:
                            Relay_Control_5 = Suspension_Motor_Right;
                            break;
                        case 6:
                            Relay_Control_6 = Suspension_Motor_Right;
                            break;
                        case 7:
                            Relay_Control_7 = Suspension_Motor_Right;
                            break;
                    }
                }
                // CLOSE_ALL is applied last and overrides every motor argument, sending
                // RelayAction.Open to all eight relays.
                if (CLOSE_ALL)
                {
                    Relay_Control_0 = RelayAction.Open;
                    Relay_Control_1 = RelayAction.Open;
                    Relay_Control_2 = RelayAction.Open;
                    Relay_Control_3 = RelayAction.Open;
                    Relay_Control_4 = RelayAction.Open;
                    Relay_Control_5 = RelayAction.Open;
                    Relay_Control_6 = RelayAction.Open;
                    Relay_Control_7 = RelayAction.Open;
                }
                PAD.SetRelays(Relay_Control_0, Relay_Control_1, Relay_Control_2, Relay_Control_3, Relay_Control_4, Relay_Control_5, Relay_Control_6, Relay_Control_7);
                
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
               
            }
        }
        /// <summary>
        /// Sets the unit's fast-acquisition sampling rate to 1000. Errors are reported the same way
        /// as in the public methods.
        /// </summary>
        void Set_Sampling_Rate()
        {
            try
            {
                PAD.Set_FastAcquisition_Sampling_Rate(1000);
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
               
            }
        }
        /// <summary>
        /// The channel argument is zero-based, and the unit receives channel + 1. Data is streamed
        /// over TCP to port 30431 on this end of the link to the unit, the address the unit reaches.
        /// </summary>
        public bool StartFastAdquisition(int channel)
        {
            // Returns the library's result, or false if the call throws. StopFastAdquisition ends
            // the stream.
            bool result = false;
            try
            {
                result = PAD.Start_Fast_Adquisition(10000, -1, channel + 1, 10240, PAD_Library.PAD.Socket_Type.TCP, 30431);
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
                
            }
            return result;
        }
        public void StopFastAdquisition()
        {
            try
            {
                PAD.Stop_Fast_Acquisition();
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);
            }

        }
        /// <summary>
        /// Copies settings, calibration and language XML from the unit into the local paths over
        /// SCP, but only when isConnected reports true; otherwise it returns false without trying.
        /// The result becomes true as soon as settings.xml has been replaced. A later failure on
        /// the calibration or language file is reported but the method still returns true.
        /// </summary>
        public bool Import_From_Pad()
        {
            bool result = false;
            try
            {
                if (isConnected())
                {
                    using (ScpClient SCP_Client = new ScpClient(SETTINGS.CURRENT.PAD_IP, "root", "<PAD_SSH_PASSWORD>"))
                    {
                        // Operations on this client time out after three seconds. A failure to
                        // connect lands in the catch with result still false.
                        SCP_Client.OperationTimeout = new TimeSpan(00, 00, 3);
                        SCP_Client.Connect();
                        // The download goes to a temporary file that replaces settings.xml only
                        // once it has completed, and the local SETTINGS folder must already exist.
                        string SETTINGS_TEMP_FILE_PATH = SETTINGS_FILE_PATH + ".tmp";
                        using (Stream SETTINGS_OUTPUT_FILE = File.Create(SETTINGS_TEMP_FILE_PATH))
                        {
                            SCP_Client.Download(SETTINGS_PAD_FILE_NAME, SETTINGS_OUTPUT_FILE);
                        }
                        // Moving with overwrite true replaces an existing settings.xml. If the
                        // download throws, the old file stays as it was and the partial .tmp file
                        // remains.
                        File.Move(SETTINGS_TEMP_FILE_PATH, SETTINGS_FILE_PATH, true);
                        result = true;
                        // Calibration and language follow the same temp-then-move steps, each into
                        // its own folder, which must also exist.
                        using (Stream CALIBRATION_OUTPUT_FILE = File.Create(CALIBRATION_FILE_NAME + ".tmp"))
                        {
                            SCP_Client.Download(CALIBRATION_PAD_FILE_NAME, CALIBRATION_OUTPUT_FILE);
                        }
                        File.Move(CALIBRATION_FILE_NAME + ".tmp", CALIBRATION_FILE_NAME, true);
                        using (Stream LANGUAGE_OUTPUT_FILE = File.Create(LANGUAGE_FILE_NAME + ".tmp"))
                        {
                            SCP_Client.Download(LANGUAGE_PAD_FILE_NAME, LANGUAGE_OUTPUT_FILE);
                        }
                        File.Move(LANGUAGE_FILE_NAME + ".tmp", LANGUAGE_FILE_NAME, true);


                    }
                }
            }
            catch (Exception ex)
            {

                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);

            }
            return result;
        }
        /// <summary>
        /// Uploads the three local files to their paths on the unit in this order: settings,
        /// calibration, language. It does so only when isConnected is true and returns nothing. If
        /// a local file is missing or an upload fails, the earlier files have already been sent,
        /// the later ones are skipped, and the exception is reported.
        /// </summary>
        public void Export_To_Pad()
        {
            try
            {
                if (isConnected())
                {
                    using (ScpClient SCP_Client = new ScpClient(SETTINGS.CURRENT.PAD_IP, "root", "<PAD_SSH_PASSWORD>"))
                    {
                        SCP_Client.OperationTimeout = new TimeSpan(00, 00, 3);
                        SCP_Client.Connect();
                        using (Stream SETTINGS_OUTPUT_FILE = File.OpenRead(SETTINGS_FILE_PATH))
                        {
                            SCP_Client.Upload(SETTINGS_OUTPUT_FILE, SETTINGS_PAD_FILE_NAME);
                        }
                        using (Stream CALIBRATION_OUTPUT_FILE = File.OpenRead(CALIBRATION_FILE_NAME))
                        {
                            SCP_Client.Upload(CALIBRATION_OUTPUT_FILE, CALIBRATION_PAD_FILE_NAME);
                        }
                        using (Stream LANGUAGE_OUTPUT_FILE = File.OpenRead(LANGUAGE_FILE_NAME))
                        {
                            SCP_Client.Upload(LANGUAGE_OUTPUT_FILE, LANGUAGE_PAD_FILE_NAME);
                        }
                        

                    }
                }
            }
            catch (Exception ex)
            {
                PADExceptiopn?.Invoke(ex);
                DEBUG.Exception(ex);

            }
        }

    }
}
