/*
 * Keeps the calibration figures in memory as CURRENT and saves them to or loads them from an XML
 * file under the user's Documents folder. Initialize must run before Import or Export, because
 * both use CURRENT and DEBUG. Import loads the file, or writes the present values when no file
 * exists yet, and Export is called after each calibration step to save it.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Brarano.Classes
{
    class Calibration_Manager
    {
        public static Calibration_Manager Instance { get; } = new Calibration_Manager();
        Debug_Manager          DEBUG;
        Settings_Manager       SETTINGS;
        BraketesterController  BRAKETESTER;
        /// <summary>
        /// Scratch object for deserialization; after a successful Import, CURRENT refers to this
        /// same object.
        /// </summary>
        Calibration_Values     IMPORTED;

        /// <summary>
        /// Read directly by BraketesterController on every force update, so replacing it takes
        /// effect at the next update.
        /// </summary>
        public Calibration_Values CURRENT;

        private readonly string CALIBRATION_PATH            = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\Calibration";
        private readonly string CALIBRATION_FILE_NAME       = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + @"\Calibration\calibration.xml";
        private readonly string CALIBRATION_PAD_FILE_NAME   = @"/media/calibration.xml";
        private readonly string SETTINGS_FILE_PATH          = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "/SETTINGS/settings.xml";
        private readonly string SETTINGS_PAD_FILE_NAME      = @"/media/settings.xml";

        private Calibration_Manager()
        {
        }

        public void Initialize()
        {
            CURRENT     = new Calibration_Values();
            IMPORTED    = new Calibration_Values();

            SETTINGS    = Settings_Manager.Instance;
            BRAKETESTER = BraketesterController.Instance;
            DEBUG       = Debug_Manager.Instance;
        }

        /// <summary>
        /// Returns true only when the file was read and applied. A missing file is created from
        /// CURRENT, and an unreadable file leaves CURRENT unchanged; both return false.
        /// </summary>
        public bool Import()
        {
            var flag = false;

            try
            {
                IMPORTED = new Calibration_Values();

                if (File.Exists(CALIBRATION_FILE_NAME))
                {
                    XmlSerializer deserializer = new XmlSerializer(IMPORTED.GetType());
                    TextReader    reader       = new StreamReader(CALIBRATION_FILE_NAME);

                    try
                    {
                        IMPORTED       = (Calibration_Values)deserializer.Deserialize(reader);

                        reader.Close();

                        // CURRENT is replaced only after deserialization succeeds, so a broken
                        // file never leaves partial values in use.
                        CURRENT = IMPORTED;
                        flag = true;
                    }
                    catch (Exception ex)
                    {
                        reader.Close();
                        DEBUG.Exception(ex);
                    }
                }
                else
                {
                    // On first run this saves the values set up in Initialize, all zero except
                    // SIDESLIP_RIGHT_CAL_ON_POSITIVE_VALUE.
                    Export();
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return flag;
        }

        /// <summary>
        /// Creates the folder when needed and overwrites calibration.xml with the whole of CURRENT.
        /// Errors are logged, not thrown.
        /// </summary>
        public void Export()
        {
            try
            {
                if (!Directory.Exists(CALIBRATION_PATH))
                {
                    Directory.CreateDirectory(CALIBRATION_PATH);
                }

                XmlSerializer serializer  = new XmlSerializer(CURRENT.GetType());
                StreamWriter  writer      = new StreamWriter(CALIBRATION_FILE_NAME);
                
                serializer.Serialize(writer, CURRENT);
                writer.Close();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
    }
}
