// Stand-in for the PAD unit's SSH service: SCP uploads and downloads of /media/<file> kept in a folder of its own (Microsoft.DevTunnels.Ssh speaks SSH; this file accepts the connections and speaks SCP).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Claims;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.DevTunnels.Ssh;
using Microsoft.DevTunnels.Ssh.Algorithms;
using Microsoft.DevTunnels.Ssh.Events;
using Microsoft.DevTunnels.Ssh.Messages;

namespace PadUnit
{
    /// <summary>
    /// SSH on address:port that runs the exec commands "scp -t" (upload) and "scp -f" (download)
    /// for files directly in /media, which the unit keeps in Folder. Any user and password are
    /// let in, as the unit's account is not what this stand-in plays.
    /// </summary>
    public class Pad_Ssh : IDisposable
    {
        public const string Remote_Folder = "/media";
        public readonly string Address;
        public readonly string Folder;
        public int Port { get; private set; }

        private readonly int requestedPort;
        private IKeyPair hostKey;
        private TcpListener listener;
        private readonly List<Session> sessions = new List<Session>();
        private volatile bool running;

        public event Action<string> Log;

        public Pad_Ssh(string address, int port, string folder)
        {
            Address = address;
            requestedPort = port;
            Folder = Path.GetFullPath(folder);
        }

        /// <summary>Listens at once (port 0 picks a free one); throws when the port can't be had.</summary>
        public void Start()
        {
            Directory.CreateDirectory(Folder);
            // A new host key is made on every Start, so clients see a changed key after each
            // restart, unlike a device that keeps one host key.
            hostKey = SshAlgorithms.PublicKey.ECDsaSha2Nistp256.GenerateKeyPair();
            listener = new TcpListener(IPAddress.Parse(Address), requestedPort);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            running = true;
            new Thread(Accept_Loop) { IsBackground = true, Name = "PAD unit SSH accept" }.Start();
        }

        public void Stop()
        {
            running = false;
            try { listener?.Stop(); } catch { }
            Session[] open;
            lock (sessions) open = sessions.ToArray();
            foreach (Session session in open) session.Dispose();
        }

        public void Dispose()
        {
            Stop();
        }

        private void Accept_Loop()
        {
            while (running)
            {
                try
                {
                    TcpClient client = listener.AcceptTcpClient();
                    var session = new Session(new SshSessionConfiguration(), new TraceSource("PAD unit SSH", SourceLevels.Off)) { Credentials = new SshServerCredentials(hostKey) };
                    session.Authenticating += (s, e) => e.AuthenticationTask = Task.FromResult(new ClaimsPrincipal(new ClaimsIdentity("PAD")));
                    session.ChannelOpening += (s, e) => e.Channel.Request += (c, r) => Channel_Request(e.Channel, r);
                    session.Closed += (s, e) =>
                    {
                        lock (sessions) sessions.Remove(session);
                        client.Close();
                    };
                    lock (sessions) sessions.Add(session);
                    Task.Run(() => Connect(session, client));
                }
                catch (Exception)
                {
                    // Stop closed the listener.
                }
            }
        }

        private async Task Connect(Session session, TcpClient client)
        {
            try
            {
                await session.ConnectAsync(client.GetStream()).ConfigureAwait(false);
                Log?.Invoke("SSH client " + client.Client.RemoteEndPoint + " connected");
            }
            catch (Exception ex)
            {
                Log?.Invoke("SSH connection refused: " + ex.Message);
                session.Dispose();
                client.Close();
            }
        }

        /// <summary>A server session that answers the client's channel close with its own, as SSH asks (RFC 4254 5.3).</summary>
        private class Session : SshServerSession
        {
            public Session(SshSessionConfiguration config, TraceSource trace) : base(config, trace)
            {
            }

            protected override async Task HandleMessageAsync(SshMessage message, CancellationToken cancellation)
            {
                if (message is ChannelCloseMessage close)
                {
                    SshChannel channel = Channels.FirstOrDefault(c => c.ChannelId == close.RecipientChannel);
                    if (channel != null && !channel.IsClosed) await channel.CloseAsync(cancellation).ConfigureAwait(false);
                }
                await base.HandleMessageAsync(message, cancellation).ConfigureAwait(false);
            }
        }

        private void Channel_Request(SshChannel channel, SshRequestEventArgs<ChannelRequestMessage> e)
        {
            if (e.RequestType != "exec") return;
            string command = e.Request.ConvertTo<CommandRequestMessage>().Command;
            List<string> words = Shell_Words(command);
            if (words.Count < 2 || words[0] != "scp" || !(words.Contains("-t") || words.Contains("-f"))) return;
            e.IsAuthorized = true;
            e.ResponseContinuation = _ => Task.Run(() => Scp(channel, words));
        }

        /// <summary>Splits a command line as a POSIX shell does for plain words and '…' / "…" quoting.</summary>
        private static List<string> Shell_Words(string command)
        {
            var words = new List<string>();
            var word = new StringBuilder();
            bool inWord = false;
            char quote = '\0';
            for (int i = 0; i < command.Length; i++)
            {
                char c = command[i];
                if (quote == '\'')
                {
                    if (c == '\'') quote = '\0'; else word.Append(c);
                }
                else if (quote == '"')
                {
                    if (c == '"') quote = '\0';
                    else if (c == '\\' && i + 1 < command.Length && "\"\\$`".IndexOf(command[i + 1]) >= 0) word.Append(command[++i]);
                    else word.Append(c);
                }
                else if (c == ' ' || c == '\t')
                {
                    if (inWord) words.Add(word.ToString());
                    word.Clear();
                    inWord = false;
                }
                else
                {
                    inWord = true;
                    if (c == '\'' || c == '"') quote = c;
                    else if (c == '\\' && i + 1 < command.Length) word.Append(command[++i]);
                    else word.Append(c);
                }
            }
            if (inWord) words.Add(word.ToString());
            return words;
        }

        /// <summary>The unit's file for a remote path directly in /media, or null.</summary>
        private string Local_Path(string remote)
        {
            string name = remote.StartsWith(Remote_Folder + "/", StringComparison.Ordinal) ? remote.Substring(Remote_Folder.Length + 1) : "";
            if (name.Length == 0 || name.Contains('/') || name == "." || name == "..") return null;
            return Path.Combine(Folder, name);
        }

        private void Scp(SshChannel channel, List<string> words)
        {
            uint status = 1;
            string remote = words[words.Count - 1];
            var stream = new SshStream(channel);
            try
            {
                status = words.Contains("-t") ? Receive(stream, remote, words.Contains("-d")) : Send(stream, remote);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException || ex is SshConnectionException || ex is FormatException)
            {
                Log?.Invoke("SCP " + remote + " broken off: " + ex.Message);
            }
            // As sshd does when the command ends: exit status and close, before the stream goes.
            try { channel.CloseAsync(status).Wait(3000); } catch (Exception) { }
            stream.Dispose();
        }

        /// <summary>scp -t: the client sends "C&lt;mode&gt; &lt;length&gt; &lt;name&gt;" records, each followed by its bytes and a 0.</summary>
        private uint Receive(SshStream stream, string remote, bool intoFolder)
        {
            stream.WriteByte(0);
            string line;
            while ((line = Read_Line(stream)) != null)
            {
                if (line.StartsWith("T", StringComparison.Ordinal))
                {
                    // The T record's times are acknowledged but not applied, where standard scp -p
                    // sets the file's times from them.
                    stream.WriteByte(0);
                    continue;
                }
                string[] f = line.Split(new[] { ' ' }, 3);
                if (!line.StartsWith("C", StringComparison.Ordinal) || f.Length < 3)
                {
                    // Directory records (D, E) from a recursive upload end here as fatal, where
                    // standard scp creates the folders.
                    return Refuse(stream, "scp: unexpected record \"" + line + "\"", 2);
                }
                long length = long.Parse(f[1], CultureInfo.InvariantCulture);
                string target = intoFolder || remote == Remote_Folder || remote == Remote_Folder + "/" ? remote.TrimEnd('/') + "/" + f[2] : remote;
                string local = Local_Path(target);
                if (local == null)
                {
                    return Refuse(stream, "scp: " + target + ": No such file or directory", 1);
                }
                stream.WriteByte(0);
                using (var file = File.Create(local))
                {
                    Copy(stream, file, length);
                }
                if (stream.ReadByte() != 0) return 1;
                stream.WriteByte(0);
                Log?.Invoke("SCP received " + target + " (" + length + " bytes)");
            }
            return 0;
        }

        /// <summary>scp -f: after the client's 0, sends one "C0644 &lt;length&gt; &lt;name&gt;" record, the bytes and a 0.</summary>
        private uint Send(SshStream stream, string remote)
        {
            string local = Local_Path(remote);
            if (stream.ReadByte() != 0) return 1;
            if (local == null || !File.Exists(local))
            {
                return Refuse(stream, "scp: " + remote + ": No such file or directory", 1);
            }
            byte[] content = File.ReadAllBytes(local);
            // The mode sent is always 0644, where standard scp sends the file's own mode.
            Write(stream, "C0644 " + content.Length.ToString(CultureInfo.InvariantCulture) + " " + Path.GetFileName(local) + "\n");
            if (stream.ReadByte() != 0) return 1;
            stream.Write(content, 0, content.Length);
            stream.WriteByte(0);
            if (stream.ReadByte() != 0) return 1;
            Log?.Invoke("SCP sent " + remote + " (" + content.Length + " bytes)");
            return 0;
        }

        /// <summary>Sends an SCP error record (1 = error, 2 = fatal) and returns the exit status 1.</summary>
        private uint Refuse(SshStream stream, string message, byte level)
        {
            Log?.Invoke(message);
            stream.WriteByte(level);
            Write(stream, message + "\n");
            return 1;
        }

        private static void Write(SshStream stream, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            stream.Write(bytes, 0, bytes.Length);
        }

        private static string Read_Line(SshStream stream)
        {
            var bytes = new List<byte>();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n') return Encoding.UTF8.GetString(bytes.ToArray());
                bytes.Add((byte)b);
            }
            return null;
        }

        private static void Copy(SshStream from, Stream to, long length)
        {
            byte[] buffer = new byte[32768];
            while (length > 0)
            {
                int n = from.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
                if (n <= 0) throw new IOException("the link closed before the file's end");
                to.Write(buffer, 0, n);
                length -= n;
            }
        }
    }
}
