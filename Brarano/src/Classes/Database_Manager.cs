/*
 * Saves the shared Results as one XML file per test under Documents/DATA, lists those files by
 * parsing plate and time from their names, and loads a chosen file back into the shared Results.
 * Initialize must run before the other methods, because they use DEBUG and RESULTS. A caller sets
 * Selected_Entry from the list Load_Database returns before calling Import_Results.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace Brarano.Classes
{
    class Database_Manager
    {
        Debug_Manager DEBUG;
        Results RESULTS;
        /// <summary>
        /// Results folder; Export_Results creates it on the first save.
        /// </summary>
        readonly string DATA_PATH = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments) + "/DATA";
        /// <summary>
        /// Reused on every load, so each call returns the same list object.
        /// </summary>
        List<Database_Entry> Entries = new List<Database_Entry>();
        /// <summary>
        /// Must be set before Import_Results, which reads its FilePath.
        /// </summary>
        public Database_Entry Selected_Entry;


        public void Initialize()
        {
            try
            {
                DEBUG   = Debug_Manager.Instance;
                RESULTS = Results.Instance;
            }
            catch (Exception)
            {
            }
        }

     
        /// <summary>
        /// Expects names of the form plate_date_time.xml with exactly two '_', so a plate
        /// containing '_' is skipped, as is a name whose date fails to parse.
        /// </summary>
        public List<Database_Entry> Load_Database()
        {
            try
            {
                DirectoryInfo d = new DirectoryInfo(DATA_PATH);

                // When the folder does not exist yet, this throws before Clear runs, so the list
                // from the previous load is returned unchanged.
                FileInfo[] Files = d.GetFiles("*.xml");
                Entries.Clear();

                foreach (FileInfo file in Files)
                {
                    // Splits a name such as PLATE_date_time.xml into plate, date and time.
                    string[] values = file.Name.Split('_');

                    if (values.Length == 3)
                    {
                        values[2] = values[2].Replace(".xml", "");
                        // Parsing uses the current culture, matching the short date and long time
                        // format written in Export_Results; a name whose date doesn't parse is skipped.
                        if (DateTime.TryParse(values[1].Replace('-', '/') + " " + values[2].Replace('-', ':'), out DateTime d1))
                            Entries.Add(new Database_Entry(values[0], d1, file.FullName));
                    }
                }

                return Entries;
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }

            return Entries;
        }

        /// <summary>
        /// Sets the plate on the shared Results, writes it to a file named from the plate and the
        /// current time, then clears it for the next vehicle.
        /// </summary>
        public void Export_Results(string licenseplate)
        {
            try
            {
                if (!Directory.Exists(DATA_PATH))
                {
                    Directory.CreateDirectory(DATA_PATH);
                }

                RESULTS.LICENSE_PLATE = licenseplate;

                // The time and date separators are replaced with '-' so the file name contains no
                // ':' or '/'; Load_Database reverses this.
                var currentTime = DateTime.Now.ToLongTimeString().Replace(":", "-");
                var currentDate = DateTime.Now.ToShortDateString().Replace("/", "-");

                var path = DATA_PATH + "/" + licenseplate + "_" + currentDate + "_" + currentTime + ".xml";

                XmlSerializer serializer = new XmlSerializer(RESULTS.GetType());
                // A second save for the same plate within the same second overwrites the first
                // file.
                StreamWriter writer      = new StreamWriter(path);

                serializer.Serialize(writer, RESULTS);

                writer.Close();

                RESULTS.Clear_Results();
            }
            catch (Exception ex)
            {
                DEBUG.Exception(ex);
            }
        }

        /// <summary>
        /// Always returns the shared Results. It holds the loaded data only when the file exists
        /// and parses; otherwise it is unchanged.
        /// </summary>
        public Results Import_Results()
        {
            try
            {
                if (File.Exists(Selected_Entry.FilePath))
                {
                    XmlSerializer deserializer = new XmlSerializer(RESULTS.GetType());
                    TextReader    reader       = new StreamReader(Selected_Entry.FilePath);

                    try
                    {
                        // The app's one Results object takes the loaded axles and plate, so every
                        // job (tests, new vehicle, save) goes on acting on what is shown.
                        Results loaded = (Results)deserializer.Deserialize(reader);
                        // Only the axles and the plate are copied; every other member of the
                        // shared Results keeps its current value.
                        RESULTS.Axles = loaded.Axles; RESULTS.LICENSE_PLATE = loaded.LICENSE_PLATE;
                        reader.Close();
                    }
                    catch (Exception ex)
                    {
                        reader.Close();
                        DEBUG.Exception(ex);
                    }
                }
            }
            catch (Exception ex)
            {    
                DEBUG.Exception(ex);
            }

            return RESULTS;
        }
    }
}
