using System;
using System.Configuration;
using System.Diagnostics;

namespace Tests
{
    /// <summary>
    /// Runs the stand-in WHOIS server at the port of the tests' WhoisServer setting.
    /// </summary>
    internal sealed class WhoisServer : IDisposable
    {
        private readonly Process process;

        public WhoisServer()
        {
            var port = ConfigurationManager.AppSettings["WhoisServer"].Split(':')[1];
            process = Process.Start(new ProcessStartInfo("mono", "whois-server.exe " + port)
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
                WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory
            });
            // The server says so once it listens.
            process.StandardOutput.ReadLine();
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
