// Stand-in for the PAD data-acquisition unit: console program around Pad_Unit, inputs set by typed lines.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace PadUnit
{
    public static class Program
    {
        public const string Command_Line = "usage: PadUnit <loopback address> <port> [serial] [--ssh-port <port>] [--media <folder>] [--mdns]";

        /// <summary>
        /// PadUnit &lt;loopback address&gt; &lt;port&gt; [serial]: serves the control link on TCP and
        /// discovery on UDP at address:port, SCP over SSH at address:22 (--ssh-port another port,
        /// 0 a free one) for /media files kept in --media (default: PadUnit-&lt;serial&gt;/media
        /// in the temp folder), and with --mdns announces itself over mDNS. Then it reads input
        /// lines from stdin until "q"; with stdin closed it keeps serving until it is stopped.
        /// </summary>
        public static int Main(string[] args)
        {
            var positional = new List<string>();
            int sshPort = 22;
            string media = null;
            bool announce = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--ssh-port" && i + 1 < args.Length) sshPort = int.Parse(args[++i], CultureInfo.InvariantCulture);
                else if (args[i] == "--media" && i + 1 < args.Length) media = args[++i];
                else if (args[i] == "--mdns") announce = true;
                else if (args[i].StartsWith("--", StringComparison.Ordinal)) positional.Add(null);
                else positional.Add(args[i]);
            }
            if (positional.Count < 2 || positional.Count > 3 || positional.Contains(null))
            {
                Console.Error.WriteLine(Command_Line);
                return 2;
            }
            int serial = positional.Count > 2 ? int.Parse(positional[2], CultureInfo.InvariantCulture) : 1;
            media = media ?? Path.Combine(Path.GetTempPath(), "PadUnit-" + serial, "media");
            using (var unit = new Pad_Unit(positional[0], int.Parse(positional[1], CultureInfo.InvariantCulture), serial))
            using (var ssh = new Pad_Ssh(positional[0], sshPort, media))
            {
                unit.Log += Console.WriteLine;
                ssh.Log += Console.WriteLine;
                unit.Start();
                Console.WriteLine("PAD unit " + serial + " listening on " + positional[0] + ":" + unit.Port + " (TCP control, UDP discovery)");
                try
                {
                    ssh.Start();
                    Console.WriteLine("SSH (SCP of " + Pad_Ssh.Remote_Folder + "/<file>, kept in " + ssh.Folder + ") on " + positional[0] + ":" + ssh.Port);
                }
                catch (Exception ex)
                {
                    Console.Error.WriteLine("SSH not started on port " + sshPort + ": " + ex.Message);
                }
                if (announce)
                {
                    try
                    {
                        var mdns = new Pad_Mdns(positional[0], serial, ssh.Port != 0 ? ssh.Port : sshPort);
                        mdns.Start();
                        Console.WriteLine("mDNS: announcing " + mdns.Instance_Name + "." + Pad_Mdns.Service_Type + ".local at " + positional[0]);
                    }
                    catch (Exception ex)
                    {
                        Console.Error.WriteLine("mDNS not started: " + ex.Message);
                    }
                }
                Console.WriteLine(Pad_Unit.Usage);
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    if (line.Trim() == "q") return 0;
                    string answer = unit.Apply(line);
                    if (answer.Length > 0) Console.WriteLine(answer);
                }
                Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
