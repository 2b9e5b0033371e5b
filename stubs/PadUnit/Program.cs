// Stand-in for the PAD data-acquisition unit: console program around Pad_Unit, inputs set by typed lines.
using System;
using System.Globalization;
using System.Threading;

namespace PadUnit
{
    public static class Program
    {
        /// <summary>
        /// PadUnit &lt;loopback address&gt; &lt;port&gt; [serial]: serves the control link on TCP and
        /// discovery on UDP at address:port, then reads input lines from stdin until "q". With
        /// stdin closed it keeps serving until it is stopped.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: PadUnit <loopback address> <port> [serial]");
                return 2;
            }
            int serial = args.Length > 2 ? int.Parse(args[2], CultureInfo.InvariantCulture) : 1;
            using (var unit = new Pad_Unit(args[0], int.Parse(args[1], CultureInfo.InvariantCulture), serial))
            {
                unit.Log += Console.WriteLine;
                unit.Start();
                Console.WriteLine("PAD unit " + serial + " listening on " + args[0] + ":" + unit.Port + " (TCP control, UDP discovery)");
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
