using System;
using System.Collections.Generic;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;

namespace MiniFramework.Net
{
    /// <summary>
    /// Asks the WHOIS server of a domain's top-level domain (RFC 3912) about that domain.
    /// </summary>
    public static class WhoisClient
    {
        private const int Port = 43;

        private static readonly Dictionary<string, string> knownServers = new Dictionary<string, string>
        {
            { "be", "whois.dns.be" },
            { "ca", "whois.cira.ca" },
            { "ch", "whois.nic.ch" },
            { "com", "whois.verisign-grs.com" },
            { "de", "whois.denic.de" },
            { "eu", "whois.eu" },
            { "fr", "whois.nic.fr" },
            { "it", "whois.nic.it" },
            { "net", "whois.verisign-grs.com" },
            { "nl", "whois.domain-registry.nl" },
            { "org", "whois.pir.org" },
            { "uk", "whois.nic.uk" },
            { "us", "whois.nic.us" }
        };

        /// <summary>
        /// The WHOIS server host of each top-level domain.
        /// </summary>
        public static IDictionary<string, string> KnownServers
        {
            get { return knownServers; }
        }

        /// <summary>
        /// The server's answer about the domain, such as "example.com".
        /// </summary>
        /// <exception cref="ArgumentException">The domain is malformed or its top-level domain is unknown.</exception>
        /// <exception cref="IOException">The server can't be reached or the connection fails.</exception>
        public static string GetHostInfo(string domain)
        {
            domain = (domain ?? string.Empty).Trim().ToLowerInvariant();

            var match = Regex.Match(domain, @"^([a-z\d]+(-[a-z\d]+)*\.)+([a-z]+)$");
            string host;
            if (!match.Success || !knownServers.TryGetValue(match.Groups[3].Value, out host))
                throw new ArgumentException(string.Format(CultureInfo.CurrentCulture, "'{0}' is not a domain name of a known top-level domain.", domain), "domain");

            int port = Port;
            // The setting "host:port" points every query at one server, such as a local one.
            var server = ConfigurationManager.AppSettings["WhoisServer"];
            if (!string.IsNullOrEmpty(server))
            {
                var parts = server.Split(':');
                host = parts[0];
                port = int.Parse(parts[1], CultureInfo.InvariantCulture);
            }

            try
            {
                using (var client = new TcpClient(host, port))
                using (var stream = client.GetStream())
                {
                    var query = Encoding.ASCII.GetBytes(domain + "\r\n");
                    stream.Write(query, 0, query.Length);

                    using (var reader = new StreamReader(stream, Encoding.UTF8))
                        return reader.ReadToEnd();
                }
            }
            catch (SocketException e)
            {
                throw new IOException(e.Message, e);
            }
        }
    }
}
