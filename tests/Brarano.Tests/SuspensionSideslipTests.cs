/*
 * Runs the suspension, sideslip and calibration flows end to end. The test sets analog and digital
 * inputs on a Pad_Unit on loopback, and the app reads them over its PAD link. The tests then check
 * the screens, the relays the app switches on the unit, the plot series and the saved
 * calibration.xml. xUnit builds a new instance for each test: the constructor writes short-time
 * settings and starts the unit, and Dispose restores settings, calibration and tester states,
 * because those singletons outlive each host. Write_Calibration runs before Start wherever a test
 * needs a known calibration.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using Android.App;
using Brarano.Classes;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;
using Xunit;

namespace Brarano.Tests
{
    /// <summary>
    /// The suspension, sideslip and calibration jobs behind the licence check, against the PAD unit
    /// stand-in on loopback, with short times in settings.xml (status every 50 ms, 1 s read times, 2 s of results).
    /// </summary>
    [Collection("app")]
    public class SuspensionSideslipTests : IDisposable
    {
        static readonly string CalibrationFile = Path.Combine(App.Home, "Documents\\Calibration\\calibration.xml");
        /// <summary>
        /// One unit per test instance, on loopback at App.PadPort, the address and port the
        /// constructor writes into settings.xml.
        /// </summary>
        readonly PadUnit.Pad_Unit unit = new PadUnit.Pad_Unit("127.0.0.1", App.PadPort);
        AndroidHost host;

        public SuspensionSideslipTests()
        {
            // This is written before each test, and Dispose writes the default settings back.
            File.WriteAllText(Path.Combine(App.Home, "Documents", "SETTINGS", "settings.xml"),
                "<Settings_Values><PAD_PORT>" + App.PadPort + "</PAD_PORT><PAD_IP>127.0.0.1</PAD_IP>" +
                "<PAD_READ_STATUS_FREQUENCY>50</PAD_READ_STATUS_FREQUENCY><RESULTS_DISPLAY_TIME>2</RESULTS_DISPLAY_TIME>" +
                "<SUSPENSION_MINIMUM_WEIGHT>100</SUSPENSION_MINIMUM_WEIGHT><SUSPENSION_READ_TIME>1</SUSPENSION_READ_TIME>" +
                "<SIDESLIP_READ_TIME>1</SIDESLIP_READ_TIME><EMERGENCY_STOP_CHANNEL>8</EMERGENCY_STOP_CHANNEL></Settings_Values>");
            // Called here and again in Dispose, so each test both starts and ends with
            // App.Unsubscribe_All applied to the shared managers.
            App.Unsubscribe_All();
            unit.Start();
        }

        /// <summary>The managers are process-wide: the next test finds them as the app starts them (no calibration, the sideslip plate to be zeroed).</summary>
        public void Dispose()
        {
            App.Unsubscribe_All();
            // The link is closed before the unit is disposed; the tester statuses are set back by
            // hand because the singletons keep them across tests.
            PAD_Manager.Instance.Disconnect();
            unit.Dispose();
            host?.Dispose();
            App.Write_Settings(App.Home, App.PadPort);
            // The file is deleted before Initialize so the manager reloads from nothing rather
            // than from this test's values.
            File.Delete(CalibrationFile);
            Calibration_Manager.Instance.Initialize();
            Suspensiontester.Instance.SUSPENSIONTESTER_STATUS = Suspensiontester.Suspensiontester_Status.Waiting_vehicle;
            Sideslip_Test.Instance.SIDESLIP_STATUS = Sideslip_Test.Sideslip_Test_Status.First_Measure_Zero;
        }

        /// <summary>Plates: zero 0.5 V and 0.005 V/kg (2.5 V = 400 kg). Sideslip: zero 2 V and 0.2 V per m/km.</summary>
        static void Write_Calibration()
        {
            // Plates: (2.3 - 0.5) / 0.005 = 360 kg and (1.1 - 0.5) / 0.005 = 120 kg. Sideslip:
            // (2.6 - 2) / 0.2 = 3.0 m/km.
            File.WriteAllText(CalibrationFile, "<Calibration_Values>" +
                "<SUSPENSION_CAL_LEFT_VOLS_ZERO>0.5</SUSPENSION_CAL_LEFT_VOLS_ZERO><SUSPENSION_CAL_LEFT_FACTOR>0.005</SUSPENSION_CAL_LEFT_FACTOR>" +
                "<SUSPENSION_CAL_RIGHT_VOLS_ZERO>0.5</SUSPENSION_CAL_RIGHT_VOLS_ZERO><SUSPENSION_CAL_RIGHT_FACTOR>0.005</SUSPENSION_CAL_RIGHT_FACTOR>" +
                "<SIDESLIP_RIGHT_CAL_FACTOR>0.2</SIDESLIP_RIGHT_CAL_FACTOR><SIDESLIP_LEFT_CAL_FACTOR>0.2</SIDESLIP_LEFT_CAL_FACTOR>" +
                "<SIDESLIP_CAL_VOLS_ZERO>2</SIDESLIP_CAL_VOLS_ZERO></Calibration_Values>");
        }

        void Start(params string[] inputs)
        {
            // Inputs reach the unit before the app starts, so its first status read already sees
            // them.
            foreach (string line in inputs) unit.Apply(line);
            host = App.Start();
            App.Initialize_All(host);
            // A link that fails at start fails the test here, not in a later wait.
            Assert.True(PAD_Manager.Instance.isConnected());
        }

        /// <summary>A unit input line, then wait until the app has read it.</summary>
        void Set(int channel, double volts)
        {
            // Invariant formatting keeps the decimal point a dot, as in "a 0 2.5", whatever the
            // culture; the wait needs the app's value to equal the double exactly.
            unit.Apply(FormattableString.Invariant($"a {channel} {volts}"));
            App.Until(() => PAD_Values.Instance.Analogic_Inputs[channel] == volts);
        }

        /// <summary>
        /// A relay counts as closed when its bit in unit.Relays is 0, so relay 4 is closed while
        /// bit 0x10 is clear.
        /// </summary>
        bool Relay_Closed(int relay) => (unit.Relays & (1 << relay)) == 0;

        /// <summary>
        /// The plot model is read inside host.Run, and the index picks the series in the order the
        /// plot holds them.
        /// </summary>
        LineSeries Series(string plot, int index) => host.Run(() => (LineSeries)host.Find<PlotView>(plot).Model.Series[index]);

        void Weigh_400_and_360()
        {
            Write_Calibration();
            // 2.5 V gives (2.5 - 0.5) / 0.005 = 400 kg on the left and 2.3 V gives 360 kg on the
            // right; the wait ends once a total is shown.
            Start("a 2 2.5", "a 3 2.3");
            App.Until(() => App.Shown(host, "Suspension_Weighing_Layout") && App.Text(host, "SuspensionTotalWeight") != "");
        }

        [Fact]
        public void Suspension_weighs_shakes_left_then_right_and_gives_efficiencies_table_and_curves()
        {
            Weigh_400_and_360();
            Assert.Equal(new[] { "400", "360", "760" }, new[] { "SuspensionWeightLeft", "SuspensionWeightRight", "SuspensionTotalWeight" }.Select(id => App.Text(host, id)));

            host.Tap("Button_Suspension_Front");
            Assert.True(App.Shown(host, "Suspension_Graphic_Layout"));
            // The wheels bounce down to 120 kg on the left and 180 kg on the right.
            unit.Apply("a 2 1.1");
            // Under the plate calibration, 1.1 V is 120 kg and 1.4 V is 180 kg, the lowest weights
            // the two series will hold.
            unit.Apply("a 3 1.4");
            // Relay 4 closes first with relay 5 open, then relay 5 closes with relay 4 open, so
            // the two sides never run together.
            App.Until(() => Relay_Closed(4));
            Assert.False(Relay_Closed(5));
            App.Until(() => Relay_Closed(5));
            Assert.False(Relay_Closed(4));
            App.Until(() => App.Text(host, "SuspensionEfficiencyDifference") != "");
            // The figures match 120 / 400 = 30 % on the left, 180 / 360 = 50 % on the right, and a
            // difference of 50 - 30 = 20.
            Assert.Equal(new[] { "30", "50", "20" }, new[] { "SuspensionEfficiencyLeft", "SuspensionEfficiencyRight", "SuspensionEfficiencyDifference" }.Select(id => App.Text(host, id)));
            Assert.True(App.Shown(host, "SuspensionEfficiencyDifference") && App.Shown(host, "Suspension_Test_Plot_View"));
            // The last argument is the number of decimal places the double comparison uses.
            Assert.Equal(120, Series("Suspension_Test_Plot_View", 0).Points.Min(p => p.Y), 6);
            Assert.Equal(180, Series("Suspension_Test_Plot_View", 1).Points.Min(p => p.Y), 6);

            // The vehicle leaves; after the results time the main screen is back, and the results are kept.
            unit.Apply("a 2 0.5");
            // Both plates are back at their 0.5 V zero, which is 0 kg on each side.
            unit.Apply("a 3 0.5");
            App.Until(() => App.Shown(host, "Main_Layout"));
            host.Tap("Main_Results_Btn");
            host.Tap("Suspension_Results_Button");
            // The rear fields stay empty because only the front axle was tested.
            Assert.Equal(new[] { "400", "360", "760", "30", "50", "20", "", "" },
                new[] { "ResultsSuspensionWeightFrontLeft", "ResultsSuspensionWeightFrontRight", "ResultsSuspensionTotalWeightFront", "ResultsSuspensionEfficiencyFrontLeft",
                        "ResultsSuspensionEfficiencyFrontRight", "ResultsSuspensionEfficiencyFrontDifference", "ResultsSuspensionWeightRearLeft", "ResultsSuspensionEfficiencyRearDifference" }
                .Select(id => App.Text(host, id)));
            host.Tap("Button_Suspension_Table_Results");
            Assert.True(App.Shown(host, "Suspension_Results_Graphic_Layout"));
            // The results graph has as many left points as Results kept for axle 0, so it shows
            // the curve recorded during the test.
            Assert.Equal(Results.Instance.Axles[0].SuspensionLeftWeightPoints.Count, Series("suspension_Results_graphic", 0).Points.Count);
            Assert.Equal(180, Series("suspension_Results_graphic", 1).Points.Min(p => p.Y), 6);
            Assert.Empty(Series("suspension_Results_graphic", 2).Points);
        }

        [Fact]
        public void An_emergency_stop_in_the_pause_between_left_and_right_ends_the_test_and_the_right_motor_stays_off()
        {
            Weigh_400_and_360();
            host.Tap("Button_Suspension_Front");
            unit.Apply("a 2 1.1");
            unit.Apply("a 3 1.4");
            // The stop comes exactly in the pause after the left side has finished and before the
            // right motor starts.
            App.Until(() => Suspensiontester.Instance.SUSPENSIONTESTER_STATUS == Suspensiontester.Suspensiontester_Status.Time_Between_Left_Right);
            // Digital input 7 is raised, then released once the main screen is back.
            unit.Apply("d 7 1");
            App.Until(() => App.Shown(host, "Main_Layout"));
            unit.Apply("d 7 0");

            // For 3 s, checked every 50 ms, relay 5 must stay open, so the right side cannot start
            // late after the stop.
            for (var end = DateTime.UtcNow.AddSeconds(3); DateTime.UtcNow < end; Thread.Sleep(50))
                Assert.False(Relay_Closed(5), "right motor off");
        }

        [Fact]
        public void Sideslip_plots_the_displacement_saves_it_to_front_or_rear_cancel_discards_and_results_show_the_maxima()
        {
            Write_Calibration();
            // 2 V is the plate's rest value, taken as zero before the status reaches
            // Waiting_vehicle.
            Start("a 4 2");
            var sideslip = Sideslip_Test.Instance;
            App.Until(() => sideslip.SIDESLIP_STATUS == Sideslip_Test.Sideslip_Test_Status.Waiting_vehicle);

            // (2.6 - 2) / 0.2 = 3.0 m/km to the right, and every plotted point has X = 3.
            unit.Apply("a 4 2.6");
            App.Until(() => App.Shown(host, "Button_Sideslip_Front"));
            Assert.True(App.Shown(host, "Sideslip_Test_Layout"));
            Assert.Equal("3.0", App.Text(host, "SideslipCurrentTestValue"));
            Assert.All(Series("Sideslip_Test_Plot_View", 0).Points, p => Assert.Equal(3, p.X, 6));
            host.Tap("Button_Sideslip_Front");
            Assert.True(App.Shown(host, "Main_Layout"));

            // 3 s after a test the plate is zeroed again (at 2.6 V here): 2.2 V is 2 m/km to the left.
            App.Until(() => sideslip.SIDESLIP_STATUS == Sideslip_Test.Sideslip_Test_Status.Waiting_vehicle);
            unit.Apply("a 4 2.2");
            App.Until(() => App.Shown(host, "Button_Sideslip_Rear"));
            host.Tap("Button_Sideslip_Rear");

            App.Until(() => sideslip.SIDESLIP_STATUS == Sideslip_Test.Sideslip_Test_Status.Waiting_vehicle);
            // Zeroed at 2.2 V, 4.2 V gives (4.2 - 2.2) / 0.2 = 10 m/km, which cancel discards, so
            // the front maximum stays 3.0.
            unit.Apply("a 4 4.2");
            App.Until(() => App.Shown(host, "Button_Sideslip_Front"));
            host.Tap("Button_Sideslip_Cancel");
            Assert.True(App.Shown(host, "Main_Layout"));

            host.Tap("Main_Results_Btn");
            host.Tap("Sidelip_Results_Button");
            Assert.Equal("3.0", App.Text(host, "SideslipFrontMaxValue"));
            Assert.Equal("-2.0", App.Text(host, "SideslipRearMaxValue"));
        }

        [Fact]
        public void Calibration_screens_set_zero_and_full_scale_switch_the_motors_and_the_next_weighing_uses_them()
        {
            // These are the rest values on every channel: brake tester zeros of 0.5 and 0.6 V,
            // plate zeros of 0.5 and 0.4 V, and the sideslip plate at 2 V.
            Start("a 0 0.5", "a 1 0.6", "a 2 0.5", "a 3 0.4", "a 4 2");
            host.Tap("btnOpen_Menu");
            host.Type("txtPassword", "8520");
            host.Tap("Button_Accept_Password");

            host.Menu("Speed_Btn");
            Assert.True(App.Shown(host, "PadCalibration_Layout"));
            host.Tap("btnCalibrationLeftZero");
            host.Tap("btnCalibrationRightZero");
            // With the zeros taken and 1000 as reference, the full-scale readings give factors
            // (2.5 - 0.5) / 1000 = 0.002 and (1.6 - 0.6) / 1000 = 0.001, which are checked in the
            // saved file below.
            Set(0, 2.5);
            Set(1, 1.6);
            host.Type("txtCalibrationReferenceForce", "1000");
            host.Tap("btnCalibrationLeftFull");
            host.Tap("btnCalibrationRightFull");
            App.Until(() => App.Text(host, "txtCalibrationLeftForceValue") == "1000" && App.Text(host, "txtCalibrationRightForceValue") == "1000");
            host.Tap("btnCalibrationLeftMotorOn");
            // Relay 2 follows the left motor buttons of this screen.
            Assert.True(Relay_Closed(2));
            host.Tap("btnCalibrationLeftMotorOff");
            Assert.False(Relay_Closed(2));

            host.Tap("btnOpen_Menu");
            host.Menu("Slip_Btn");
            Assert.True(App.Shown(host, "SuspensionCalibration_Layout"));
            host.Tap("btnSuspensionCalibrationLeftZero");
            host.Tap("btnSuspensionCalibrationRightZero");
            // The factors are (2.5 - 0.5) / 400 and (2.4 - 0.4) / 400, both 0.005.
            Set(2, 2.5);
            Set(3, 2.4);
            host.Type("txtSuspensionCalibrationReferenceWeight", "400");
            host.Tap("btnSuspensionCalibrationLeftFull");
            host.Tap("btnSuspensionCalibrationRightFull");
            App.Until(() => App.Text(host, "txtSuspensionCalibrationLeftWeightValue") == "400" && App.Text(host, "txtSuspensionCalibrationRightWeightValue") == "400");
            host.Tap("btnSuspensionCalibrationRightMotorOn");
            Assert.True(Relay_Closed(5));
            host.Tap("btnSuspensionCalibrationRightMotorOff");
            Assert.False(Relay_Closed(5));

            // The reference displacement is fixed on the screen; 4 V is that far to the right and 0 V to the left.
            host.Tap("btnOpen_Menu");
            host.Menu("Save_Btn");
            Assert.True(App.Shown(host, "SideslipCalibration_Layout"));
            // The reference is read from the screen so the expected factors follow it: (4 - 2) /
            // reference on the right and (0 - 2) / reference on the left.
            double reference = double.Parse(App.Text(host, "SideslipReferenceDisplacement"));
            host.Tap("BtnSideslipCalibrationVoltsZero");
            Set(4, 4);
            host.Tap("BtnSideslipCalibrationRightVoltsFull");
            Set(4, 0);
            host.Tap("BtnSideslipCalibrationLeftVoltsFull");
            // At 0 V the field must show the reference negated, to one decimal.
            App.Until(() => App.Text(host, "SidelsipCalibrationDisplacement") == (-reference).ToString("0.0"));

            var saved = XDocument.Load(CalibrationFile).Root;
            // Values are parsed with the invariant culture, so a dot is the decimal mark whatever
            // the test machine's culture.
            double Saved(string name) => double.Parse(saved.Element(name).Value, System.Globalization.CultureInfo.InvariantCulture);
            // Tolerance compares within 1e-9, since the factors come out of floating-point
            // division.
            Assert.Equal(new[] { 0.5, 0.002, 0.6, 0.001, 0.5, 0.005, 0.4, 0.005, 2, 2 / reference, -2 / reference },
                new[] { "BRAKE_TESTER_CAL_LEFT_VOLS_ZERO", "BRAKE_TESTER_CAL_LEFT_FACTOR", "BRAKE_TESTER_CAL_RIGHT_VOLS_ZERO", "BRAKE_TESTER_CAL_RIGHT_FACTOR",
                        "SUSPENSION_CAL_LEFT_VOLS_ZERO", "SUSPENSION_CAL_LEFT_FACTOR", "SUSPENSION_CAL_RIGHT_VOLS_ZERO", "SUSPENSION_CAL_RIGHT_FACTOR",
                        "SIDESLIP_CAL_VOLS_ZERO", "SIDESLIP_RIGHT_CAL_FACTOR", "SIDESLIP_LEFT_CAL_FACTOR" }.Select(Saved), new Tolerance());

            // Leaving the settings returns to the main screen; the plates still carry 400 kg each.
            Set(4, 2);
            // The sideslip plate is back at its 2 V zero. After the confirmation, the plates at
            // 2.5 and 2.4 V weigh (2.5 - 0.5) / 0.005 + (2.4 - 0.4) / 0.005 = 800 kg with the new
            // factors.
            host.Tap("btnCancel_Settings");
            host.Dialog("positive");
            App.Until(() => App.Shown(host, "Suspension_Weighing_Layout") && App.Text(host, "SuspensionTotalWeight") != "");
            Assert.Equal("800", App.Text(host, "SuspensionTotalWeight"));
        }

        [Fact]
        public void A_sample_stream_that_ends_early_gives_no_results_and_leaves_no_motor_running()
        {
            Weigh_400_and_360();
            host.Tap("Button_Suspension_Front");
            // The link is dropped while the left motor runs.
            App.Until(() => Relay_Closed(4));

            // The unit's link drops while the left wheel shakes: the library reconnects, but the stream is over.
            unit.Drop_Connections();
            App.Until(() => !Relay_Closed(4));
            // 3.5 s is longer than the 1 s read time plus the 2 s results time set in
            // settings.xml, so the checks come after both have passed.
            Thread.Sleep(3500);
            Assert.False(Relay_Closed(5));
            Assert.Equal("", App.Text(host, "SuspensionEfficiencyLeft"));
            Assert.Equal(0, Results.Instance.Axles[0].SuspensionLeftWeight);

            // The settings' cancel puts every tester back to waiting: the lane can be used again.
            host.Tap("btnOpen_Menu");
            host.Type("txtPassword", "8520");
            host.Tap("Button_Accept_Password");
            host.Menu("Setup_Btn");
            host.Tap("btnCancel_Settings");
            host.Dialog("positive");
            // The plates still read 2.5 and 2.3 V, so the new weighing shows 760 again.
            App.Until(() => App.Shown(host, "Suspension_Weighing_Layout") && App.Text(host, "SuspensionTotalWeight") == "760");
        }

        class Tolerance : System.Collections.Generic.IEqualityComparer<double>
        {
            public bool Equals(double a, double b) => Math.Abs(a - b) < 1e-9;
            /// <summary>
            /// A constant hash puts every value in the same bucket, so Equals alone decides;
            /// hashing the value itself would split doubles that Equals treats as equal.
            /// </summary>
            public int GetHashCode(double value) => 0;
        }
    }
}
