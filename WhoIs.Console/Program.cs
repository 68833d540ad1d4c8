/*
 * Command-line entry point that parses its arguments with Mono.Options and then prints help, the
 * version, a usage error, or the WHOIS lookup for exactly one domain. Help wins over version, and
 * both win over the lookup. The OptionSet is kept in a static field because PrintUsage reuses it
 * to list option descriptions, so Main must build it before any usage text is written.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using Mono.Options;
using MiniFramework.Reflection;
using MiniFramework.Net;

namespace WhoIs.Console
{
  class Program
  {
    static AssemblyInfo appInfo = new AssemblyInfo(typeof(Program).Assembly);

    private static OptionSet options;

    private static void Main(string[] args)
    {
      bool printHelp = false;
      bool printVersion = false;

      options = new OptionSet()
      {
        { "?|h|help", Properties.Resources.HelpOption, x => printHelp = x != null },
        { "v|version", Properties.Resources.VersionOption,  x => printVersion = x != null }
      };

      List<string> extra = null;
      try
      {
        // Parse returns the arguments that matched no option; these are the candidate domains.
        extra = options.Parse(args);
      }
      catch (OptionException e)
      {
        System.Console.WriteLine();
        System.Console.WriteLine(e.Message);
        PrintUsage();
        return;
      }

      if (printHelp)
      {
        PrintHelp();
        return;
      }

      if (printVersion)
      {
        PrintVersion();
        return;
      }

      // Exactly one leftover argument is required, so "a.com b.com" or no argument at all gives
      // the syntax error.
      if (extra == null || extra.Count != 1)
      {
        System.Console.WriteLine();
        System.Console.WriteLine(Properties.Resources.SyntaxError);
        PrintUsage();
        return;
      }

      PrintLookupResult(extra[0]);
    }

    private static void PrintLookupResult(string domain)
    {
      System.Console.WriteLine();
      // Written without a newline so that SearchEnded finishes the same line once the lookup
      // returns or fails.
      System.Console.Write(Properties.Resources.SearchInProgress);
      System.Console.Write(' ');

      try
      {
        var result = WhoisClient.GetHostInfo(domain);

        System.Console.WriteLine(Properties.Resources.SearchEnded);
        System.Console.WriteLine();

        System.Console.WriteLine(result);

        System.Console.WriteLine();
      }
      catch (ArgumentException)
      {
        System.Console.WriteLine(Properties.Resources.SearchEnded);
        System.Console.WriteLine(Properties.Resources.InvalidDomainError);
        // An ArgumentException is reported as an invalid domain and is followed by the usage text.
        PrintUsage();
      }
      catch (IOException e)
      {
        System.Console.WriteLine(Properties.Resources.SearchEnded);
        // I/O failures print only the exception message, without usage.
        System.Console.WriteLine(e.Message);
        System.Console.WriteLine();
      }
    }

    private static void PrintHelp()
    {
      System.Console.WriteLine();
      System.Console.WriteLine(Properties.Resources.Description);
      PrintUsage();
    }

    private static void PrintUsage()
    {
      System.Console.WriteLine();
      System.Console.WriteLine(Properties.Resources.Usage, appInfo.Title);
      System.Console.WriteLine();
      System.Console.WriteLine(Properties.Resources.Options);
      options.WriteOptionDescriptions(System.Console.Out);
      System.Console.WriteLine();
    }

    private static void PrintVersion()
    {
      System.Console.WriteLine();
      System.Console.WriteLine("{0} {1}", appInfo.Product, appInfo.Version);
      System.Console.WriteLine(string.Format(CultureInfo.CurrentCulture, Properties.Resources.Copyright, appInfo.Copyright));
      System.Console.WriteLine();
    }
  }
}
