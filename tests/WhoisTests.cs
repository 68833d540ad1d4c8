/*
 * Tests of the WHOIS client and the console program. The client is checked against the local
 * server process for a found record, one under another top-level domain and a "No match" answer,
 * for names it refuses with ArgumentException, and for IOException when no server runs. The
 * console program's Main runs in this process through reflection with its output captured,
 * covering lookup, help, version and mistakes.
 */
using System;
using System.IO;
using System.Reflection;
using MiniFramework.Net;
using Xunit;

namespace Tests
{
    public class WhoisTests
    {
        /// <summary>
        /// Runs the console program's Main and returns what it wrote.
        /// </summary>
        private static string RunConsole(params string[] args)
        {
            // Main is static and not public, so the binding flags must name both; the assembly is
            // loaded by name.
            var main = Assembly.Load("WhoIs.Console").GetType("WhoIs.Console.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            var standardOutput = Console.Out;
            var output = new StringWriter();
            // Output goes to a StringWriter and is restored in finally, even when Main throws and
            // Invoke wraps the exception in TargetInvocationException.
            Console.SetOut(output);
            try
            {
                main.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(standardOutput);
            }
            return output.ToString();
        }

        [Fact]
        public void ClientGetsTheServersAnswer()
        {
            using (new WhoisServer())
            {
                // The name with spaces and mixed case must still find the record.
                Assert.Contains("Name Server: NS2.ZALRENIA.COM", WhoisClient.GetHostInfo(" ZalreNia.COM "));
                Assert.Contains("status:      ACTIVE", WhoisClient.GetHostInfo("boulangerie-dupont.fr"));
                // An unknown name comes back as the server's "No match" line, with the query in
                // upper case.
                Assert.StartsWith("No match for \"NOBODY.COM\".", WhoisClient.GetHostInfo("nobody.com"));
            }
        }

        [Fact]
        public void ClientRejectsMalformedNamesAndUnknownTopLevelDomains()
        {
            // Each name breaks one rule: no extension, an underscore, a hyphen at either end, a
            // doubled hyphen, an empty label, or an unknown top-level domain.
            foreach (var domain in new[] { "zalrenia", "zal_renia.com", "-zalrenia.com", "zalrenia-.com", "zal--renia.com", ".com", "zalrenia.zz" })
                Assert.Throws<ArgumentException>(() => WhoisClient.GetHostInfo(domain));
        }

        [Fact]
        public void ClientReportsAnUnreachableServerAsIOException()
        {
            // No server is started here, so the query cannot connect.
            Assert.Throws<IOException>(() => WhoisClient.GetHostInfo("zalrenia.com"));
        }

        [Fact]
        public void ConsoleLookupPrintsTheRecord()
        {
            using (new WhoisServer())
            {
                var output = RunConsole("zalrenia.com");
                Assert.Contains("Searching the WHOIS database... done.", output);
                Assert.Contains("Domain Name: ZALRENIA.COM", output);
            }
        }

        [Fact]
        public void ConsoleHelpPrintsTheDescriptionUsageAndOptions()
        {
            var output = RunConsole("--help");
            Assert.Contains("Looks a domain name up", output);
            Assert.Contains("Usage: WhoIs.Console [options] domain", output);
            Assert.Contains("-v, --version", output);
        }

        [Fact]
        public void ConsoleVersionPrintsProductVersionAndCopyright()
        {
            var output = RunConsole("-v");
            Assert.Contains("WhoIs 1.0.0.0", output);
            Assert.Contains("Copyright © 2026 Jane Doe. All rights reserved.", output);
            Assert.DoesNotContain("Usage", output);
        }

        [Fact]
        public void ConsoleMistakesPrintTheirMessageAndTheUsage()
        {
            // No argument gives a syntax error, and two names print the usage.
            Assert.Contains("Syntax error", RunConsole());
            Assert.Contains("Usage", RunConsole("zalrenia.com", "zalrenia.fr"));
            var invalid = RunConsole("zal_renia.com");
            Assert.Contains("The domain name is not valid", invalid);
            Assert.Contains("Usage", invalid);
            // With no server, the console prints the same message as the client's IOException, and
            // no usage.
            var unreachable = RunConsole("zalrenia.com");
            Assert.Contains(Assert.Throws<IOException>(() => WhoisClient.GetHostInfo("zalrenia.com")).Message, unreachable);
            Assert.DoesNotContain("Usage", unreachable);
        }
    }
}
