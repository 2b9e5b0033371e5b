using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using Brarano.Classes;
using Infragistics.Controls.Gauges;
using OxyPlot.Series;
using OxyPlot.Xamarin.Android;
using Xunit;

namespace Brarano.Tests
{
    /// <summary>
    /// The brake test behind the licence check, played on the PAD unit stand-in: presence on inputs
    /// 1 and 3, roller pulses on counters 0 and 1, forces on analog 0 (left) and 1 (right) calibrated
    /// at 1 V = 1 kN, emergency stop on input 7; motors on relays 2 (left) and 3 (right).
    /// </summary>
    [Collection("app")]
    public class BrakeTests : IDisposable
    {
        readonly PadUnit.Pad_Unit unit = new PadUnit.Pad_Unit("127.0.0.1", 0);
        /// <summary>
        /// The calibration file sets both factors to 0.001, which the class summary gives as 1 V =
        /// 1 kN; Dispose deletes it so later tests fall back to the app's own calibration.
        /// </summary>
        readonly string calibration = Path.Combine(App.Home, "Documents") + @"\Calibration\calibration.xml";
        AndroidHost host;

        public BrakeTests()
        {
            // The unit must be listening before the app starts, because Initialize_All connects at
            // once and Start asserts the connection.
            unit.Start();
            // The short detection, rolling resistance, minimum brake, results and ovality times
            // let a full brake run within the 10 s waits; a status read frequency of 50 keeps the
            // inputs fresh between polls.
            File.WriteAllText(Path.Combine(App.Home, "Documents", "SETTINGS", "settings.xml"),
                "<?xml version=\"1.0\"?>\n<Settings_Values>\n  <PAD_PORT>" + unit.Port + "</PAD_PORT>\n  <PAD_IP>127.0.0.1</PAD_IP>\n" +
                "  <PAD_READ_STATUS_FREQUENCY>50</PAD_READ_STATUS_FREQUENCY>\n  <EMERGENCY_STOP_CHANNEL>8</EMERGENCY_STOP_CHANNEL>\n" +
                "  <VEHICLE_DETECTION_TIME>0</VEHICLE_DETECTION_TIME>\n  <ROLLING_RESISTANCE_TIME>1</ROLLING_RESISTANCE_TIME>\n" +
                "  <MINIMUM_BRAKE_TIME>1</MINIMUM_BRAKE_TIME>\n  <RESULTS_DISPLAY_TIME>2</RESULTS_DISPLAY_TIME>\n" +
                "  <OVALITY_PREPARATION_TIME>0</OVALITY_PREPARATION_TIME>\n  <OVALITY_TIME>2</OVALITY_TIME>\n</Settings_Values>\n");
            File.WriteAllText(calibration,
                "<?xml version=\"1.0\"?>\n<Calibration_Values>\n  <BRAKE_TESTER_CAL_LEFT_FACTOR>0.001</BRAKE_TESTER_CAL_LEFT_FACTOR>\n" +
                "  <BRAKE_TESTER_CAL_RIGHT_FACTOR>0.001</BRAKE_TESTER_CAL_RIGHT_FACTOR>\n</Calibration_Values>\n");
            // Subscribers left by an earlier test's activity would otherwise react to this unit's
            // data too.
            App.Unsubscribe_All();
            // Both rollers turn from the start, so a test ends the brake by stopped rollers only
            // when it sets counter 0 to 0 itself.
            unit.Apply("f 0 200");
            unit.Apply("f 1 200");
        }

        public void Dispose()
        {
            // The tester is a singleton the next start finds as this test left it: re-armed, and no results timer pending.
            if (host?.Activity != null)
            {
                ((System.Timers.Timer)typeof(MainActivity).GetField("TimerDisplayResults", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host.Activity)).Stop();
                // Runs only when an activity exists, since a test that failed before Start has no
                // host.
                BraketesterController.Instance.Enable_Braketester_Process();
            }
            App.Unsubscribe_All();
            // Disconnect comes before the unit is disposed, so the manager does not keep a socket
            // to a listener that is going away.
            PAD_Manager.Instance.Disconnect();
            unit.Dispose();
            host?.Dispose();
            // Puts back the shared settings the App fixture wrote, pointing at App.PadPort where
            // nothing listens.
            App.Write_Settings(App.Home, App.PadPort);
            File.Delete(calibration);
        }

        void Start()
        {
            host = App.Start();
            App.Initialize_All(host);
            // Without a connection none of the inputs applied below would reach the app, and every
            // later wait would only time out.
            Assert.True(PAD_Manager.Instance.isConnected());
            // As at a fresh start, whatever screen an earlier test left the tester in (e.g. calibration).
            host.Run(() => BraketesterController.Instance.Enable_Braketester_Process());
        }

        static void Until(Func<bool> condition, int timeoutMs = 10000) => App.Until(condition, timeoutMs);

        void Forces(double left, double right)
        {
            unit.Apply("a 0 " + left.ToString(System.Globalization.CultureInfo.InvariantCulture));
            unit.Apply("a 1 " + right.ToString(System.Globalization.CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// A relay counts as closed when its bit is clear. For example, Relays = 0b0011 has bits 2
        /// and 3 clear, so both motor relays count as closed.
        /// </summary>
        bool Relay_Closed(int relay) => (unit.Relays & (1 << relay)) == 0;

        string Title() => App.Text(host, "TopBarMessage");

        /// <summary>
        /// Titles are compared with the language entries themselves, so the assertions do not
        /// depend on the loaded language's wording.
        /// </summary>
        static string Entry(int entry) => Language_Manager.Instance.Get_Entrie(entry);

        double Gauge(string id) => host.Run(() => host.Find<RadialGaugeView>(id).Value);

        /// <summary>A vehicle drives on, the brake screen opens, the button starts the motors, the rolling resistance is measured at the given forces.</summary>
        void Start_Brake(string button, double rollingLeft, double rollingRight)
        {
            // The forces are set before the app starts, so the rolling resistance measured after
            // the motors start is exactly these values.
            Forces(rollingLeft, rollingRight);
            // Mask 10 sets inputs 1 and 3, the presence inputs for both rollers, so the brake
            // screen opens as soon as the app reads them.
            unit.Apply("d 10");
            Start();
            Until(() => App.Shown(host, "Braketest_Layout") && BraketesterController.Instance.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start);
            host.Tap(button);
            // The relays are asserted right after the tap, because the motors are switched within
            // the tap itself.
            Assert.True(Relay_Closed(2) && Relay_Closed(3), "motor relays closed");
            Assert.True(App.Shown(host, "Button_Stop_Brake") && App.Shown(host, "Button_Ovality"));
            // The two titles are awaited in turn: the rolling resistance phase first, then the
            // prompt to brake.
            Until(() => Title() == Entry(77));
            Until(() => Title() == Entry(78));
        }

        /// <summary>Holds the forces past the minimum time, then releases: the brake ends approved.</summary>
        void Brake(double left, double right)
        {
            Forces(left, right);
            // Holding the forces until this title shows that the minimum brake time has passed.
            Until(() => Title() == Entry(79));
            // Dropping back to the rolling resistance forces counts as the release that ends the
            // brake.
            Forces(0.2, 0.3);
            Until(() => Title() == Entry(85));
        }

        string Background(string id) => host.Run(() => host.Activity.Resources.GetResourceEntryName(host.Find(id).BackgroundResource));

        [Fact]
        public void A_vehicle_on_both_rollers_opens_the_brake_screen_and_leaving_returns_to_main()
        {
            Start();
            // Mask 2 sets only input 1, a vehicle on one roller. After 300 ms the app must still
            // be on the main screen.
            unit.Apply("d 2");
            Thread.Sleep(300);
            Assert.True(App.Shown(host, "Main_Layout"));

            unit.Apply("d 10");
            Until(() => App.Shown(host, "Braketest_Layout") && BraketesterController.Instance.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start);
            Assert.True(App.Shown(host, "Brake_Selection_Buttons_Layout"));
            Assert.False(App.Shown(host, "Main_Layout"));
            Assert.Equal(Entry(76), Title());

            // Clearing every input means the vehicle has left.
            unit.Apply("d 0");
            Until(() => App.Shown(host, "Main_Layout"));
            Assert.False(App.Shown(host, "Braketest_Layout"));
            Assert.Equal(Entry(73), Title());
            // Without the vehicle the tester waits for one again, so the motors can't be started.
            Assert.False(host.Run(() => BraketesterController.Instance.Start_Brake_Tester_Motors(BraketesterController.Test_Side.Both)));
            Assert.False(Relay_Closed(2) || Relay_Closed(3), "motor relays open");
        }

        [Fact]
        public void The_emergency_stop_input_is_told_on_the_main_screen_until_it_is_released()
        {
            Start();
            // Sets input 7, the emergency stop input, while the other inputs stay as they are.
            unit.Apply("d 7 1");
            Until(() => Title() == Entry(133));
            unit.Apply("d 7 0");
            Until(() => Title() == Entry(73));
            Assert.True(App.Shown(host, "Main_Layout"));
        }

        [Theory]
        [InlineData("Button_Service_Front", 0, false)]
        [InlineData("Button_Service_Rear", 1, false)]
        [InlineData("Button_Parking", 1, true)]
        public void A_brake_is_measured_from_rolling_resistance_to_release_and_stored_for_its_axle(string button, int axle, bool parking)
        {
            Start_Brake(button, 0.2, 0.3);

            Forces(1.2, 0.9);
            // Live values show with two decimals padded to six characters, so 1.2 kN reads "
            // 1.20".
            Until(() => App.Text(host, "LeftBrakeValue") == "  1.20" && App.Text(host, "RightBrakeValue") == "  0.90");
            Assert.Equal(Entry(80), Title());
            Forces(4, 3.6);
            // The gauges follow the peak. The final values asserted after release are the maximum,
            // 4 and 3.6, and not the release forces.
            Until(() => Gauge("Left_Brake_Gauge") == 4 && Gauge("Right_Brake_Gauge") == 3.6);
            Until(() => Title() == Entry(79));
            Forces(0.2, 0.3);
            Until(() => Title() == Entry(85));

            Assert.False(Relay_Closed(2) || Relay_Closed(3), "motor relays open");
            Assert.Equal("4.00", App.Text(host, "LeftBrakeValue"));
            Assert.Equal("3.60", App.Text(host, "RightBrakeValue"));
            // The expected value is fixed at -5 for 4 kN left against 3.6 kN right.
            Assert.Equal(-5, Gauge("Difference_Brake_Gauge"), 6);
            var result = Results.Instance.Axles[axle];
            Assert.Equal(4, parking ? result.Parking_Left : result.Service_Left, 6);
            Assert.Equal(3.6, parking ? result.Parking_Right : result.Service_Right, 6);
            Assert.True(parking ? result.Parking_Done : result.Service_Done);
            if (!parking)
            {
                // Only service brakes store rolling resistance, which is why parking runs skip
                // these checks.
                Assert.Equal(0.2, result.Rolling_Resistance_Left, 6);
                Assert.Equal(0.3, result.Rolling_Resistance_Right, 6);
            }
            // The background resource is named from the button id. For example, Button_Parking
            // becomes Rounded_Button_Parking_Green when the brake is approved.
            Assert.Equal(button.Replace("Button_", "Rounded_Button_") + "_Green", Background(button));
        }

        [Fact]
        public void Ovality_asked_during_a_brake_measures_the_force_variation_of_each_wheel()
        {
            Start_Brake("Button_Service_Front", 0.2, 0.3);
            Forces(0.9, 0.9);
            Until(() => Title() == Entry(79));

            host.Tap("Button_Ovality");
            Until(() => Title() == Entry(82));
            Forces(0.8, 0.9);
            // Ovality is read as (max − min) / max per wheel: left going from 0.9 to 0.8 gives
            // (0.9 − 0.8) / 0.9 = 11.1%, while right held at 0.9 stays 0.0.
            Until(() => App.Text(host, "LeftBrakeValue") == "11.1" && Gauge("Left_Brake_Gauge") > 11);
            Assert.Equal("0.0", App.Text(host, "RightBrakeValue"));
            Forces(1.0, 0.9);
            Until(() => Title() == Entry(85));

            Assert.False(Relay_Closed(2) || Relay_Closed(3));
            // The later 1.0 becomes the left maximum, giving (1.0 − 0.8) / 1.0 = 20%. The same 1.0
            // is stored as the service force.
            Assert.Equal(20, Results.Instance.Axles[0].Ovalisation_Left, 6);
            Assert.Equal(0, Results.Instance.Axles[0].Ovalisation_Right, 6);
            Assert.Equal(1, Results.Instance.Axles[0].Service_Left, 6);
        }

        [Theory]
        [InlineData("stop")]
        [InlineData("emergency stop")]
        [InlineData("rollers stop")]
        public void Stop_the_emergency_stop_and_stopped_rollers_end_the_brake_and_switch_the_motors_off(string how)
        {
            Start_Brake("Button_Service_Front", 0.2, 0.3);
            Forces(2, 2);
            Until(() => Title() == Entry(80));

            // Setting counter 0 to 0 stops the left roller's pulses, the "rollers stop" case.
            if (how == "stop") host.Tap("Button_Stop_Brake"); else unit.Apply(how == "rollers stop" ? "f 0 0" : "d 7 1");
            // Stop and stopped rollers end on the same title; the emergency stop ends on its own.
            Until(() => Title() == Entry(how == "emergency stop" ? 133 : 84));

            Assert.False(Relay_Closed(2) || Relay_Closed(3), "motor relays open");
            Assert.False(App.Shown(host, "Braketest_Buttons_Layout"));
            Assert.True(App.Shown(host, "Brake_Selection_Buttons_Layout"));
            // An interrupted brake stores nothing, though the last live value stays on screen.
            Assert.False(Results.Instance.Axles[0].Service_Done);
            Assert.Equal("2.00", App.Text(host, "LeftBrakeValue"));
        }

        [Fact]
        public void A_brake_ended_by_stop_is_over_for_an_emergency_stop_after_the_rearm()
        {
            Start_Brake("Button_Service_Front", 0.2, 0.3);
            Forces(2, 2);
            Until(() => Title() == Entry(80));
            host.Tap("Button_Stop_Brake");
            Until(() => BraketesterController.Instance.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start);
            // Re-arming clears the values; only then is the emergency stop raised.
            Until(() => App.Text(host, "LeftBrakeValue") == "");
            unit.Apply("d 7 1");
            Until(() => Title() == Entry(133));
            // The pause gives the emergency stop time to show any values it would restore. None
            // must come back.
            Thread.Sleep(300);
            Assert.Equal("", App.Text(host, "LeftBrakeValue"));
        }

        [Fact]
        public void After_the_results_time_the_tester_rearms_and_the_results_screen_shows_the_table_and_the_curves()
        {
            Start_Brake("Button_Service_Front", 0.2, 0.3);
            Brake(4, 3.6);

            // After RESULTS_DISPLAY_TIME (2 s) the tester returns to waiting for a start, and the
            // values and gauges are reset.
            Until(() => BraketesterController.Instance.BRAKETESTER_STATUS == BraketesterController.Braketester_Status.Vehicle_In_Waiting_Start);
            Until(() => App.Text(host, "LeftBrakeValue") == "" && Gauge("Left_Brake_Gauge") == 0);
            Assert.True(App.Shown(host, "Braketest_Layout"));

            host.Tap("Button_Brake_Results");
            Assert.True(App.Shown(host, "Braketest_Results_Table_Layout"));
            Assert.False(App.Shown(host, "braketest_Results_graphic"));
            // The imbalance is (4 − 3.6) / 4 = 10%. Rows for brakes not measured stay empty, and
            // each row is checked in both the on-screen table and the report.
            foreach (var (id, text) in new[] { ("RollingResistanceFrontLeft", "0.20"), ("RollingResistanceFrontRight", "0.30"), ("MaximumForceFrontLeft", "4.00"),
                ("MaximumForceFrontRight", "3.60"), ("ImbalanceFront", "10"), ("MaximumForceRearLeft", ""), ("ImbalanceParking", ""), ("OvalityFrontLeft", "") })
            {
                Assert.Equal(text, App.Text(host, "Results" + id));
                Assert.Equal(text, App.Text(host, "Report_Results" + id));
            }

            host.Tap("Button_Brake_Table_Results");
            Assert.True(App.Shown(host, "braketest_Results_graphic"));
            // Collects the Y values of each plotted series, in series order, to compare with the
            // stored brake points.
            var curves = host.Run(() => host.Find<PlotView>("braketest_Results_graphic").Model.Series.Cast<LineSeries>().Select(c => c.Points.Select(p => p.Y).ToList()).ToList());
            Assert.Equal(Results.Instance.Axles[0].ServiceLeftBrakePoints, curves[0]);
            Assert.Equal(Results.Instance.Axles[0].ServiceRightBrakePoints, curves[1]);
            Assert.Equal(4, curves[0].Max(), 6);
            // Every series after the front service pair stays empty, because only that brake was
            // run.
            Assert.All(curves.Skip(2), Assert.Empty);
        }

        [Theory]
        [InlineData(0.4)]
        [InlineData(2)]
        public void A_brake_too_weak_or_released_too_soon_is_not_approved(double force)
        {
            Start_Brake("Button_Service_Front", 0.2, 0.3);
            Forces(force, force);
            // The 0.4 kN case never reaches the braking title, so the test just waits 1.5 s, past
            // the 1 s minimum time. The 2 kN case is released as soon as braking is seen, before
            // the minimum time.
            if (force < 0.5) Thread.Sleep(1500); else Until(() => Title() == Entry(80));
            Forces(0.2, 0.3);
            // An unapproved release sends the tester back to the braking prompt instead of ending
            // the brake.
            Until(() => Title() == Entry(78));

            host.Tap("Button_Stop_Brake");
            Assert.Equal(Entry(84), Title());
            Assert.False(Results.Instance.Axles[0].Service_Done);
        }

        [Fact]
        public void An_imbalance_above_the_limit_colours_the_axle_red()
        {
            Start_Brake("Button_Service_Front", 0.2, 0.3);
            Brake(4, 2);

            // At 4 kN against 2 kN the gauge is expected at -25; it is negated to compare a
            // positive number.
            Assert.Equal(25, Gauge("Difference_Brake_Gauge") * -1, 6);
            Assert.Equal("Rounded_Button_Service_Front_Red", Background("Button_Service_Front"));
        }
    }
}
