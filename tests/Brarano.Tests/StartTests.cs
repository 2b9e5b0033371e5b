/*
 * Drives the app from a cold start through the activation screen and, once App.Initialize_All has
 * passed the check, through the main screen's first controls. Each test starts its own host and
 * disposes it at the end. The fourth-wrong-key test instead runs Launcher.dll as a separate
 * process with its own HOME and feeds it type and tap commands on standard input. PAD_Manager and
 * the DATA folder are shared across the process, so the tests that use them disconnect afterwards
 * or clear the folder first. The "app" collection keeps these tests from running in parallel with
 * the other app tests.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Xml.Linq;
using Android.App;
using AndroidX.Core.View;
using AndroidX.DrawerLayout.Widget;
using Brarano.Classes;
using Infragistics.Controls.Grids;
using Xunit;

namespace Brarano.Tests
{
    /// <summary>The app as the launcher starts it: the activation screen, then (behind the check) the main screen and its first jobs.</summary>
    [Collection("app")]
    public class StartTests
    {
        [Fact]
        public void Starts_to_the_activation_screen_showing_this_devices_identification_code()
        {
            using var host = App.Start();

            Assert.True(App.Shown(host, "ViewActivation"));
            Assert.False(App.Shown(host, "ViewMain"));
            // The expected code is rebuilt the way the screen shows it: the activity's own Encrypt
            // applied to the Android ID followed by the INCREMENTAL value stored in
            // activation.xml.
            string incremental = XDocument.Load(Path.Combine(App.Home, "Documents", "ACTIVATION", "activation.xml")).Root.Element("INCREMENTAL").Value;
            string code = host.Run(() => ((MainActivity)host.Activity).Encrypt(
                Android.Provider.Settings.Secure.GetString(host.Activity.ContentResolver, Android.Provider.Settings.Secure.AndroidId) + incremental));
            // Guards against both sides being empty, which would let the comparison below pass
            // trivially.
            Assert.NotEqual("", code);
            Assert.Equal(code, App.Text(host, "txtIdentificationCode"));
        }

        [Fact]
        public async System.Threading.Tasks.Task Copy_puts_the_identification_code_on_the_clipboard()
        {
            using var host = App.Start();

            host.Tap("btnCopyIdentificationCode");

            // Compares the clipboard with the field's text after the tap rather than with a fixed
            // value.
            Assert.Equal(App.Text(host, "txtIdentificationCode"), await Xamarin.Essentials.Clipboard.GetTextAsync());
        }

        [Fact]
        public void A_wrong_key_is_refused_and_the_entry_cleared()
        {
            using var host = App.Start();

            host.Type("txtNewActivationKey", "WRONG-KEY");
            host.Tap("btnValidateActivation");

            Assert.Equal("", App.Text(host, "txtNewActivationKey"));
            Assert.True(App.Shown(host, "ViewActivation"));
            Assert.False(App.Shown(host, "ViewMain"));
        }

        [Fact]
        public void The_fourth_wrong_key_ends_the_app()
        {
            // A fresh HOME per run gives the launcher no activation or settings from other runs,
            // and the N format keeps the folder name free of hyphens.
            string home = Path.Combine(Path.GetTempPath(), "brarano-launcher-" + Guid.NewGuid().ToString("N"));
            App.Write_Settings(home, App.PadPort);
            var start = new ProcessStartInfo("dotnet", Path.Combine(AppContext.BaseDirectory, "Launcher.dll"))
            {
                RedirectStandardInput = true, RedirectStandardOutput = true, RedirectStandardError = true, UseShellExecute = false,
            };
            start.Environment["HOME"] = home;
            using var launcher = Process.Start(start);
            // Both outputs are drained and discarded so that a full pipe cannot block the app
            // while it runs.
            launcher.OutputDataReceived += (s, e) => { };
            launcher.ErrorDataReceived += (s, e) => { };
            launcher.BeginOutputReadLine();
            launcher.BeginErrorReadLine();

            for (int attempt = 1; attempt <= 4; attempt++)
            {
                // The first check only looks, with a zero wait; later ones give the app a second
                // to act on the previous key. So attempt 4 checks that the app still runs after
                // the third wrong key, and any earlier exit fails here.
                Assert.False(launcher.WaitForExit(attempt == 1 ? 0 : 1000), "the app ended after " + (attempt - 1) + " wrong keys");
                launcher.StandardInput.WriteLine("type txtNewActivationKey WRONG" + attempt);
                launcher.StandardInput.WriteLine("tap btnValidateActivation");
                launcher.StandardInput.Flush();
            }

            // Standard input stays open: only the app can end the process here.
            Assert.True(launcher.WaitForExit(30000), "the app still runs after the fourth wrong key");
            // Ending after the fourth key is a normal exit, with code 0.
            Assert.Equal(0, launcher.ExitCode);
        }

        [Fact]
        public void Behind_the_check_the_main_screen_shows()
        {
            using var host = App.Start();

            App.Initialize_All(host);

            Assert.False(App.Shown(host, "ViewActivation"));
            Assert.True(App.Shown(host, "Main_Layout"));
            Assert.True(App.Shown(host, "Main_Buttons_Layout"));
            // Entry 73 of the loaded language is what the top bar shows first, whichever language
            // is loaded.
            Assert.Equal(Language_Manager.Instance.Get_Entrie(73), App.Text(host, "TopBarMessage"));
        }

        [Fact]
        public void The_PAD_link_icon_shows_while_the_unit_is_down_and_hides_once_connected()
        {
            using var host = App.Start();
            App.Initialize_All(host);
            Assert.True(App.Shown(host, "Main_Pad_Connection_Status"));

            using var unit = new PadUnit.Pad_Unit("127.0.0.1", App.PadPort);
            unit.Start();
            try
            {
                Assert.True(PAD_Manager.Instance.Connect());
                // Lets the connection change reach the screen before the icon is checked.
                host.WaitIdle();

                Assert.False(App.Shown(host, "Main_Pad_Connection_Status"));
            }
            finally
            {
                // PAD_Manager is shared by the process, so the link is closed even when an
                // assertion fails, and before the unit is disposed at the end of the method.
                PAD_Manager.Instance.Disconnect();
            }
        }

        [Fact]
        public void The_menu_opens_the_password_screen_and_only_the_right_password_opens_the_settings_drawer()
        {
            using var host = App.Start();
            App.Initialize_All(host);
            var drawer = host.Find<DrawerLayout>("Drawer_Layout");

            host.Tap("btnOpen_Menu");
            Assert.True(App.Shown(host, "Password_Layout"));

            host.Type("txtPassword", "1234");
            host.Tap("Button_Accept_Password");
            host.WaitIdle();
            // 1234 is refused: the drawer stays shut on the End side and entry 68 of the language
            // is among the toasts.
            Assert.False(host.Run(() => drawer.IsDrawerOpen(GravityCompat.End)));
            Assert.Contains(Language_Manager.Instance.Get_Entrie(68), AndroidHost.Toasts);

            host.Type("txtPassword", "8520");
            host.Tap("Button_Accept_Password");
            host.WaitIdle();
            Assert.True(host.Run(() => drawer.IsDrawerOpen(GravityCompat.End)));
            Assert.True(App.Shown(host, "Navigation_View"));
        }

        [Fact]
        public void The_database_button_shows_the_saved_results_in_the_grid()
        {
            // Other app tests of this process may have saved results: this one starts with none.
            string data = Path.Combine(App.Home, "Documents", "DATA");
            if (Directory.Exists(data)) Directory.Delete(data, true);
            using var host = App.Start();
            App.Initialize_All(host);
            var grid = host.Find<DataGridView>("Database_Grid");

            host.Tap("Button_Database_Open");
            Assert.True(App.Shown(host, "Database_Layout"));
            // With DATA deleted, the list given to the grid starts empty.
            Assert.Empty(host.Run(() => (List<Database_Entry>)grid.ItemsSource));

            // A separate Database_Manager saves one entry under TEST1; closing and reopening the
            // database screen is what brings it into the grid.
            host.Run(() => { var database = new Database_Manager(); database.Initialize(); database.Export_Results("TEST1"); });
            host.Tap("Button_Close_Database");
            host.Tap("Button_Database_Open");

            var entries = host.Run(() => (List<Database_Entry>)grid.ItemsSource);
            Assert.Equal("TEST1", Assert.Single(entries).Matricula);
        }
    }
}
