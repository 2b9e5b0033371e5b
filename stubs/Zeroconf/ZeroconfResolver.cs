// Stand-in for the Zeroconf library's resolver: DNS-SD browse and resolve over multicast DNS (Makaretu.Dns.Multicast does the network work).
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Makaretu.Dns;

namespace Zeroconf
{
    public static class ZeroconfResolver
    {
        const string AllServices = "_services._dns-sd._udp.local";

        /// <summary>Asks the network which service types are announced; key = service type, element = address of a host announcing it.</summary>
        public static async Task<ILookup<string, string>> BrowseDomainsAsync(TimeSpan scanTime = default(TimeSpan), int retries = 2, int retryDelayMilliseconds = 2000,
            Action<string, string> callback = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var found = new List<KeyValuePair<string, string>>();
            await Query(new[] { AllServices }, scanTime, retries, retryDelayMilliseconds, (message, from) =>
            {
                foreach (var ptr in message.Answers.OfType<PTRRecord>().Where(r => Same(r.Name, AllServices)))
                {
                    var pair = new KeyValuePair<string, string>(Trim(ptr.DomainName), from);
                    lock (found)
                    {
                        if (found.Contains(pair)) continue;
                        found.Add(pair);
                    }
                    callback?.Invoke(pair.Key, pair.Value);
                }
            }, cancellationToken).ConfigureAwait(false);
            lock (found) return found.ToLookup(p => p.Key, p => p.Value);
        }

        /// <summary>Resolves the hosts announcing any of the given service types, with their addresses and services.</summary>
        public static async Task<IReadOnlyList<IZeroconfHost>> ResolveAsync(IEnumerable<string> protocols, TimeSpan scanTime = default(TimeSpan), int retries = 2,
            int retryDelayMilliseconds = 2000, Action<IZeroconfHost> callback = null, CancellationToken cancellationToken = default(CancellationToken))
        {
            var wanted = protocols.Select(p => p.TrimEnd('.')).Distinct(StringComparer.OrdinalIgnoreCase).ToArray();
            var hosts = new Dictionary<string, ZeroconfHost>(StringComparer.OrdinalIgnoreCase);
            await Query(wanted, scanTime, retries, retryDelayMilliseconds, (message, from) =>
            {
                var records = message.Answers.Concat(message.AdditionalRecords).ToList();
                foreach (var ptr in records.OfType<PTRRecord>().Where(r => wanted.Any(w => Same(r.Name, w))))
                {
                    var srv = records.OfType<SRVRecord>().FirstOrDefault(r => r.Name.Equals(ptr.DomainName));
                    var addresses = srv == null ? new List<string>() :
                        records.OfType<AddressRecord>().Where(r => r.Name.Equals(srv.Target)).Select(r => r.Address.ToString()).ToList();
                    if (addresses.Count == 0) addresses.Add(from);
                    var service = new Service { Name = Trim(ptr.Name), ServiceName = ptr.DomainName.Labels.FirstOrDefault(), Port = srv == null ? 0 : srv.Port };
                    foreach (var txt in records.OfType<TXTRecord>().Where(r => r.Name.Equals(ptr.DomainName)))
                        service.PropertyList.Add(txt.Strings.Select(s => s.Split(new[] { '=' }, 2)).GroupBy(kv => kv[0])
                            .ToDictionary(g => g.Key, g => g.First().Length > 1 ? g.First()[1] : ""));
                    ZeroconfHost host;
                    bool added = false;
                    lock (hosts)
                    {
                        if (!hosts.TryGetValue(addresses[0], out host))
                        {
                            host = new ZeroconfHost { Id = addresses[0], DisplayName = service.ServiceName };
                            host.Addresses.AddRange(addresses);
                            hosts.Add(addresses[0], host);
                            added = true;
                        }
                        host.ServiceTable[service.Name] = service;
                    }
                    if (added) callback?.Invoke(host);
                }
            }, cancellationToken).ConfigureAwait(false);
            lock (hosts) return hosts.Values.Cast<IZeroconfHost>().ToList();
        }

        /// <summary>
        /// The retries and retryDelayMilliseconds arguments have no effect in this stub, whereas
        /// the library uses them to retry its network request.
        /// </summary>
        static async Task Query(IEnumerable<string> names, TimeSpan scanTime, int retries, int retryDelayMilliseconds,
            Action<Message, string> onAnswer, CancellationToken cancellationToken)
        {
            if (scanTime == default(TimeSpan)) scanTime = TimeSpan.FromSeconds(2);
            using (var mdns = new MulticastService())
            {
                mdns.AnswerReceived += (s, e) => onAnswer(e.Message, e.RemoteEndPoint.Address.ToString());
                mdns.Start();
                try
                {
                    // The query goes out once; answers are gathered for the scan time.
                    foreach (var name in names) mdns.SendQuery(name, DnsClass.IN, DnsType.PTR);
                    await Task.Delay(scanTime, cancellationToken).ConfigureAwait(false);
                }
                finally
                {
                    mdns.Stop();
                }
            }
        }

        static bool Same(DomainName name, string text) { return name.Equals(new DomainName(text)); }

        static string Trim(DomainName name) { return name.ToString().TrimEnd('.') + "."; }
    }
}
