using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Android.Widget;
using Brarano.Classes;
using Infragistics.Controls.Grids;
using Xunit;

namespace Brarano.Tests
{
    /// <summary>
    /// Results selection, new vehicle, database, settings and language jobs behind the licence check,
    /// against the PAD unit stand-in on loopback.
    /// </summary>
    [Collection("app")]
    public class DatabaseSettingsTests : IDisposable
    {
        /// <summary>
        /// Saved vehicles are files in this folder. The constructor deletes it so that each test's
        /// listing starts empty.
        /// </summary>
        static readonly string Data = Path.Combine(App.Home, "Documents", "DATA");
        static readonly string SettingsFile = Path.Combine(App.Home, "Documents", "SETTINGS", "settings.xml");
        static readonly string LanguageFile = Path.Combine(App.Home, "Documents", "LANGUAGE", "language.xml");
        readonly PadUnit.Pad_Unit unit = new PadUnit.Pad_Unit("127.0.0.1", App.PadPort);
        /// <summary>
        /// Recorded before any test runs, so Dispose can tell whether it should re-export
        /// language.xml or delete the one a test created.
        /// </summary>
        readonly bool hadLanguageFile = File.Exists(LanguageFile);
        AndroidHost host;

        public DatabaseSettingsTests()
        {
            if (Directory.Exists(Data)) Directory.Delete(Data, true);
            // These three values appear on three different settings screens, which lets the
            // settings test check that each screen shows the saved file.
            File.WriteAllText(SettingsFile, "<Settings_Values><PAD_PORT>" + App.PadPort + "</PAD_PORT><PAD_IP>127.0.0.1</PAD_IP>" +
                "<MINIMUM_BRAKE_FORCE>450</MINIMUM_BRAKE_FORCE><SUSPENSION_WEIGHT_OSCILLATION>25</SUSPENSION_WEIGHT_OSCILLATION>" +
                "<SIDESLIP_READ_TIME>4</SIDESLIP_READ_TIME></Settings_Values>");
            unit.Start();
        }

        /// <summary>The managers are process-wide: the next test finds no results, the default settings and Spanish only.</summary>
        public void Dispose()
        {
            // Each start subscribes the testers to the PAD's static events once more: the next test starts from none.
            App.Unsubscribe_All();
            PAD_Manager.Instance.Disconnect();
            unit.Dispose();
            host?.Dispose();
            App.Write_Settings(App.Home, App.PadPort);
            // Clear_Results is needed because the results singleton outlives the host, and tests
            // such as the results selection check that the screens start empty.
            Results.Instance.Clear_Results();
            Xamarin.Essentials.FilePicker.Host = null;
            Language_Manager.Instance.Remove_Language("English");
            // Exporting after removing English writes the remaining languages back to
            // language.xml.
            if (hadLanguageFile) Language_Manager.Instance.Export(); else if (File.Exists(LanguageFile)) File.Delete(LanguageFile);
        }

        void Start()
        {
            host = App.Start();
            App.Initialize_All(host);
        }

        void Open_Settings(string item)
        {
            host.Tap("btnOpen_Menu");
            // The password layout shows only on some opens; once accepted, later opens of the menu
            // in the same test skip it.
            if (App.Shown(host, "Password_Layout"))
            {
                host.Type("txtPassword", "8520");
                host.Tap("Button_Accept_Password");
            }
            host.Menu(item);
        }

        [Fact]
        public void Results_selection_opens_each_result_and_a_confirmed_new_vehicle_clears_them()
        {
            Start();
            // Fills front sideslip and rear suspension results directly, so each results screen
            // has one value to show.
            Results.Instance.Axles[0].DeviationPoints.Add(3);
            Results.Instance.Axles[1].SuspensionLeftWeight = 400;
            Results.Instance.Axles[1].SuspensionLeftWeightPoints.Add(400);

            host.Tap("Main_Results_Btn");
            Assert.True(App.Shown(host, "ResultsSelection_Layout"));
            host.Tap("Sidelip_Results_Button");
            Assert.Equal("3.0", App.Text(host, "SideslipFrontMaxValue"));
            host.Tap("Button_Close_Sideslip_Results");
            host.Tap("Main_Results_Btn");
            host.Tap("Suspension_Results_Button");
            Assert.Equal("400", App.Text(host, "ResultsSuspensionWeightRearLeft"));
            host.Tap("Button_Suspension_Close_Results");

            host.Tap("Button_New_Vehicle");
            // Answering no must leave the results in place; only a yes clears them.
            host.Dialog("negative");
            Assert.True(Results.Instance.Have_Results());
            host.Tap("Button_New_Vehicle");
            host.Dialog("positive");
            Assert.False(Results.Instance.Have_Results());
            host.Tap("Main_Results_Btn");
            host.Tap("Sidelip_Results_Button");
            Assert.Equal("", App.Text(host, "SideslipFrontMaxValue"));
            host.Tap("Button_Close_Sideslip_Results");
            host.Tap("Main_Results_Btn");
            host.Tap("Suspension_Results_Button");
            Assert.Equal("", App.Text(host, "ResultsSuspensionWeightRearLeft"));
        }

        [Fact]
        public void Database_saves_under_a_plate_lists_loads_and_deletes_after_confirmation()
        {
            Start();
            Results.Instance.Axles[0].DeviationPoints.Add(3);
            var grid = host.Find<DataGridView>("Database_Grid");

            host.Tap("Button_Database_Open");
            host.Tap("Button_Save_Database");
            // A save without a plate is refused: the grid does not open and no file is written.
            Assert.False(App.Shown(host, "Database_Grid"));
            host.Type("txtLicenseplate", "ABC123");
            host.Tap("Button_Save_Database");
            // The file name begins with the plate and an underscore, and the plate is also stored
            // in the LICENSE_PLATE element.
            string file = Assert.Single(Directory.GetFiles(Data));
            Assert.StartsWith("ABC123_", Path.GetFileName(file));
            Assert.Equal("ABC123", XDocument.Load(file).Root.Element("LICENSE_PLATE").Value);
            // Saving also clears the current results, so the load below shows only what came from
            // the file.
            Assert.False(Results.Instance.Have_Results());
            Assert.Equal("ABC123", Assert.Single(host.Run(() => (List<Database_Entry>)grid.ItemsSource)).Matricula);

            host.Touch("Database_Grid", "ABC123");
            host.Tap("Button_Load_Database");
            Assert.True(App.Shown(host, "ResultsSelection_Layout"));
            host.Tap("Sidelip_Results_Button");
            Assert.Equal("3.0", App.Text(host, "SideslipFrontMaxValue"));
            // The loaded results are the app's results: a new vehicle clears them.
            host.Tap("Button_Close_Sideslip_Results");
            host.Tap("Button_New_Vehicle");
            host.Dialog("positive");
            host.Tap("Main_Results_Btn");
            host.Tap("Sidelip_Results_Button");
            Assert.Equal("", App.Text(host, "SideslipFrontMaxValue"));
            host.Tap("Button_Close_Sideslip_Results");

            host.Tap("Button_Database_Open");
            host.Touch("Database_Grid", "ABC123");
            host.Tap("Button_Delete_Database");
            host.Dialog("negative");
            // The file survives a no, so only the confirmed delete removes it.
            Assert.True(File.Exists(file));
            host.Tap("Button_Delete_Database");
            host.Dialog("positive");
            Assert.False(File.Exists(file));
            Assert.Empty(host.Run(() => (List<Database_Entry>)grid.ItemsSource));
            host.Tap("Button_Close_Database");
            Assert.True(App.Shown(host, "Main_Layout"));
        }

        [Fact]
        public void A_database_file_whose_name_does_not_parse_is_skipped()
        {
            Directory.CreateDirectory(Data);
            // Six names end in a time but have no date that parses, and six are
            // plate_month-day-year_time. Besides these, one name has no underscores and one has a
            // trailing part after the time; only the six OK names may be listed.
            var names = new[] { "junk.xml", "A_1-2-2026_12-00-00_x.xml" }.Concat(Enumerable.Range(1, 6).SelectMany(i => new[] { "BAD" + i + "_x_12-00-00.xml", "OK" + i + "_12-13-2026_10-20-3" + i + ".xml" }));
            foreach (string name in names)
                File.WriteAllText(Path.Combine(Data, name), "<Results />");
            Start();

            host.Tap("Button_Database_Open");

            var entries = host.Run(() => (List<Database_Entry>)host.Find<DataGridView>("Database_Grid").ItemsSource).OrderBy(e => e.Matricula).ToList();
            Assert.Equal(Enumerable.Range(1, 6).Select(i => "OK" + i), entries.Select(e => e.Matricula));
            // "12-13-2026_10-20-31" of OK1 is read as month 12, day 13, giving 13 December 2026 at
            // 10:20:31.
            Assert.Equal(new DateTime(2026, 12, 13, 10, 20, 31), entries[0].Fecha);
        }

        [Fact]
        public void Settings_screens_show_the_saved_values_cancel_keeps_them_and_save_writes_them_and_reconnects_to_a_new_PAD()
        {
            // A second unit on a free port, so saving a new PAD_PORT can be seen to switch the
            // connection.
            using var second = new PadUnit.Pad_Unit("127.0.0.1", 0);
            second.Start();
            Start();
            Assert.True(PAD_Manager.Instance.isConnected());

            Open_Settings("Setup_Btn");
            Assert.True(App.Shown(host, "General_Settings_Layout"));
            Assert.Equal(new[] { "127.0.0.1", App.PadPort.ToString() }, new[] { "txtPadIp", "txtPadPort" }.Select(id => App.Text(host, id)));
            Open_Settings("Calibrate_Btn");
            Assert.Equal("450", App.Text(host, "txtMinimumBrakeForce"));
            Open_Settings("Sensors_Btn");
            Assert.Equal("25", App.Text(host, "txtSuspensionWeightOscillation"));
            Open_Settings("Brakes_Btn");
            Assert.Equal("4", App.Text(host, "txtSideslipReadTime"));

            string saved = File.ReadAllText(SettingsFile);
            Open_Settings("Calibrate_Btn");
            host.Type("txtMinimumBrakeForce", "999");
            host.Tap("btnCancel_Settings");
            // A positive answer to the cancel dialog discards the typed 999: the screen, the
            // manager and the file keep 450.
            host.Dialog("positive");
            Assert.True(App.Shown(host, "Main_Layout"));
            Assert.Equal("450", App.Text(host, "txtMinimumBrakeForce"));
            Assert.Equal(450, Settings_Manager.Instance.CURRENT.MINIMUM_BRAKE_FORCE);
            Assert.Equal(saved, File.ReadAllText(SettingsFile));

            Open_Settings("Setup_Btn");
            // Fields typed on separate settings screens are all saved by one save.
            host.Type("txtPadPort", second.Port.ToString());
            Open_Settings("Calibrate_Btn");
            host.Type("txtMinimumBrakeForce", "600");
            host.Tap("btnSave_Settings");
            host.Dialog("positive");
            Assert.True(App.Shown(host, "Main_Layout"));
            var file = XDocument.Load(SettingsFile).Root;
            Assert.Equal(second.Port.ToString(), file.Element("PAD_PORT").Value);
            Assert.Equal("600", file.Element("MINIMUM_BRAKE_FORCE").Value);
            Assert.Equal(600, Settings_Manager.Instance.CURRENT.MINIMUM_BRAKE_FORCE);
            // The app reads the new unit's inputs.
            second.Apply("a 0 1.25");
            // The reading is polled, because it only arrives once the app has reconnected and read
            // the new unit.
            App.Until(() => PAD_Values.Instance.Analogic_Inputs[0] == 1.25);
        }

        [Fact]
        public void An_empty_or_mistyped_settings_field_is_refused_or_read_as_the_code_intends()
        {
            Start();
            Open_Settings("Setup_Btn");
            // An empty field is stored as 1, and the comma in "2,5" is read as a decimal separator
            // and written as "2.5".
            host.Type("txtPadAverageSamples", "");
            Open_Settings("Brakes_Btn");
            host.Type("txtSideslipMinimumDisplacement", "2,5");
            host.Tap("btnSave_Settings");
            host.Dialog("positive");

            var file = XDocument.Load(SettingsFile).Root;
            Assert.Equal("1", file.Element("PAD_AVERAGE_SAMPLES").Value);
            Assert.Equal("2.5", file.Element("SIDESLIP_MINIMUM_DISPLACEMENT").Value);
        }

        [Fact]
        public void A_language_loaded_from_a_picked_text_file_changes_the_captions_and_the_spinner_switches_back()
        {
            string path = Path.Combine(App.Home, "English.txt");
            // Line i of the text file becomes entry i of the new language, so Label_100 should
            // read "English 100".
            File.WriteAllLines(path, Enumerable.Range(0, 140).Select(i => "English " + i));
            // The picker hands back this file without any dialog; Dispose resets it to null.
            Xamarin.Essentials.FilePicker.Host = options => path;
            Start();
            string spanish100 = App.Text(host, "Label_100");

            var spinner = host.Find<Spinner>("spinnerLanguage");
            int languages = host.Run(() => spinner.Count);

            Open_Settings("Setup_Btn");
            host.Tap("BtnLoadLanguage");

            // The loaded language is added as the last spinner item and selected, so its position
            // equals the count before loading.
            Assert.Equal(languages + 1, host.Run(() => spinner.Count));
            Assert.Equal(languages, host.Run(() => spinner.SelectedItemPosition));
            Assert.Equal("English", host.Run(() => spinner.SelectedItem.ToString()));
            Assert.Equal("English 100", App.Text(host, "Label_100"));
            Assert.Equal("English 101", App.Text(host, "Label_101"));

            // Picking position 0 switches back to the first language, and Label_100 returns to its
            // caption from before the load.
            host.Pick("spinnerLanguage", 0);
            Assert.Equal(spanish100, App.Text(host, "Label_100"));
        }
    }
}
