// Stand-in WHOIS server (RFC 3912) for runs and tests, since no WHOIS registry can be reached
// here. It listens on 127.0.0.1 at the port given on its command line; for each connection it
// reads one query line, answers the record of that domain from records.txt beside it, or a
// "No match" line, and closes the connection.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace WhoisServer
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            int port = int.Parse(args[0], CultureInfo.InvariantCulture);
            // Records are separated by blank lines; the first line of each ends with its domain.
            var records = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "records.txt"))
                .Replace("\r\n", "\n")
                .Split(new[] { "\n\n" }, StringSplitOptions.RemoveEmptyEntries)
                .Select(x => x.Trim('\n'))
                .ToArray();

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Listening on 127.0.0.1:{0}", port);

            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                using (var stream = client.GetStream())
                {
                    var query = (new StreamReader(stream, Encoding.ASCII).ReadLine() ?? string.Empty).Trim();
                    var record = records.FirstOrDefault(x => x.Split('\n')[0].Split(':')[1].Trim().Equals(query, StringComparison.OrdinalIgnoreCase));
                    var answer = (record ?? "No match for \"" + query.ToUpperInvariant() + "\".") + "\n";
                    var bytes = Encoding.UTF8.GetBytes(answer.Replace("\n", "\r\n"));
                    stream.Write(bytes, 0, bytes.Length);
                }
            }
        }
    }
}
