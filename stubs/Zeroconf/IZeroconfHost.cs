// Stand-in for the Zeroconf library's host result types (a host found by DNS-SD and the services it announces).
using System.Collections.Generic;

namespace Zeroconf
{
    public interface IZeroconfHost
    {
        string DisplayName { get; }
        string Id { get; }
        string IPAddress { get; }
        IReadOnlyList<string> IPAddresses { get; }
        IReadOnlyDictionary<string, IService> Services { get; }
    }

    /// <summary>
    /// Lacks the library's Ttl property.
    /// </summary>
    public interface IService
    {
        string Name { get; }
        string ServiceName { get; }
        int Port { get; }
        IReadOnlyList<IReadOnlyDictionary<string, string>> Properties { get; }
    }

    class ZeroconfHost : IZeroconfHost
    {
        public string DisplayName { get; set; }
        public string Id { get; set; }
        public string IPAddress { get { return IPAddresses.Count > 0 ? IPAddresses[0] : null; } }
        public List<string> Addresses { get; } = new List<string>();
        public IReadOnlyList<string> IPAddresses { get { return Addresses; } }
        public Dictionary<string, IService> ServiceTable { get; } = new Dictionary<string, IService>();
        public IReadOnlyDictionary<string, IService> Services { get { return ServiceTable; } }
        public override string ToString() { return DisplayName + " " + IPAddress; }
    }

    class Service : IService
    {
        public string Name { get; set; }
        public string ServiceName { get; set; }
        public int Port { get; set; }
        public List<IReadOnlyDictionary<string, string>> PropertyList { get; } = new List<IReadOnlyDictionary<string, string>>();
        public IReadOnlyList<IReadOnlyDictionary<string, string>> Properties { get { return PropertyList; } }
    }
}
