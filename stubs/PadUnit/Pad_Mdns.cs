// Stand-in for the PAD unit's mDNS announcement: the unit's DNS-SD service named "PADRTX-B-" and its serial at the unit's address (Makaretu.Dns.Multicast does the network work).
using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using Makaretu.Dns;

namespace PadUnit
{
    /// <summary>
    /// Announces and answers for the instance "PADRTX-B-&lt;serial, five digits&gt;" of the SSH
    /// service type, with an address record of the unit's address. Multicast goes out on every
    /// interface that is up, so it starts only where loopback is the only one.
    /// </summary>
    public class Pad_Mdns : IDisposable
    {
        public const string Service_Type = "_ssh._tcp";
        public readonly string Instance_Name;
        private readonly ServiceProfile profile;
        private MulticastService mdns;
        private ServiceDiscovery discovery;

        public Pad_Mdns(string address, int serial, int port)
        {
            Instance_Name = "PADRTX-B-" + serial.ToString("D5", CultureInfo.InvariantCulture);
            profile = new ServiceProfile(Instance_Name, Service_Type, (ushort)port, new[] { IPAddress.Parse(address) });
        }

        /// <summary>Throws when an interface other than loopback is up, so no multicast leaves the machine.</summary>
        public void Start()
        {
            if (NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                throw new InvalidOperationException("mDNS runs only where loopback is the only interface up (a network namespace of its own, see README)");
            mdns = new MulticastService();
            discovery = new ServiceDiscovery(mdns);
            discovery.Advertise(profile);
            mdns.Start();
        }

        public void Stop()
        {
            discovery?.Dispose();
            mdns?.Stop();
        }

        public void Dispose()
        {
            Stop();
        }
    }
}
