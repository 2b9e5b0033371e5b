using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace PAD_Library
{
    /// <summary>
    /// Talks to one PAD unit. Wire format (plain ASCII lines ending in '\n', fields separated by
    /// one space, numbers in invariant culture):
    ///
    /// Control link: TCP to IP:TCP_PORT. Every command below is answered by "OK &lt;COMMAND&gt;" or
    /// "ERR &lt;COMMAND&gt; &lt;text&gt;", except STATUS? which is answered by a STATUS line.
    ///   START &lt;counters_mode&gt; &lt;period_ms&gt;        counters mode (a Counters_Mode name) and counter period
    ///   COUNTERS &lt;counters_mode&gt; &lt;period_ms&gt;     the same, while connected
    ///   RESET_COUNTERS
    ///   STATUS?                                   one status request (sent every GetStatus_Request_Time ms)
    ///   AUTO &lt;ms&gt;                                the unit pushes STATUS every ms; 0 stops
    ///   FAST &lt;channel&gt;                           the unit pushes STATUS every 10 ms; channel &lt; 0 stops
    ///   RELAYS &lt;word&gt;                            bit n set = relay n Opened (as PAD decodes Digital_Output)
    ///   VOUT &lt;volts0&gt; &lt;volts1&gt;                   the two analog outputs
    ///   RELAYS_VOUT &lt;word&gt; &lt;volts0&gt; &lt;volts1&gt;      both in one command
    ///   LED &lt;red 0|1&gt; &lt;green 0|1&gt; &lt;blue 0|1&gt; &lt;None|Slow|Fast&gt;
    ///   SCOPE &lt;channel&gt; &lt;sampling&gt; &lt;interval_us&gt;  the unit pushes SCOPE lines; SCOPE_STOP &lt;channel&gt; &lt;sampling&gt; stops
    ///   FA_RATE &lt;hz&gt;                              fast acquisition rate used when FA_OPEN gives none
    ///   FA_OPEN &lt;hz&gt; &lt;samples&gt; &lt;channels&gt; &lt;buffer_size&gt; &lt;TCP|UDP&gt; &lt;ip&gt; &lt;port&gt;   samples -1 = continuous
    ///   FA_CLOSE
    ///   SETIP &lt;ip&gt; &lt;port&gt; &lt;mac1&gt; &lt;mac2&gt;  and  SETIP_WIFI &lt;ip&gt; &lt;port&gt; &lt;mac1&gt; &lt;mac2&gt;
    /// Unit to client on the control link:
    ///   STATUS &lt;error_code&gt; &lt;a0&gt; .. &lt;a7&gt; &lt;digital_inputs&gt; &lt;digital_outputs&gt; &lt;c0&gt; &lt;c1&gt; &lt;c2&gt; &lt;c3&gt; &lt;remote_command&gt; [error text]
    ///   SCOPE &lt;volts&gt; &lt;volts&gt; ...
    /// Fast acquisition: the client listens on ip:port (TCP) or binds it (UDP); the unit connects or
    /// sends datagrams there, one line per block (TCP) or per datagram (UDP):
    ///   DATA &lt;channels&gt; &lt;samples_per_channel&gt; &lt;volts of channel 0...&gt; &lt;volts of channel 1...&gt; ...
    ///   EMPTY                                     the requested samples are all sent
    /// Discovery: UDP datagram "DISCOVER" or "DISCOVER &lt;serial&gt;" to Discovery_Address:Discovery_Port
    /// (broadcast by default); each unit (the matching one) answers "PAD &lt;serial&gt; &lt;tcp_port&gt; &lt;model&gt;".
    /// </summary>
    public class Pad_Client
    {
        public enum PAD_Models { Pad728, PadRTX, Pad837 }

        public enum TimerStatus { None, SendStatus, Scope, AutoStatus, FastStatus }

        public enum Led_Blink_Modes { None, Slow, Fast }

        public delegate void PADDataEventHandler(PAD_Data e);
        public delegate void PADStatusChangedEventHandler(ConnectionStatus status);
        public delegate void PADScopeEventHandler(List<double> e);
        public delegate void PADFastAdquisitionEventHandler(List<List<double>> e);
        public delegate void PADFastAdquisitionBufferEmpty();
        public delegate void PADWorkingModeHandler(TimerStatus status);
        public delegate void PADLogHandler(string Function, string Log);
        public delegate void PADErrorHandler(string Function, Exception ex);
        public delegate void SetOldPadVoltageHandler(double channel0, double channel1);

        public event PADDataEventHandler PADChanged;
        public event PADStatusChangedEventHandler PADConnectionStatusChanged;
        public event PADScopeEventHandler PADScopeReceived;
        /// <summary>Blocks received over TCP.</summary>
        public event PADFastAdquisitionEventHandler PADFastAdquisitionReceived;
        /// <summary>Blocks received over UDP.</summary>
        public event PADFastAdquisitionEventHandler PADFASTACQUISITIONRECEIVED;
        public event PADFastAdquisitionBufferEmpty PADFastAdquisitionEmpty;
        public event PADWorkingModeHandler PADWorkingModeChanged;
        public event PADLogHandler PADLog;
        public event PADLogHandler PADDebug;
        public event PADErrorHandler PADErrorLog;
        /// <summary>
        /// Raised instead of sending VOUT to a Pad728, which sets its outputs only through RELAYS_VOUT.
        /// </summary>
        public event SetOldPadVoltageHandler SetOldPadVoltageEvent;

        /// <summary>Where Discover_Devices and Get_Device_IP send their datagram.</summary>
        public static IPAddress Discovery_Address = IPAddress.Broadcast;
        public static int Discovery_Port = 1999;
        /// <summary>How long discovery waits for answers, in milliseconds.</summary>
        public static int Discovery_Time = 1000;

        public string IP { get; set; }
        public int TCP_PORT { get; set; } = 1999;
        public PAD_Models Pad_Model { get; set; } = PAD_Models.Pad837;
        /// <summary>Connect and reply timeout in milliseconds.</summary>
        private const int Reply_Timeout = 3000;
        public bool Fast_Acquisition_Running { get; private set; }

        private int getStatusRequestTime;
        /// <summary>
        /// Polling period in milliseconds; zero or less polls at the period given to Start.
        /// </summary>
        public int GetStatus_Request_Time
        {
            get { return getStatusRequestTime; }
            set
            {
                getStatusRequestTime = value;
                pollTimer?.Change(Poll_Period(), Poll_Period());
            }
        }

        private TcpClient tcp;
        private NetworkStream stream;
        private readonly object writeLock = new object();
        private readonly object requestLock = new object();
        private TaskCompletionSource<string> pendingReply;
        private string pendingCommand;
        private BlockingCollection<Action> events;
        private Timer pollTimer;
        private int statusPeriod = 250;
        private TimerStatus mode = TimerStatus.None;
        private volatile bool connected;
        private volatile bool closed;
        private int lost;
        private TcpListener faListener;
        private TcpClient faTcp;
        private UdpClient faUdp;

        public bool IsConnected()
        {
            return connected;
        }

        /// <summary>
        /// Opens the control link and sends START. Raises Connecting, then Connected or the reason
        /// of the failure (NotFound, Timeout or NotConnected), and returns whether the link is up.
        /// </summary>
        public bool Start(Counters_Mode counters_Mode, int periodMs)
        {
            PADConnectionStatusChanged?.Invoke(ConnectionStatus.Connecting);
            closed = false;
            lost = 0;
            statusPeriod = periodMs;
            events = new BlockingCollection<Action>();
            ConnectionStatus failure = ConnectionStatus.NotConnected;
            try
            {
                tcp = new TcpClient();
                Task connecting = tcp.ConnectAsync(IP, TCP_PORT);
                if (!connecting.Wait(Reply_Timeout))
                {
                    failure = ConnectionStatus.Timeout;
                    throw new TimeoutException("No answer from " + IP + ":" + TCP_PORT);
                }
                stream = tcp.GetStream();
                var dispatcher = new Thread(Dispatch_Loop) { IsBackground = true, Name = "Pad_Client events" };
                dispatcher.Start(events);
                var reader = new Thread(Read_Loop) { IsBackground = true, Name = "Pad_Client reader" };
                reader.Start(stream);
                Request("START", counters_Mode, periodMs);
                connected = true;
                PADLog?.Invoke(nameof(Start), "Connected to " + IP + ":" + TCP_PORT);
                PADConnectionStatusChanged?.Invoke(ConnectionStatus.Connected);
                Set_Mode(TimerStatus.SendStatus);
                pollTimer = new Timer(Poll, null, Poll_Period(), Poll_Period());
                return true;
            }
            catch (Exception ex)
            {
                Exception inner = ex is AggregateException ? ex.InnerException : ex;
                if (inner is SocketException se && se.SocketErrorCode == SocketError.HostNotFound) failure = ConnectionStatus.NotFound;
                if (inner is TimeoutException) failure = ConnectionStatus.Timeout;
                closed = true;
                Close_Link();
                PADErrorLog?.Invoke(nameof(Start), inner);
                PADConnectionStatusChanged?.Invoke(failure);
                return false;
            }
        }

        /// <summary>
        /// Closes the link and stops every event of this client. Raises Reconnecting when asked
        /// to, Disconnected otherwise, if the link was up.
        /// </summary>
        public void Disconnect(bool reconnect)
        {
            bool wasConnected = connected;
            closed = true;
            Close_Link();
            PADLog?.Invoke(nameof(Disconnect), "Disconnected from " + IP + ":" + TCP_PORT);
            if (wasConnected)
            {
                PADConnectionStatusChanged?.Invoke(reconnect ? ConnectionStatus.Reconnecting : ConnectionStatus.Disconnected);
            }
        }

        public bool Configure_Counters(Counters_Mode counters_Mode, int periodMs)
        {
            Request("COUNTERS", counters_Mode, periodMs);
            statusPeriod = periodMs;
            return true;
        }

        public bool PAD_Reset_Counter()
        {
            Request("RESET_COUNTERS");
            return true;
        }

        public void StartAutoStatus(short ms)
        {
            Request("AUTO", ms);
            Set_Mode(TimerStatus.AutoStatus);
        }

        public void StopAutoStatus()
        {
            Request("AUTO", 0);
            Set_Mode(TimerStatus.SendStatus);
        }

        public void StartFastStatus(int channel)
        {
            Request("FAST", channel);
            Set_Mode(TimerStatus.FastStatus);
        }

        public void StopFastStatus()
        {
            Request("FAST", -1);
            Set_Mode(TimerStatus.SendStatus);
        }

        public void PAD_ChangeIP(string ip, int port, int mac1, int mac2)
        {
            Request("SETIP", ip, port, mac1, mac2);
        }

        public void PAD_ChangeIPWifi(string ip, int port, int mac1, int mac2)
        {
            Request("SETIP_WIFI", ip, port, mac1, mac2);
        }

        public void PAD_Set_Relays(RelayStatus r0, RelayStatus r1, RelayStatus r2, RelayStatus r3, RelayStatus r4, RelayStatus r5, RelayStatus r6, RelayStatus r7)
        {
            Request("RELAYS", Relay_Word(r0, r1, r2, r3, r4, r5, r6, r7));
        }

        public void PAD_Set_Relays_And_Output_Voltage(RelayStatus r0, RelayStatus r1, RelayStatus r2, RelayStatus r3, RelayStatus r4, RelayStatus r5, RelayStatus r6, RelayStatus r7, double out0, double out1)
        {
            Request("RELAYS_VOUT", Relay_Word(r0, r1, r2, r3, r4, r5, r6, r7), out0, out1);
        }

        public void PAD_Set_Output_Voltage(double out0, double out1)
        {
            if (Pad_Model == PAD_Models.Pad728)
            {
                SetOldPadVoltageEvent?.Invoke(out0, out1);
                return;
            }
            Request("VOUT", out0, out1);
        }

        public void PAD_Change_LED(bool red, bool green, bool blue, Led_Blink_Modes mode)
        {
            Request("LED", red ? 1 : 0, green ? 1 : 0, blue ? 1 : 0, mode);
        }

        public void Start_Scope(int channel, int sampling, int interval)
        {
            Request("SCOPE", channel, sampling, interval);
            Set_Mode(TimerStatus.Scope);
        }

        public void StopScope(int channel, int sampling)
        {
            Request("SCOPE_STOP", channel, sampling);
            Set_Mode(TimerStatus.SendStatus);
        }

        public void PAD_Set_FastAdquisition_Sampling_Rate(int rate)
        {
            Request("FA_RATE", rate);
        }

        /// <summary>
        /// Listens on ip:port (ip "" = this end of the control link, port 0 = any free port) and
        /// asks the unit to stream there.
        /// </summary>
        public bool Open_Fast_Acquisition(int frequency, int samples, int channels, int buffer_size, PAD.Socket_Type socket_type, int port, string ip)
        {
            if (!connected) throw new InvalidOperationException("PAD not connected");
            Close_Fast_Link();
            IPAddress local = string.IsNullOrEmpty(ip) ? ((IPEndPoint)tcp.Client.LocalEndPoint).Address : IPAddress.Parse(ip);
            if (local.IsIPv4MappedToIPv6) local = local.MapToIPv4();
            int localPort;
            if (socket_type == PAD.Socket_Type.TCP)
            {
                faListener = new TcpListener(local, port);
                faListener.Start();
                localPort = ((IPEndPoint)faListener.LocalEndpoint).Port;
                TcpListener listener = faListener;
                new Thread(() => Fast_Tcp_Loop(listener)) { IsBackground = true, Name = "Pad_Client fast TCP" }.Start();
            }
            else
            {
                faUdp = new UdpClient(new IPEndPoint(local, port));
                localPort = ((IPEndPoint)faUdp.Client.LocalEndPoint).Port;
                UdpClient udp = faUdp;
                new Thread(() => Fast_Udp_Loop(udp)) { IsBackground = true, Name = "Pad_Client fast UDP" }.Start();
            }
            try
            {
                Request("FA_OPEN", frequency, samples, channels, buffer_size, socket_type, local, localPort);
            }
            catch
            {
                Close_Fast_Link();
                throw;
            }
            Fast_Acquisition_Running = true;
            return true;
        }

        public void Close_Fast_Acquisition()
        {
            try
            {
                Request("FA_CLOSE");
            }
            finally
            {
                Close_Fast_Link();
            }
        }

        /// <summary>Returns the address of the unit with this serial number, or null if none answers.</summary>
        public IPAddress Get_Device_IP(int serial)
        {
            string key = serial.ToString(CultureInfo.InvariantCulture);
            Dictionary<string, string> found = Discover("DISCOVER " + key, key);
            return found.ContainsKey(key) ? IPAddress.Parse(found[key]) : null;
        }

        /// <summary>Serial number to address of every unit that answers within Discovery_Time.</summary>
        public Dictionary<string, string> Discover_Devices()
        {
            return Discover("DISCOVER", null);
        }

        private Dictionary<string, string> Discover(string question, string wanted)
        {
            var found = new Dictionary<string, string>();
            using (var udp = new UdpClient(0))
            {
                udp.EnableBroadcast = true;
                byte[] datagram = Encoding.ASCII.GetBytes(question);
                udp.Send(datagram, datagram.Length, new IPEndPoint(Discovery_Address, Discovery_Port));
                PADDebug?.Invoke(nameof(Discover), question + " to " + Discovery_Address + ":" + Discovery_Port);
                DateTime end = DateTime.UtcNow.AddMilliseconds(Discovery_Time);
                while (DateTime.UtcNow < end && (wanted == null || !found.ContainsKey(wanted)))
                {
                    int left = (int)(end - DateTime.UtcNow).TotalMilliseconds;
                    if (left <= 0 || !udp.Client.Poll(left * 1000, SelectMode.SelectRead)) break;
                    IPEndPoint from = null;
                    string[] answer = Encoding.ASCII.GetString(udp.Receive(ref from)).Trim().Split(' ');
                    if (answer.Length >= 2 && answer[0] == "PAD")
                    {
                        found[answer[1]] = from.Address.ToString();
                    }
                }
            }
            return found;
        }

        private static int Relay_Word(params RelayStatus[] relays)
        {
            int word = 0;
            for (int i = 0; i < relays.Length; i++)
            {
                if (relays[i] == RelayStatus.Opened) word |= 1 << i;
            }
            return word;
        }

        private int Poll_Period()
        {
            int ms = getStatusRequestTime > 0 ? getStatusRequestTime : statusPeriod;
            return ms > 0 ? ms : 250;
        }

        private void Set_Mode(TimerStatus newMode)
        {
            mode = newMode;
            PADWorkingModeChanged?.Invoke(newMode);
        }

        private void Poll(object state)
        {
            if (!connected || mode != TimerStatus.SendStatus) return;
            try
            {
                Send("STATUS?");
            }
            catch (Exception ex)
            {
                PADErrorLog?.Invoke(nameof(Poll), ex);
                Link_Lost();
            }
        }

        private void Send(string line)
        {
            NetworkStream s = stream;
            if (s == null || closed || lost != 0) throw new InvalidOperationException("PAD not connected");
            byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
            lock (writeLock)
            {
                s.Write(bytes, 0, bytes.Length);
            }
        }

        /// <summary>Sends one command and waits for its OK; ERR, a lost link or no answer throw.</summary>
        private void Request(string command, params object[] args)
        {
            string line = string.Join(" ", new[] { command }.Concat(args.Select(Format)));
            lock (requestLock)
            {
                var reply = new TaskCompletionSource<string>(TaskCreationOptions.RunContinuationsAsynchronously);
                pendingCommand = command;
                pendingReply = reply;
                PADDebug?.Invoke(nameof(Request), line);
                try
                {
                    Send(line);
                    if (!reply.Task.Wait(Reply_Timeout)) throw new TimeoutException("No answer to " + command);
                }
                finally
                {
                    pendingReply = null;
                }
                string answer = reply.Task.Result;
                if (answer == null) throw new IOException("Link lost during " + command);
                if (answer.StartsWith("ERR", StringComparison.Ordinal)) throw new InvalidOperationException(answer);
            }
        }

        private static string Format(object value)
        {
            return value is IFormattable f ? f.ToString(null, CultureInfo.InvariantCulture) : value.ToString();
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private void Read_Loop(object state)
        {
            try
            {
                var reader = new StreamReader((NetworkStream)state, Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    try
                    {
                        Handle_Line(line);
                    }
                    catch (Exception ex)
                    {
                        PADErrorLog?.Invoke(nameof(Handle_Line), ex);
                    }
                }
            }
            catch (Exception ex)
            {
                if (!closed) PADErrorLog?.Invoke(nameof(Read_Loop), ex);
            }
            Link_Lost();
        }

        private void Handle_Line(string line)
        {
            string[] f = line.Split(' ');
            switch (f[0])
            {
                case "STATUS":
                    var data = new PAD_Data
                    {
                        ErrorCode = int.Parse(f[1], CultureInfo.InvariantCulture),
                        Analogic_Inputs = f.Skip(2).Take(8).Select(Number).ToArray(),
                        Digital_Input = int.Parse(f[10], CultureInfo.InvariantCulture),
                        Digital_Output = int.Parse(f[11], CultureInfo.InvariantCulture),
                        Counter0 = ulong.Parse(f[12], CultureInfo.InvariantCulture),
                        Counter1 = ulong.Parse(f[13], CultureInfo.InvariantCulture),
                        Counter2 = ulong.Parse(f[14], CultureInfo.InvariantCulture),
                        Counter3 = ulong.Parse(f[15], CultureInfo.InvariantCulture),
                        Remote_Command = uint.Parse(f[16], CultureInfo.InvariantCulture),
                        Error = string.Join(" ", f.Skip(17))
                    };
                    Raise(() => PADChanged?.Invoke(data));
                    break;
                case "SCOPE":
                    List<double> samples = f.Skip(1).Select(Number).ToList();
                    Raise(() => PADScopeReceived?.Invoke(samples));
                    break;
                case "OK":
                case "ERR":
                    TaskCompletionSource<string> reply = pendingReply;
                    if (reply != null && f.Length > 1 && f[1] == pendingCommand) reply.TrySetResult(line);
                    break;
                default:
                    PADDebug?.Invoke(nameof(Handle_Line), "Unknown line: " + line);
                    break;
            }
        }

        private void Raise(Action action)
        {
            try
            {
                events.Add(action);
            }
            catch (InvalidOperationException)
            {
                // The client is closed: no more events.
            }
        }

        private void Dispatch_Loop(object state)
        {
            foreach (Action action in ((BlockingCollection<Action>)state).GetConsumingEnumerable())
            {
                if (closed) break;
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    try { PADErrorLog?.Invoke(nameof(Dispatch_Loop), ex); } catch { }
                }
            }
        }

        /// <summary>
        /// The unit closed the link or it broke: raises AutoDisconnected and Reconnecting once,
        /// unless the link was closed here or never came up.
        /// </summary>
        private void Link_Lost()
        {
            if (closed || Interlocked.Exchange(ref lost, 1) == 1) return;
            bool wasConnected = connected;
            pendingReply?.TrySetResult(null);
            Close_Link();
            if (wasConnected)
            {
                PADLog?.Invoke(nameof(Link_Lost), "Link to " + IP + ":" + TCP_PORT + " lost");
                Raise(() => PADConnectionStatusChanged?.Invoke(ConnectionStatus.AutoDisconnected));
                Raise(() => PADConnectionStatusChanged?.Invoke(ConnectionStatus.Reconnecting));
            }
            events.CompleteAdding();
        }

        private void Close_Link()
        {
            connected = false;
            pollTimer?.Dispose();
            pollTimer = null;
            Close_Fast_Link();
            try { tcp?.Close(); } catch { }
            stream = null;
            if (closed) events?.CompleteAdding();
        }

        private void Close_Fast_Link()
        {
            Fast_Acquisition_Running = false;
            try { faListener?.Stop(); } catch { }
            try { faTcp?.Close(); } catch { }
            try { faUdp?.Close(); } catch { }
            faListener = null;
            faTcp = null;
            faUdp = null;
        }

        private void Fast_Tcp_Loop(TcpListener listener)
        {
            try
            {
                TcpClient client = listener.AcceptTcpClient();
                faTcp = client;
                var reader = new StreamReader(client.GetStream(), Encoding.ASCII);
                string line;
                while ((line = reader.ReadLine()) != null && Fast_Line(line, false))
                {
                }
            }
            catch (Exception ex)
            {
                if (Fast_Acquisition_Running) PADErrorLog?.Invoke(nameof(Fast_Tcp_Loop), ex);
            }
        }

        private void Fast_Udp_Loop(UdpClient udp)
        {
            try
            {
                IPEndPoint from = null;
                while (Fast_Line(Encoding.ASCII.GetString(udp.Receive(ref from)).Trim(), true))
                {
                }
            }
            catch (Exception ex)
            {
                if (Fast_Acquisition_Running) PADErrorLog?.Invoke(nameof(Fast_Udp_Loop), ex);
            }
        }

        /// <summary>Handles one DATA or EMPTY line; returns false once the stream is over.</summary>
        private bool Fast_Line(string line, bool udp)
        {
            string[] f = line.Split(' ');
            if (f[0] == "EMPTY")
            {
                Close_Fast_Link();
                Raise(() => PADFastAdquisitionEmpty?.Invoke());
                return false;
            }
            if (f[0] != "DATA") return true;
            int channels = int.Parse(f[1], CultureInfo.InvariantCulture);
            int count = int.Parse(f[2], CultureInfo.InvariantCulture);
            var block = new List<List<double>>();
            for (int c = 0; c < channels; c++)
            {
                block.Add(f.Skip(3 + c * count).Take(count).Select(Number).ToList());
            }
            if (udp) Raise(() => PADFASTACQUISITIONRECEIVED?.Invoke(block));
            else Raise(() => PADFastAdquisitionReceived?.Invoke(block));
            return true;
        }
    }
}
