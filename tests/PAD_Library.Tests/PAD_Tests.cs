/*
 * Drives PAD against a Pad_Unit listening on loopback, and checks status frames, relays, output
 * voltages, counters, LED, address changes, status modes, scope, fast acquisition, discovery and
 * reconnection. Each test gets a new unit and PAD from the constructor, and Dispose disconnects
 * PAD before stopping the unit. Every connection status PAD raises is queued in statuses from
 * construction on, so Wait_For also sees statuses raised during Connect. Next_Status subscribes
 * per call and sees only frames that arrive after it.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using PAD_Library;
using PadUnit;
using Xunit;

namespace PAD_Library.Tests
{
    /// <summary>PAD as PAD_Manager drives it, against the unit stand-in on a free loopback port.</summary>
    public class PAD_Tests : IDisposable
    {
        private const int Wait_Ms = 5000;
        /// <summary>
        /// Port 0 lets the system choose a free port, read back as unit.Port after Start; 4242 is
        /// the serial number the discovery test expects the unit to answer with.
        /// </summary>
        private readonly Pad_Unit unit = new Pad_Unit("127.0.0.1", 0, 4242);
        private readonly PAD pad;
        private readonly BlockingCollection<ConnectionStatus> statuses = new BlockingCollection<ConnectionStatus>();

        public PAD_Tests()
        {
            unit.Start();
            pad = new PAD("127.0.0.1", unit.Port);
            pad.PADConnectionStatusChanged += s => statuses.Add(s);
        }

        public void Dispose()
        {
            pad.Disconnect();
            unit.Stop();
        }

        private bool Connect(Counters_Mode mode = Counters_Mode.All_Counting)
        {
            return pad.Connect(mode, 20);
        }

        private PAD_Data Next_Status(Func<PAD_Data, bool> match)
        {
            var found = new TaskCompletionSource<PAD_Data>(TaskCreationOptions.RunContinuationsAsynchronously);
            // TrySetResult, not SetResult, because further matching frames can arrive before the
            // handler is removed and must not throw.
            PAD.PADDataEventHandler handler = d => { if (match(d)) found.TrySetResult(d); };
            pad.PADChanged += handler;
            try
            {
                // Fails after Wait_Ms without a matching frame; the finally still removes the
                // handler so it doesn't keep firing in later calls.
                Assert.True(found.Task.Wait(Wait_Ms), "no matching status frame");
                return found.Task.Result;
            }
            finally
            {
                pad.PADChanged -= handler;
            }
        }

        /// <summary>Takes statuses until every wanted one has been seen.</summary>
        private void Wait_For(params ConnectionStatus[] wanted)
        {
            // Duplicates in wanted collapse, and order is not checked: Connected taken before
            // Connecting still satisfies the set.
            var missing = new HashSet<ConnectionStatus>(wanted);
            // One deadline of 2 * Wait_Ms = 10 s covers all the statuses together rather than each
            // take.
            DateTime end = DateTime.UtcNow.AddMilliseconds(2 * Wait_Ms);
            while (missing.Count > 0)
            {
                // Math.Max keeps the remaining time at 0 or above once the deadline has passed,
                // since TryTake reads -1 as wait forever. Each status taken is consumed, and one
                // not in the set is dropped, so a later Wait_For can't see it.
                Assert.True(statuses.TryTake(out ConnectionStatus s, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)), "missing " + string.Join(", ", missing));
                missing.Remove(s);
            }
        }

        [Fact]
        public void Status_frame_carries_the_units_volts_inputs_and_counters()
        {
            // Each Apply line sets one value on the unit that the assertions read back: analog
            // inputs 0 and 7, digital input 5 and counter 1.
            unit.Apply("a 0 1.25");
            unit.Apply("a 7 -3.5");
            unit.Apply("d 5");
            unit.Apply("p 1 12");
            Assert.True(Connect());
            Wait_For(ConnectionStatus.Connecting, ConnectionStatus.Connected);

            PAD_Data data = Next_Status(d => true);

            Assert.Equal(8, data.Analogic_Inputs.Length);
            Assert.Equal(1.25, data.Analogic_Inputs[0]);
            Assert.Equal(-3.5, data.Analogic_Inputs[7]);
            Assert.Equal(5, data.Digital_Input);
            // The test expects input value 5 to show presence 0 and 2 set and presence 1 clear.
            Assert.True(data.Presence_0 && !data.Presence_1 && data.Presence_2);
            Assert.Equal(12UL, data.Counter1);
        }

        [Fact]
        public void Relays_are_set_and_read_back_and_a_relay_passed_as_None_keeps_its_state()
        {
            Assert.True(Connect());
            Next_Status(d => d.Digital_Output == 0xFF);

            // Relay 1 gets None, so it keeps its state; the next frame must read back 0xFA, with
            // relay 0 closed.
            pad.SetRelays(PAD.RelayAction.Close, PAD.RelayAction.None, PAD.RelayAction.Close);
            Next_Status(d => d.Digital_Output == 0xFA);
            Assert.Equal(RelayStatus.Closed, pad.Relay_0);

            // Lasts_State leaves relay 0 closed from the last call, while relay 2 is switched to
            // opened.
            pad.SetRelays(PAD.RelayAction.Lasts_State, PAD.RelayAction.ON, PAD.RelayAction.OFF);
            Next_Status(d => d.Digital_Output == 0xFC);
            Assert.Equal(RelayStatus.Closed, pad.Relay_0);
            Assert.Equal(RelayStatus.Opened, pad.Relay_2);
        }

        [Fact]
        public void Output_voltages_reach_the_unit_and_a_Pad728_sends_them_with_the_cached_relays()
        {
            Assert.True(Connect());
            pad.SetOutputVoltage(2.5, 7.25);
            Assert.Equal(new[] { 2.5, 7.25 }, unit.Output_Voltages);

            // After switching to Pad728 the test connects again and sets eight relays; the voltage
            // command that follows must leave the unit's relays at the 0xFE just read back.
            pad.Pad_Model = PAD.PAD_Models.Pad728;
            Assert.True(Connect());
            pad.SetRelays(PAD.RelayAction.Close, PAD.RelayAction.Open, PAD.RelayAction.Open, PAD.RelayAction.Open, PAD.RelayAction.Open, PAD.RelayAction.Open, PAD.RelayAction.Open, PAD.RelayAction.Open);
            Next_Status(d => d.Digital_Output == 0xFE);
            pad.SetOutputVoltage(1, 2);
            Assert.Equal(new[] { 1.0, 2.0 }, unit.Output_Voltages);
            Assert.Equal(0xFE, unit.Relays);
        }

        [Fact]
        public void Counters_reset()
        {
            unit.Apply("p 0 7");
            Assert.True(Connect());
            Next_Status(d => d.Counter0 == 7);

            // Reset_Counters returns true here, and a following frame must show counter 0 back at
            // 0 after the earlier 7.
            Assert.True(pad.Reset_Counters());

            Next_Status(d => d.Counter0 == 0);
        }

        [Fact]
        public void Configure_Counters_switches_a_counter_to_frequency()
        {
            unit.Apply("f 2 40");
            Assert.True(Connect());

            // After the switch to Third_Frequency, counter 2 must report the 40 set by "f 2 40".
            Assert.True(pad.Configure_Counters(Counters_Mode.Third_Frequency, 100));

            Next_Status(d => d.Counter2 == 40);
        }

        [Fact]
        public void Led_colour_and_blink_mode_reach_the_unit()
        {
            Assert.True(Connect());

            pad.Change_Led_Color(true, false, true, PAD.Led_Blink_Modes.Fast_Blinking);

            Assert.Equal("1 0 1 Fast", unit.Led);
        }

        [Fact]
        public void ChangeIp_reaches_the_unit_and_is_kept_for_the_next_connect()
        {
            Assert.True(Connect());

            // The wired change passes 1 and 2 after the port, which the unit shows as "mac 1 2";
            // the Wi-Fi change passes neither and shows "mac 0 0". pad.port ends as 2002 because
            // the last change is kept for the next connect.
            pad.ChangeIp("127.0.0.1", 2001, 1, 2);
            pad.ChangeIPWifi("127.0.0.1", 2002);

            Assert.Equal("127.0.0.1:2001 mac 1 2", unit.Wired_Address);
            Assert.Equal("127.0.0.1:2002 mac 0 0", unit.Wifi_Address);
            Assert.Equal(2002, pad.port);
        }

        [Fact]
        public void Auto_and_fast_status_push_frames_and_set_the_working_mode()
        {
            pad.GetStatusRequestTime(60000);
            Assert.True(Connect());
            Assert.Equal(PAD.WorkingMode.SendStatus, pad.CurrentWorkingMode);

            pad.StartAutoStatus(20);
            Assert.Equal(PAD.WorkingMode.AutoStatus, pad.CurrentWorkingMode);
            Next_Status(d => true);
            pad.StopAutoStatus();

            pad.StartFastStatus(0);
            Assert.Equal(PAD.WorkingMode.FastStatus, pad.CurrentWorkingMode);
            Next_Status(d => true);
            pad.StopFastStatus();
            Assert.Equal(PAD.WorkingMode.SendStatus, pad.CurrentWorkingMode);
        }

        [Fact]
        public void Scope_delivers_samples_of_the_channel()
        {
            unit.Apply("a 3 1.5");
            Assert.True(Connect());
            List<double> samples = null;
            var received = new ManualResetEventSlim();
            pad.PADScopeReceived += s => { samples = s; received.Set(); };

            pad.StartScope(3, 0, 1000);

            Assert.Equal(PAD.WorkingMode.Scope, pad.CurrentWorkingMode);
            Assert.True(received.Wait(Wait_Ms));
            Assert.Equal(Enumerable.Repeat(1.5, 100), samples);
            pad.StopScope(3, 0);
            Assert.Equal(PAD.WorkingMode.SendStatus, pad.CurrentWorkingMode);
        }

        [Theory]
        [InlineData(PAD.Socket_Type.TCP)]
        [InlineData(PAD.Socket_Type.UDP)]
        public void Fast_acquisition_delivers_the_samples_then_reports_the_buffer_empty(PAD.Socket_Type socket_type)
        {
            unit.Apply("a 0 0.5");
            unit.Apply("a 1 4");
            Assert.True(Connect());
            var blocks = new ConcurrentQueue<List<List<double>>>();
            var empty = new ManualResetEventSlim();
            pad.PADFastAdquisitionReceived += b => blocks.Enqueue(b);
            pad.PADFastAdquisitionEmpty += () => empty.Set();

            // Per the assertions, 250 samples on each of 2 channels are expected: every block
            // holds one list per channel, and the channel 0 list counts sum to 250 across blocks.
            Assert.True(pad.Start_Fast_Adquisition(1000, 250, 2, 10240, socket_type, 0, "127.0.0.1"));
            Assert.True(pad.Is_Fast_Acquisition_Running());

            // The blocks are read only after the empty event, and acquisition must have stopped by
            // then.
            Assert.True(empty.Wait(Wait_Ms));
            Assert.Equal(250, blocks.Sum(b => b[0].Count));
            Assert.All(blocks, b => Assert.Equal(2, b.Count));
            Assert.All(blocks.SelectMany(b => b[0]), v => Assert.Equal(0.5, v));
            Assert.All(blocks.SelectMany(b => b[1]), v => Assert.Equal(4, v));
            Assert.False(pad.Is_Fast_Acquisition_Running());
        }

        [Theory]
        [InlineData(PAD.Socket_Type.TCP)]
        [InlineData(PAD.Socket_Type.UDP)]
        public void Fast_acquisition_without_an_address_streams_to_this_end_of_the_link(PAD.Socket_Type socket_type)
        {
            Assert.True(Connect());
            var empty = new ManualResetEventSlim();
            pad.PADFastAdquisitionEmpty += () => empty.Set();

            Assert.True(pad.Start_Fast_Adquisition(1000, 10, 1, 10240, socket_type, 0));

            Assert.True(empty.Wait(Wait_Ms));
        }

        [Fact]
        public void Discovery_and_IP_by_serial_find_the_unit()
        {
            // Pad_Client's discovery settings are static; they are pointed here at loopback and at
            // the unit's port.
            Pad_Client.Discovery_Address = IPAddress.Loopback;
            Pad_Client.Discovery_Port = unit.Port;
            Pad_Client.Discovery_Time = 300;

            Dictionary<string, string> found = pad.Discover_Devices();

            Assert.Equal("127.0.0.1", found["4242"]);
            Assert.Equal(IPAddress.Loopback, pad.Get_Device_IP(4242));
            Assert.Null(pad.Get_Device_IP(4243));
        }

        [Fact]
        public void After_the_unit_drops_the_link_PAD_reports_it_and_connects_again()
        {
            Assert.True(Connect());
            Wait_For(ConnectionStatus.Connected);

            // The unit drops the link but stays running. The statuses must show the drop noticed,
            // a reconnection and a new connection, and a status frame must follow.
            unit.Drop_Connections();

            Wait_For(ConnectionStatus.AutoDisconnected, ConnectionStatus.Reconnecting, ConnectionStatus.Connected);
            Assert.True(pad.isConnected());
            Next_Status(d => true);
        }

        [Fact]
        public void UnableToReconnect_when_the_unit_stays_away_under_a_limit()
        {
            pad.Reconnection = PAD.Reconnection_Options.UseConfiguredLimit;
            // With the limit at 1, stopping the unit must give a failed attempt and then
            // UnableToReconnect.
            pad.ReconnectionAttemptsLimit = 1;
            Assert.True(Connect());
            Wait_For(ConnectionStatus.Connected);

            unit.Stop();

            Wait_For(ConnectionStatus.Reconnecting, ConnectionStatus.NotConnected, ConnectionStatus.UnableToReconnect);
            // A separate call is needed because Wait_For drops statuses it isn't waiting for:
            // Disconnected must arrive after the other three have all been taken, or this wait
            // times out.
            Wait_For(ConnectionStatus.Disconnected);
            Assert.False(pad.isConnected());
        }

        [Fact]
        public void Each_allowed_attempt_is_made_and_a_later_connection_reconnects_again()
        {
            pad.Reconnection = PAD.Reconnection_Options.UseConfiguredLimit;
            pad.ReconnectionAttemptsLimit = 2;
            Assert.True(Connect());
            Wait_For(ConnectionStatus.Connected);

            unit.Stop();
            int failed = 0;
            // s starts as Reconnecting only so the loop is entered. Each pass takes a status, then
            // the update adds 1 if it was NotConnected, until UnableToReconnect is taken. With the
            // limit at 2, the count must be 2.
            for (ConnectionStatus s = ConnectionStatus.Reconnecting; s != ConnectionStatus.UnableToReconnect; failed += s == ConnectionStatus.NotConnected ? 1 : 0)
                Assert.True(statuses.TryTake(out s, 2 * Wait_Ms), "no UnableToReconnect");
            Assert.Equal(2, failed);

            // The restarted unit may listen on another port, so pad.port is updated before
            // connecting again.
            unit.Start();
            pad.port = unit.Port;
            Assert.True(Connect());
            Next_Status(d => true);
            unit.Drop_Connections();
            Wait_For(ConnectionStatus.Reconnecting, ConnectionStatus.Connected);
        }

        [Fact]
        public void Connecting_where_nothing_listens_returns_false()
        {
            // Binding to port 0 and stopping at once yields a port with nothing listening on it.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int free = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            pad.port = free;

            Assert.False(pad.Connect(Counters_Mode.Indexed, 20));

            Wait_For(ConnectionStatus.NotConnected);
            Assert.False(pad.isConnected());
        }

        [Fact]
        public void Commands_while_disconnected_fail_without_reaching_the_unit()
        {
            var failed = new List<string>();
            pad.PADDebug += (function, ex) => failed.Add(function);

            pad.SetRelays(PAD.RelayAction.Close);
            pad.ChangeIp("127.0.0.1", 2001);
            Assert.False(pad.Reset_Counters());
            Assert.False(pad.Start_Fast_Adquisition(1000, 10, 1, 10240, PAD.Socket_Type.TCP, 0, "127.0.0.1"));
            // Change_Led_Color throws instead, so it is absent from the expected names below.
            Assert.ThrowsAny<InvalidOperationException>(() => pad.Change_Led_Color(true, true, true, PAD.Led_Blink_Modes.No_Blinking));

            Assert.Equal(new[] { "SetRelays", "ChangeIp", "Reset_Counters", "Start_Fast_Adquisition" }, failed);
            // An unchanged pad.port and relays still at 0xFF show that neither ChangeIp nor
            // SetRelays reached the unit or PAD's kept address.
            Assert.Equal(unit.Port, pad.port);
            Assert.Equal(0xFF, unit.Relays);
        }
    }
}
