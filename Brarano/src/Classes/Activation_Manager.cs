/*
 * Keeps one shared set of activation values and saves or loads it as XML in an ACTIVATION folder
 * under the user's personal directory. Initialize must run first, because it creates CURRENT and
 * fetches the debug logger that Import and Export use. Import replaces CURRENT with the file's
 * contents when the file exists, and Export writes CURRENT back, creating the folder if it is
 * absent. Failures are passed to the debug logger rather than thrown to the caller.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Brarano.Classes
{
    public class Activation_Manager
    {
        public static Activation_Manager Instance { get; } = new Activation_Manager();

        private readonly string ACTIVATION_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/ACTIVATION";
        private readonly string ACTIVATION_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/ACTIVATION/activation.xml";

        private Debug_Manager DEBUG;

        public Activation_Values CURRENT;

        public void Initialize()
        {
            try
            {
                CURRENT = new Activation_Values();
                DEBUG = Debug_Manager.Instance;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
        public void Import()
        {
            try
            {
                // A missing file is not treated as an error, and CURRENT keeps whatever values it
                // already had.
                if (File.Exists(ACTIVATION_FILE_PATH))
                {
                    XmlSerializer seri = new XmlSerializer(CURRENT.GetType());
                    StreamReader Strd_ = new StreamReader(ACTIVATION_FILE_PATH);
                    try
                    {
                        // DTD processing is prohibited and no resolver is set, so the XML cannot
                        // pull in external entities or documents.
                        CURRENT = (Activation_Values)seri.Deserialize(System.Xml.XmlReader.Create(Strd_, new System.Xml.XmlReaderSettings { DtdProcessing = System.Xml.DtdProcessing.Prohibit, XmlResolver = null }));
                        Strd_.Close();
                    }
                    catch (Exception ex)
                    {
                        Strd_.Close();
                        DEBUG.Exception(ex);
                    }
                }
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
        public void Export()
        {
            try
            {
                if (!Directory.Exists(ACTIVATION_PATH))
                {
                    Directory.CreateDirectory(ACTIVATION_PATH);
                }
                XmlSerializer seri = new XmlSerializer(CURRENT.GetType());
                StreamWriter Strw_ = new StreamWriter(ACTIVATION_FILE_PATH);
                seri.Serialize(Strw_, CURRENT);
                Strw_.Close();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }
    }

    /// <summary>
    /// XmlSerializer writes and reads these public fields, one element per field.
    /// </summary>
    public class Activation_Values
    {
        public string ACTIVATION_KEY = "";
        public int LICENSE_PERIOD_DAYS;
        public DateTime ACTIVATION_DATE;
        public int INCREMENTAL;
    }
}
