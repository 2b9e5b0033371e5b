// Stand-in for the PAD data-acquisition unit: serves Pad_Client's line format (see PAD_Library/src/Pad_Client.cs) on TCP and answers discovery on UDP.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace PadUnit
{
    /// <summary>
    /// One unit: 8 analog inputs (volts), 8 digital inputs, 8 relays, 2 analog outputs, 4 counters
    /// and an RGB LED. The control link is TCP at address:port, discovery is UDP at the same
    /// address and port number. Inputs are set by Apply (typed lines).
    /// </summary>
    public class Pad_Unit : IDisposable
    {
        public const string Usage =
            "Input lines:\n" +
            "  a <channel 0-7> <volts>     set an analog input, e.g. \"a 0 2.5\"\n" +
            "  d <word 0-255>              set the eight digital inputs as bits, e.g. \"d 5\" = inputs 0 and 2 high\n" +
            "  d <input 0-7> <0|1>         set one digital input\n" +
            "  p <counter 0-3> <pulses>    add pulses to a counter\n" +
            "  f <counter 0-3> <hz>        pulse a counter continuously at hz (0 stops)\n" +
            "  s                           show the unit's state\n" +
            "  h                           show this help\n" +
            "  q                           quit";

        public const int Channels = 8;
        public readonly string Address;
        public readonly int Serial;
        public readonly string Model = "PadRTX";
        public int Port { get; private set; }

        private readonly object state = new object();
        private readonly double[] analog = new double[Channels];
        private int digitalInputs;
        /// <summary>Bit n set = relay n open; all open at power-up.</summary>
        public int Relays { get; private set; } = 0xFF;
        public double[] Output_Voltages { get; private set; } = new double[2];
        /// <summary>Red, green, blue on/off and blink mode, e.g. "1 0 0 Slow".</summary>
        public string Led { get; private set; } = "0 0 0 None";
        public string Wired_Address { get; private set; } = "";
        public string Wifi_Address { get; private set; } = "";
        private int fastRate = 1000;

        private readonly ulong[] totals = new ulong[4];
        private readonly ulong[] atTick = new ulong[4];
        private readonly ulong[] lastPeriod = new ulong[4];
        private readonly double[] rates = new double[4];
        private readonly double[] carry = new double[4];
        /// <summary>Counting (total since reset), Frequency (Hz over the last period) or Indexed (pulses in the last period).</summary>
        private readonly string[] counterModes = { "Counting", "Counting", "Counting", "Counting" };
        private int counterPeriod = 250;
        private Timer counterTimer;

        private readonly int requestedPort;
        private TcpListener listener;
        private UdpClient discovery;
        private readonly List<Session> sessions = new List<Session>();
        private volatile bool running;

        public event Action<string> Log;

        public Pad_Unit(string address, int port, int serial = 1)
        {
            Address = address;
            requestedPort = port;
            Serial = serial;
        }

        public void Start()
        {
            IPAddress ip = IPAddress.Parse(Address);
            for (int attempt = 0; ; attempt++)
            {
                listener = new TcpListener(ip, requestedPort);
                listener.Start();
                Port = ((IPEndPoint)listener.LocalEndpoint).Port;
                try
                {
                    discovery = new UdpClient(new IPEndPoint(ip, Port));
                    break;
                }
                catch (SocketException) when (requestedPort == 0 && attempt < 5)
                {
                    // The free TCP port is taken on UDP: pick another one.
                    listener.Stop();
                }
            }
            running = true;
            counterTimer = new Timer(Counter_Tick, null, counterPeriod, counterPeriod);
            new Thread(Accept_Loop) { IsBackground = true, Name = "PAD unit accept" }.Start();
            new Thread(Discovery_Loop) { IsBackground = true, Name = "PAD unit discovery" }.Start();
        }

        /// <summary>Closes every control link but keeps listening, as a unit that drops its link.</summary>
        public void Drop_Connections()
        {
            Session[] open;
            lock (sessions)
            {
                open = sessions.ToArray();
            }
            foreach (Session session in open)
            {
                session.Close();
            }
        }

        public void Stop()
        {
            running = false;
            try { listener?.Stop(); } catch { }
            try { discovery?.Close(); } catch { }
            counterTimer?.Dispose();
            Drop_Connections();
        }

        public void Dispose()
        {
            Stop();
        }

        /// <summary>Applies one typed input line (see Usage) and returns what to print.</summary>
        public string Apply(string line)
        {
            string[] f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
            if (f.Length == 0) return "";
            try
            {
                lock (state)
                {
                    switch (f[0])
                    {
                        case "a":
                            analog[Int(f[1])] = Number(f[2]);
                            return "analog input " + f[1] + " = " + Format(analog[Int(f[1])]) + " V";
                        case "d":
                            if (f.Length == 2)
                            {
                                digitalInputs = Int(f[1]) & 0xFF;
                            }
                            else
                            {
                                int bit = 1 << Int(f[1]);
                                if (bit > 0x80) throw new ArgumentOutOfRangeException("input", "inputs are 0-7");
                                digitalInputs = Int(f[2]) != 0 ? digitalInputs | bit : digitalInputs & ~bit;
                            }
                            return "digital inputs = " + Convert.ToString(digitalInputs, 2).PadLeft(8, '0') + " (input 7 .. input 0)";
                        case "p":
                            totals[Int(f[1])] += ulong.Parse(f[2], CultureInfo.InvariantCulture);
                            return "counter " + f[1] + " total = " + totals[Int(f[1])];
                        case "f":
                            rates[Int(f[1])] = Number(f[2]);
                            return "counter " + f[1] + " pulses at " + f[2] + " Hz";
                        case "s":
                            return Describe();
                        case "h":
                        case "?":
                            return Usage;
                        default:
                            return "unknown line \"" + line.Trim() + "\"; h shows the syntax";
                    }
                }
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException || ex is OverflowException)
            {
                return "bad line \"" + line.Trim() + "\": " + ex.Message + "; h shows the syntax";
            }
        }

        public string Describe()
        {
            lock (state)
            {
                var relayText = Enumerable.Range(0, 8).Select(i => i + ":" + ((Relays & (1 << i)) != 0 ? "open" : "closed"));
                return "serial " + Serial + " (" + Model + ") at " + Address + ":" + Port + "\n" +
                    "  analog inputs (V): " + string.Join(" ", analog.Select(Format)) + "\n" +
                    "  digital inputs: " + Convert.ToString(digitalInputs, 2).PadLeft(8, '0') + "\n" +
                    "  relays: " + string.Join(" ", relayText) + "\n" +
                    "  analog outputs (V): " + Format(Output_Voltages[0]) + " " + Format(Output_Voltages[1]) + "\n" +
                    "  counters: " + string.Join(" ", Enumerable.Range(0, 4).Select(i => Counter_Value(i) + " (" + counterModes[i] + ")")) + ", period " + counterPeriod + " ms\n" +
                    "  LED (r g b blink): " + Led + "\n" +
                    "  new wired address: " + Wired_Address + ", new Wi-Fi address: " + Wifi_Address;
            }
        }

        private static int Int(string text)
        {
            return int.Parse(text, CultureInfo.InvariantCulture);
        }

        private static double Number(string text)
        {
            return double.Parse(text, CultureInfo.InvariantCulture);
        }

        private static string Format(double value)
        {
            return value.ToString(CultureInfo.InvariantCulture);
        }

        private void Counter_Tick(object ignored)
        {
            lock (state)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Pulses come from the rates typed with f, not from input edges as on a real
                    // unit; the fraction carries over, e.g. 3 Hz with a 250 ms period adds 0.75 a
                    // tick, so the total rises 0, 1, 1, 1 over four ticks (carry .75, .5, .25, 0),
                    // 3 per second.
                    carry[i] += rates[i] * counterPeriod / 1000.0;
                    double whole = Math.Floor(carry[i]);
                    totals[i] += (ulong)whole;
                    carry[i] -= whole;
                    lastPeriod[i] = totals[i] - atTick[i];
                    atTick[i] = totals[i];
                }
            }
        }

        private ulong Counter_Value(int i)
        {
            switch (counterModes[i])
            {
                case "Frequency":
                    return lastPeriod[i] * 1000 / (ulong)counterPeriod;
                case "Indexed":
                    return lastPeriod[i];
                default:
                    return totals[i];
            }
        }

        /// <summary>Takes a Counters_Mode name: All_/First_/Second_/Third_/Fourth_ Counting or Frequency, or Indexed.</summary>
        private void Set_Counters(string mode, int period)
        {
            string[] names = { "First", "Second", "Third", "Fourth" };
            string[] parts = mode.Split('_');
            lock (state)
            {
                if (mode == "Indexed")
                {
                    for (int i = 0; i < 4; i++) counterModes[i] = "Indexed";
                }
                else if (parts.Length == 2 && (parts[1] == "Counting" || parts[1] == "Frequency") && (parts[0] == "All" || names.Contains(parts[0])))
                {
                    for (int i = 0; i < 4; i++)
                    {
                        if (parts[0] == "All" || names[i] == parts[0]) counterModes[i] = parts[1];
                    }
                }
                else
                {
                    throw new FormatException("unknown counters mode " + mode);
                }
                if (period > 0)
                {
                    counterPeriod = period;
                    counterTimer.Change(period, period);
                }
            }
        }

        private string Status_Line()
        {
            lock (state)
            {
                return "STATUS 0 " + string.Join(" ", analog.Select(Format)) + " " + digitalInputs + " " + Relays + " " +
                    string.Join(" ", Enumerable.Range(0, 4).Select(i => Counter_Value(i).ToString(CultureInfo.InvariantCulture))) + " 0";
            }
        }

        private double Volts(int channel)
        {
            lock (state)
            {
                return channel < Channels ? analog[channel] : 0;
            }
        }

        /// <summary>Runs one control command and returns the answer line.</summary>
        private string Command(Session session, string line)
        {
            string[] f = line.Split(' ');
            try
            {
                switch (f[0])
                {
                    case "STATUS?":
                        return Status_Line();
                    case "START":
                    case "COUNTERS":
                        Set_Counters(f[1], Int(f[2]));
                        break;
                    case "RESET_COUNTERS":
                        lock (state)
                        {
                            Array.Clear(totals, 0, 4);
                            Array.Clear(atTick, 0, 4);
                            Array.Clear(lastPeriod, 0, 4);
                            Array.Clear(carry, 0, 4);
                        }
                        break;
                    case "AUTO":
                        session.Push_Status(Int(f[1]));
                        break;
                    case "FAST":
                        if (Int(f[1]) >= Channels) throw new ArgumentOutOfRangeException("channel");
                        session.Push_Status(Int(f[1]) < 0 ? 0 : 10);
                        break;
                    case "RELAYS":
                        Relays = Int(f[1]) & 0xFF;
                        break;
                    case "VOUT":
                        Output_Voltages = new[] { Number(f[1]), Number(f[2]) };
                        break;
                    case "RELAYS_VOUT":
                        Output_Voltages = new[] { Number(f[2]), Number(f[3]) };
                        Relays = Int(f[1]) & 0xFF;
                        break;
                    case "LED":
                        if (!new[] { "None", "Slow", "Fast" }.Contains(f[4])) throw new FormatException("unknown blink mode " + f[4]);
                        Led = Int(f[1]) + " " + Int(f[2]) + " " + Int(f[3]) + " " + f[4];
                        break;
                    case "SCOPE":
                        if (Int(f[1]) < 0 || Int(f[1]) >= Channels) throw new ArgumentOutOfRangeException("channel");
                        session.Scope(Int(f[1]), Int(f[3]));
                        break;
                    case "SCOPE_STOP":
                        session.Scope(-1, 0);
                        break;
                    case "FA_RATE":
                        fastRate = Int(f[1]);
                        break;
                    case "FA_OPEN":
                        int hz = Int(f[1]) > 0 ? Int(f[1]) : fastRate;
                        int channels = Int(f[3]);
                        if (channels < 1 || channels > Channels) throw new ArgumentOutOfRangeException("channels");
                        session.Open_Fast(hz, long.Parse(f[2], CultureInfo.InvariantCulture), channels, Int(f[4]), f[5] == "UDP", new IPEndPoint(IPAddress.Parse(f[6]), Int(f[7])));
                        break;
                    case "FA_CLOSE":
                        session.Close_Fast();
                        break;
                    case "SETIP":
                        Wired_Address = f[1] + ":" + Int(f[2]) + " mac " + Int(f[3]) + " " + Int(f[4]);
                        break;
                    case "SETIP_WIFI":
                        Wifi_Address = f[1] + ":" + Int(f[2]) + " mac " + Int(f[3]) + " " + Int(f[4]);
                        break;
                    default:
                        return "ERR " + f[0] + " unknown command";
                }
                Log?.Invoke("< " + line);
                return "OK " + f[0];
            }
            catch (Exception ex) when (ex is FormatException || ex is IndexOutOfRangeException || ex is ArgumentException || ex is OverflowException || ex is SocketException)
            {
                Log?.Invoke("< " + line + " refused: " + ex.Message);
                return "ERR " + f[0] + " " + ex.Message.Replace('\n', ' ');
            }
        }

        private void Accept_Loop()
        {
            while (running)
            {
                try
                {
                    var session = new Session(this, listener.AcceptTcpClient());
                    lock (sessions)
                    {
                        sessions.Add(session);
                    }
                    Log?.Invoke("client " + session.Remote + " connected");
                    new Thread(session.Run) { IsBackground = true, Name = "PAD unit session" }.Start();
                }
                catch (Exception)
                {
                    // Stop closed the listener.
                }
            }
        }

        private void Discovery_Loop()
        {
            while (running)
            {
                try
                {
                    IPEndPoint from = null;
                    string[] f = Encoding.ASCII.GetString(discovery.Receive(ref from)).Trim().Split(' ');
                    if (f[0] == "DISCOVER" && (f.Length == 1 || f[1] == Serial.ToString(CultureInfo.InvariantCulture)))
                    {
                        byte[] answer = Encoding.ASCII.GetBytes("PAD " + Serial + " " + Port + " " + Model);
                        discovery.Send(answer, answer.Length, from);
                        Log?.Invoke("answered discovery from " + from);
                    }
                }
                catch (Exception)
                {
                    // Stop closed the socket, or a datagram could not be answered.
                }
            }
        }

        /// <summary>One control link: its pushed status and scope streams and its fast acquisition.</summary>
        private class Session
        {
            private readonly Pad_Unit unit;
            private readonly TcpClient client;
            private readonly NetworkStream stream;
            private readonly object writeLock = new object();
            private Timer statusTimer;
            private Timer scopeTimer;
            private CancellationTokenSource fast;
            public readonly string Remote;

            public Session(Pad_Unit unit, TcpClient client)
            {
                this.unit = unit;
                this.client = client;
                stream = client.GetStream();
                Remote = client.Client.RemoteEndPoint.ToString();
            }

            public void Run()
            {
                try
                {
                    var reader = new StreamReader(stream, Encoding.ASCII);
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        Write(unit.Command(this, line.Trim()));
                    }
                }
                catch (Exception)
                {
                    // The link was closed.
                }
                Close();
            }

            public void Write(string line)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + "\n");
                lock (writeLock)
                {
                    stream.Write(bytes, 0, bytes.Length);
                }
            }

            private void Write_Or_Close(string line)
            {
                try
                {
                    Write(line);
                }
                catch (Exception)
                {
                    Close();
                }
            }

            /// <summary>Pushes a status line every ms; 0 stops.</summary>
            public void Push_Status(int ms)
            {
                statusTimer?.Dispose();
                statusTimer = ms > 0 ? new Timer(_ => Write_Or_Close(unit.Status_Line()), null, ms, ms) : null;
            }

            /// <summary>Every 100 ms sends the samples of one channel taken every interval_us; channel &lt; 0 stops.</summary>
            public void Scope(int channel, int interval_us)
            {
                scopeTimer?.Dispose();
                scopeTimer = null;
                if (channel < 0) return;
                // Every sample repeats the channel's set voltage rather than a waveform sampled
                // over time; the count is 100 ms worth of samples clamped to 1..1000, e.g. 1000 µs
                // gives 100, 50 µs gives 2000 clamped to 1000, and 0 counts as 1 µs, so 1000.
                int count = Math.Clamp(100000 / Math.Max(1, interval_us), 1, 1000);
                scopeTimer = new Timer(_ =>
                {
                    string volts = Format(unit.Volts(channel));
                    Write_Or_Close("SCOPE " + string.Join(" ", Enumerable.Repeat(volts, count)));
                }, null, 100, 100);
            }

            public void Open_Fast(int hz, long samples, int channels, int buffer_size, bool udp, IPEndPoint to)
            {
                Close_Fast();
                var cancel = new CancellationTokenSource();
                fast = cancel;
                new Thread(() => Fast_Loop(hz, samples, channels, buffer_size, udp, to, cancel.Token)) { IsBackground = true, Name = "PAD unit fast acquisition" }.Start();
            }

            public void Close_Fast()
            {
                fast?.Cancel();
                fast = null;
            }

            /// <summary>
            /// Sends blocks of hz/10 samples per channel (fewer if buffer_size holds fewer) at the
            /// pace of hz, then EMPTY once samples per channel are sent (never for samples &lt; 0).
            /// </summary>
            private void Fast_Loop(int hz, long samples, int channels, int buffer_size, bool udp, IPEndPoint to, CancellationToken cancel)
            {
                TcpClient tcp = null;
                UdpClient datagrams = null;
                try
                {
                    if (udp)
                    {
                        datagrams = new UdpClient(to.AddressFamily);
                    }
                    else
                    {
                        tcp = new TcpClient(to.AddressFamily);
                        tcp.Connect(to);
                    }
                    unit.Log?.Invoke("fast acquisition to " + to + (udp ? " (UDP)" : " (TCP)"));
                    int perBlock = Math.Max(1, hz / 10);
                    if (buffer_size > 0) perBlock = Math.Min(perBlock, Math.Max(1, buffer_size / channels));
                    long sent = 0;
                    while (!cancel.IsCancellationRequested && (samples < 0 || sent < samples))
                    {
                        int n = samples < 0 ? perBlock : (int)Math.Min(perBlock, samples - sent);
                        var line = new StringBuilder("DATA " + channels + " " + n);
                        for (int c = 0; c < channels; c++)
                        {
                            // Each block repeats each channel's set voltage n times instead of
                            // samples taken at hz as on a real unit; e.g. hz 1000 with buffer_size
                            // 200 over 4 channels gives blocks of min(100, 50) = 50 and a 50 ms
                            // wait after each.
                            string volts = " " + Format(unit.Volts(c));
                            for (int i = 0; i < n; i++) line.Append(volts);
                        }
                        Send_Fast(tcp, datagrams, to, line.ToString());
                        sent += n;
                        cancel.WaitHandle.WaitOne(Math.Max(1, n * 1000 / hz));
                    }
                    if (!cancel.IsCancellationRequested) Send_Fast(tcp, datagrams, to, "EMPTY");
                }
                catch (Exception ex)
                {
                    unit.Log?.Invoke("fast acquisition to " + to + " ended: " + ex.Message);
                }
                finally
                {
                    tcp?.Close();
                    datagrams?.Close();
                }
            }

            private static void Send_Fast(TcpClient tcp, UdpClient datagrams, IPEndPoint to, string line)
            {
                byte[] bytes = Encoding.ASCII.GetBytes(line + (tcp != null ? "\n" : ""));
                if (tcp != null) tcp.GetStream().Write(bytes, 0, bytes.Length);
                else datagrams.Send(bytes, bytes.Length, to);
            }

            public void Close()
            {
                bool removed;
                lock (unit.sessions)
                {
                    removed = unit.sessions.Remove(this);
                }
                statusTimer?.Dispose();
                scopeTimer?.Dispose();
                Close_Fast();
                try { client.Close(); } catch { }
                if (removed) unit.Log?.Invoke("client " + Remote + " disconnected");
            }
        }
    }
}
