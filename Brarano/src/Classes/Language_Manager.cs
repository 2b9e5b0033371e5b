/*
 * Keeps a list of named UI string tables and makes them available by numeric position. Import
 * fills the list from an XML file in the user's Documents folder, or appends the built-in Spanish
 * table when that file is missing. Export writes the list back to the same file. Get_Entrie reads
 * from the table selected by SETTINGS.CURRENT.LANGAUGE. Add_Language replaces a table, saves it
 * and selects it. Initialize must run before the other methods, because they all report failures
 * through DEBUG and Get_Entrie and Add_Language also use SETTINGS.
 */
using Brarano.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Brarano.Classes
{
    /// <summary>
    /// One language table, with public fields so XmlSerializer can read and write it; the position
    /// of a string in Entries is its entry number.
    /// </summary>
    public class Language_Values
    {
       public string Language = "";
       /// <summary>
       /// Starts as an empty list, so Load_Default_Language can add strings to a new instance
       /// straight away.
       /// </summary>
       public List<string> Entries = new List<string>();
    }

    class Language_Manager
    {
        public static Language_Manager Instance { get; } = new Language_Manager();

        /// <summary>
        /// The folder that Export creates when needed and the XML file that Import and Export
        /// share, both under the current user's Documents folder.
        /// </summary>
        private readonly string LANGUAGE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/LANGUAGE";
        private readonly string LANGUAGE_FILE_PATH = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) + "/LANGUAGE/language.xml";

        /// <summary>
        /// Both fields stay null until Initialize assigns the shared singletons.
        /// </summary>
        private Debug_Manager DEBUG;
        private Settings_Manager SETTINGS;

        public void Initialize()
        {
            try
            {
                //Almacenamos la función debug y settings
                DEBUG = Debug_Manager.Instance;
                SETTINGS = Settings_Manager.Instance;
            }
            catch (Exception exception)
            {
                DEBUG.Exception(exception);
            }
        }

        /// <summary>
        /// The list order matters: an index into this list is what SETTINGS.CURRENT.LANGAUGE
        /// stores.
        /// </summary>
        private List<Language_Values> LANGUAGES = new List<Language_Values>();

        public void Import()
        {
            try
            {
                if (File.Exists(LANGUAGE_FILE_PATH))
                {
                    // The serializer is built for List<Language_Values>, so the file's root holds
                    // a sequence of Language_Values elements.
                    var serializer = new XmlSerializer(LANGUAGES.GetType());
                    var reader = new StreamReader(LANGUAGE_FILE_PATH);
                    try
                    {
                        // The reader refuses DTDs and resolves no external resources. LANGUAGES is
                        // only replaced when deserialization succeeds.
                        LANGUAGES = (List<Language_Values>)serializer.Deserialize(XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }));
                        reader.Close();
                    }
                    catch (Exception e)
                    {
                        // A file that exists but cannot be read leaves LANGUAGES as it was,
                        // possibly empty. The default table is not loaded in that case.
                        reader.Close();
                        DEBUG.Exception(e);
                    }
                }
                else
                {
                    // This appends the Spanish table to whatever LANGUAGES already holds; it does
                    // not replace the list.
                    Load_Default_Language();
                }
            }
            catch (Exception exception)
            {
                DEBUG.Exception(exception);
            }
        }

        public void Export()
        {
            try
            {
                //comporbamos si existe la carpeta, sino la creamos
                if (!Directory.Exists(LANGUAGE_PATH))
                {
                    Directory.CreateDirectory(LANGUAGE_PATH);
                }

                var serializer = new XmlSerializer(LANGUAGES.GetType());
                // StreamWriter overwrites any existing file, so the saved file always holds
                // exactly the current list.
                var writer = new StreamWriter(LANGUAGE_FILE_PATH);
                serializer.Serialize(writer, LANGUAGES);
                writer.Close();
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        //Devuelve la lista de lenguajes para acceder a la lista
        public List<string> Get_Languages()
        {
            // Names come out in list order, so a name's position here is the same index used to
            // select that language.
            var li = new List<string>();
            foreach (var vairable in LANGUAGES)
            {
                li.Add(vairable.Language);
            }
            return li;
        }

        // retorna la entrada de lenguaje de la posición entregada
        public string Get_Entrie(int entrie)
        {
            var returnString = "";
            try
            {
                // Looks up the current language by index, then the entry by position. An
                // out-of-range index on either lookup is caught and logged, and an empty string is
                // returned.
                returnString = LANGUAGES[SETTINGS.CURRENT.LANGAUGE].Entries[entrie];
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
            // Callers get an empty string instead of an exception for a missing language or entry.
            return returnString;
        }

        // Named entries, by their position in the default table (Load_Default_Language).
        public enum Entries
        {
            /// <summary>
            /// Each value is an index into the Load_Default_Language table, counting from 0 at
            /// "Activación". For example, Yes = 71 matches "Sí" and Invalid_File = 107 matches the
            /// invalid-format message. Adding or removing a default entry before these positions
            /// shifts them.
            /// </summary>
            Delete_Vehicle = 69,
            Yes = 71,
            No = 72,
            Are_You_Sure_You_Want_To_Delete_This_Entry = 97,
            License_Plate = 98,
            Test_Date = 99,
            Invalid_File = 107
        }

        /// <summary>
        /// Typed overload that forwards the enum's numeric value to the index-based Get_Entrie.
        /// </summary>
        public string Get_Entrie(Entries entrie)
        {
            return Get_Entrie((int)entrie);
        }

        //agrega un idioma nuvo a la lista
        public bool Add_Language(string Language, List<string> Entries)
        {
            try
            {
                //creamos un nuevo idioma
                var value = new Language_Values();
                value.Language = Language;
                value.Entries = Entries;

                //Esto si lo ocupamos antes de actualizar la selección ya que el lenguaje anterior puede o no existir
                Remove_Language(Language);
                // Remove_Language runs first, so a language with the same name is replaced and
                // never listed twice. The new table always goes to the end of the list. For
                // example, with [Espanol, English], adding "Espanol" gives [English, Espanol].
                LANGUAGES.Add(value);
                // Saves the updated list before the selection changes. Export logs its own
                // failures, so the method can still return true when saving fails.
                Export();
                //esto no lo ocupamos antes de agregar al file
                SETTINGS.CURRENT.LANGAUGE = LANGUAGES.Count - 1;
                return true;
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
                return false;
            }
        }

        //remueve language
        public void Remove_Language(String Language)
        {
            try
            {
                // Removing an entry shifts every later language down by one, which moves the
                // language a stored SETTINGS index points to.
                for (int i = 0; i < LANGUAGES.Count; i++)
                {
                    // The name match is an ordinal, case-sensitive string comparison. A stored
                    // language with a null name throws here, and that exception is caught and
                    // logged below.
                    if (LANGUAGES[i].Language.Equals(Language))
                    {
                        LANGUAGES.RemoveAt(i);
                        // Only the first match is removed; any later language with the same name
                        // stays.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                DEBUG.Exception(e);
            }
        }

        //cargar lenguaje predeterminado
        public void Load_Default_Language()
        {
            try
            {
                // Builds the built-in table, with 134 strings at positions 0 to 133, which Import
                // uses when no language file exists.
                var value = new Language_Values();

                // This name is what Get_Languages reports and what Remove_Language matches for the
                // built-in table.
                value.Language = "Espanol";

                // Order is significant from here on: each string's position is the entry number
                // that Get_Entrie and the Entries enum use.
                value.Entries.Add("Activación");
                value.Entries.Add("Clave: ");
                value.Entries.Add("Copiar");
                value.Entries.Add("Código: ");
                value.Entries.Add("Activar");
                value.Entries.Add("Frenometro");
                value.Entries.Add("Alineador");
                value.Entries.Add("Desvío [m/km]");
                value.Entries.Add("Motor izquierda:");
                value.Entries.Add("Motor derecha:");
                value.Entries.Add("Presencia izquierda:");
                value.Entries.Add("Presencia derecha:");
                value.Entries.Add("Motor reversa izquierda:");
                value.Entries.Add("Motor reversa derecha:");
                value.Entries.Add("Canal fuerza izquierda:");
                value.Entries.Add("Canal fuerza derecha:");
                value.Entries.Add("Contador izquierda:");
                value.Entries.Add("Contador derecha:");
                value.Entries.Add("Pulsos mínimos:");
                value.Entries.Add("Tiempo vis. resultados:");
                value.Entries.Add("Tiempo mínimo de frenada:");
                value.Entries.Add("Fuerza frenada mínima:");
                value.Entries.Add("Tiempo resistencia de giro:");
                value.Entries.Add("Tiempo detección vehículo:");
                value.Entries.Add("Tiempo preparación ovalidad:");
                value.Entries.Add("Tiempo ovalidad:");
                value.Entries.Add("Fuerza mínima ovalidad:");
                value.Entries.Add("Fuerza máxima ovalidad:");
                value.Entries.Add("Canal peso izquierda:");
                value.Entries.Add("Canal peso derecha:");
                value.Entries.Add("Peso mínimo:");
                value.Entries.Add("Oscilación de peso:");
                value.Entries.Add("Tiempo de lectura:");
                value.Entries.Add("Canal desplazamiento:");
                value.Entries.Add("Desplazamiento mín.:");
                value.Entries.Add("IP PAD:");
                value.Entries.Add("Puerto PAD:");
                value.Entries.Add("Descartar tramas:");
                value.Entries.Add("Número de serie:");
                value.Entries.Add("DHCP");
                value.Entries.Add("Lecturas media:");
                value.Entries.Add("Frecuencia lectura:");
                value.Entries.Add("Izquierda");
                value.Entries.Add("Derecha");
                value.Entries.Add("Fondo");
                value.Entries.Add("Cero");
                value.Entries.Add("Contador");
                value.Entries.Add("Motor");
                value.Entries.Add("Fuerza de referencia");
                value.Entries.Add("Peso de referencia");
                value.Entries.Add("Desplazamiento");
                value.Entries.Add("Fondo der.");
                value.Entries.Add("Fondo izq.");
                value.Entries.Add("Desplazamiento de ref.");
                value.Entries.Add("Eje delantero");
                value.Entries.Add("Eje trasero");
                value.Entries.Add("Parking");
                value.Entries.Add("Resistencia al giro");
                value.Entries.Add("Fuerza máxima");
                value.Entries.Add("Desequilibrio");
                value.Entries.Add("Ovalidad");
                value.Entries.Add("Eficacia");
                value.Entries.Add("Eje delantero [m/km]");
                value.Entries.Add("Eje trasero [m/km]");
                value.Entries.Add("Matrícula: ");
                value.Entries.Add("Password: ");
                value.Entries.Add("Código copiado");
                value.Entries.Add("PAD no encontrada");
                value.Entries.Add("Password incorrecto");
                value.Entries.Add("Confirmar borrado");
                value.Entries.Add("Eliminar los valores para hacer una nueva inspección?");
                value.Entries.Add("Sí");
                value.Entries.Add("No");
                value.Entries.Add("Esperando vehículo");
                value.Entries.Add("Configuración");
                value.Entries.Add("Calibración");
                value.Entries.Add("Seleccione test para iniciar");
                value.Entries.Add("Midiendo resistencia de giro");
                value.Entries.Add("Aumente fuerza frenado");
                value.Entries.Add("Disminuya fuerza frenado");
                value.Entries.Add("Mantenga el freno");
                value.Entries.Add("Frene progresivamente");
                value.Entries.Add("Midiendo ovalidad");
                value.Entries.Add("Test finalizado");
                value.Entries.Add("Frenada inválida");
                value.Entries.Add("Frenada finalizada");
                value.Entries.Add("Arrancando motores");
                value.Entries.Add("Importando configuración...");
                value.Entries.Add("Exportando configuración...");
                value.Entries.Add("Resultados");
                value.Entries.Add("Base de datos");
                value.Entries.Add("Servicio eje 1 Izq.");
                value.Entries.Add("Servicio eje 1 Der.");
                value.Entries.Add("Servicio eje 2 Izq.");
                value.Entries.Add("Servicio eje 2 Der.");
                value.Entries.Add("Parking eje 2 Izq.");
                value.Entries.Add("Parking eje 2 Der.");
                value.Entries.Add("Seguro que quieres eliminar el registro con matrícula");
                value.Entries.Add("Matrícula");
                value.Entries.Add("Fecha");
                value.Entries.Add("Idioma:");
                value.Entries.Add("Cargar fichero");
                value.Entries.Add("Selecciona rele");
                value.Entries.Add("Selecciona canal");
                value.Entries.Add("Selecciona presencia");
                value.Entries.Add("Selecciona contador");
                value.Entries.Add("Selecciona idioma");
                value.Entries.Add("El formato del fichero seleccionado no es válido");
                value.Entries.Add("Config. General");
                value.Entries.Add("Config. Frenómetro");
                value.Entries.Add("Config. Suspensión");
                value.Entries.Add("Config. Alineador");
                value.Entries.Add("Calibr. Frenómetro");
                value.Entries.Add("Calibr. Suspension");
                value.Entries.Add("Calibr. Alineador");
                value.Entries.Add("Kg");
                value.Entries.Add("Eficacia");
                value.Entries.Add("Total/Dif");
                value.Entries.Add("Midiendo suspensión izq.");
                value.Entries.Add("Midiendo suspensión der.");
                value.Entries.Add("Peso total");
                value.Entries.Add("Diferencia de eficacia");
                value.Entries.Add("Peso");
                value.Entries.Add("Suspensión");
                value.Entries.Add("Salir sin guardar la configuración?");
                value.Entries.Add("Guardar la configuración actual y salir?");
                value.Entries.Add("Exportar la configuración a la PAD?");
                value.Entries.Add("Importar la configuración de la PAD?");
                value.Entries.Add("Eje 1 Izquierda");
                value.Entries.Add("Eje 1 Derecha");
                value.Entries.Add("Eje 2 Izquierda");
                value.Entries.Add("Eje 2 Derecha");
                value.Entries.Add("Paro de emergencia:");
                value.Entries.Add("Paro de emergencia");
                // The table is appended, so on a list that was empty it becomes language index 0.
                LANGUAGES.Add(value);
            }
            catch (Exception exception)
            {
                DEBUG.Exception(exception);
            }
        }
    }
}
