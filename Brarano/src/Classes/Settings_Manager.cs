/*
 * Keeps one shared settings object in memory and mirrors it to settings.xml in a SETTINGS folder
 * under the user's Personal folder. Initialize must run first, because it creates the default
 * CURRENT values and fetches the logger that every error path reports to. Import replaces CURRENT
 * with the file's contents, or writes the defaults out when no file exists yet. Export serializes
 * CURRENT back to that file.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Brarano.Classes
{

    public class Settings_Manager
    {
        /// <summary>
        /// Single shared instance. The private constructor below keeps other code from creating
        /// another one, so all callers share this instance's CURRENT.
        /// </summary>
        public static Settings_Manager Instance { get; } = new Settings_Manager();

        readonly string SETTINGS_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/SETTINGS";
        readonly string SETTINGS_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/SETTINGS/settings.xml";

        Debug_Manager DEBUG;
        /// <summary>
        /// Live settings read by other classes; for example, Sideslip_Test reads SIDESLIP_CHANNEL
        /// from it on every sample. It is null until Initialize runs.
        /// </summary>
        public Settings_Values CURRENT;
        Settings_Values IMPORTED;
        BraketesterController BRAKETESTER;

        private Settings_Manager() { }
        public void Initialize()
        {

            try
            {
                CURRENT = new Settings_Values();
                IMPORTED = new Settings_Values();
                BRAKETESTER = BraketesterController.Instance;
                DEBUG = Debug_Manager.Instance;

            }
            catch (Exception ex) { DEBUG.Exception(ex); }

        }
        /// <summary>
        /// CURRENT is replaced only after the whole file deserializes. On a parse error the reader
        /// is closed, the error is logged and CURRENT keeps its previous values. When the file is
        /// missing, the current values are written out, so the next Import finds a file.
        /// </summary>
        public void Import()
        {
            try
            {
                IMPORTED = new Settings_Values();
                if (File.Exists(SETTINGS_FILE_PATH))
                {

                    // XmlSerializer builds a new Settings_Values with its field initializers and
                    // then sets only the elements present in the file, so a field missing from the
                    // file keeps its default.
                    XmlSerializer serializer = new XmlSerializer(IMPORTED.GetType());
                    StreamReader reader = new StreamReader(SETTINGS_FILE_PATH);


                    try
                    {
                        IMPORTED = (Settings_Values)serializer.Deserialize(reader);
                        reader.Close();


                        // CURRENT and IMPORTED now refer to the same object, so later edits to
                        // CURRENT are also visible through IMPORTED.
                        CURRENT = IMPORTED;
                    }
                    catch (Exception ex)
                    {
                        reader.Close();
                        DEBUG.Exception(ex);
                    }


                }
                else
                {

                    Export();

                }

            }
            catch (Exception ex) { DEBUG.Exception(ex); }




        }
        /// <summary>
        /// Creates the folder if needed, then overwrites the file with CURRENT. Errors go to
        /// DEBUG.Exception and are not rethrown.
        /// </summary>
        public void Export()
        {
            try
            {
                if (!Directory.Exists(SETTINGS_PATH))
                {
                    Directory.CreateDirectory(SETTINGS_PATH);
                }

                XmlSerializer serializer = new XmlSerializer(CURRENT.GetType());
                StreamWriter serialPortWriter = new StreamWriter(SETTINGS_FILE_PATH);
                serializer.Serialize(serialPortWriter, CURRENT);
                serialPortWriter.Close();

            }
            catch (Exception ex) { DEBUG.Exception(ex); }
        }



       
        
    }

    /// <summary>
    /// XmlSerializer writes every public field here as an element. Fields without an initializer
    /// start at 0.
    /// </summary>
    public class Settings_Values
    {
        public int PAD_PORT = 1999;
        public string PAD_IP = "192.168.33.1";
        public int PAD_READ_STATUS_FREQUENCY = 250;
        public int PAD_FREQUENCY = 250;
        public int PAD_AVERAGE_SAMPLES = 1;
        public int LANGAUGE;

        public int EMERGENCY_STOP_CHANNEL;

        public int MINIMUM_BRAKE_FORCE = 500;
        public int MINIMUM_BRAKE_TIME = 2;
        public int VEHICLE_DETECTION_TIME = 2;
        public int RESULTS_DISPLAY_TIME = 2;

        //Rodadura
        public int ROLLING_RESISTANCE_TIME = 2;

        //Ovalidad
        public int OVALITY_TIME = 2;
        public int OVALITY_PREPARATION_TIME = 2;

        public int PAD_DISCARDED_DATAGRAMS;

        //Brake tester
        public int BRAKE_TESTER_LEFT_FORCE_CHANNEL;
        public int BRAKE_TESTER_RIGHT_FORCE_CHANNEL = 1;
        public int BRAKE_TESTER_LEFT_PRESENCE_CHANNEL = 1;
        public int BRAKE_TESTER_RIGHT_PRESENCE_CHANNEL = 3;
        public int BRAKE_TESTER_MINIMUM_PULSES = 9;
        public int BRAKE_TESTER_LEFT_MOTOR_RELAY = 2;
        public int BRAKE_TESTER_RIGHT_MOTOR_RELAY = 3;
        public int BRAKE_TESTER_REVERSE_RIGHT_MOTOR_RELAY = 1;
        public int BRAKE_TESTER_REVERSE_LEFT_MOTOR_RELAY;
        public int BRAKE_TESTER_LEFT_COUNTER;
        public int BRAKE_TESTER_RIGHT_COUNTER = 1;

        //Ovalidad
        public int OVALITY_LIGHT_VEHICLE_MINIMUM_FORCE = 700;
        public int OVALITY_LIGHT_VEHICLE_MAXIMUM_FORCE = 1100;

        //Suspension
        public int SUSPENSION_LEFT_WEIGHT_CHANNEL = 2;
        public int SUSPENSION_RIGHT_WEIGHT_CHANNEL = 3;
        public int SUSPENSION_LEFT_MOTOR_RELAY = 4;
        public int SUSPENSION_RIGHT_MOTOR_RELAY = 5;

        public int SUSPENSION_MINIMUM_WEIGHT = 9;
        public int SUSPENSION_WEIGHT_OSCILLATION = 20;
        public int SUSPENSION_READ_TIME = 3;

        //Desviacion
        public int SIDESLIP_CHANNEL = 4;
        /// <summary>
        /// Threshold on the absolute displacement that counts as a vehicle while waiting. With 1.5,
        /// readings of 1.6 and -1.6 both count, but 1.4 does not.
        /// </summary>
        public double SIDESLIP_MINIMUM_DISPLACEMENT = 1.5;
        /// <summary>
        /// Seconds of sample collection after Start_Test, compared with the stopwatch's elapsed
        /// seconds.
        /// </summary>
        public int SIDESLIP_READ_TIME = 2;

        //Imagenes defectos
        public double SERVICE_IMBALANCE_LIMIT_YELLOW = 10;
        public double SERVICE_IMBALANCE_LIMIT_RED = 30;

        public double PARKING_IMBALANCE_LIMIT_YELLOW = 15;
        public double PARKING_IMBALANCE_LIMIT_RED = 30;

        public double OVALITY_LIMIT_YELLOW = 20;
        public double OVALITY_LIMIT_RED = 30;


    }

}
