using System;
using System.ComponentModel;

namespace MiniFramework
{
    /// <summary>
    /// Data of the Shutdown event: a handler may cancel the shutdown or change the exit code.
    /// </summary>
    public class ShutdownEventArgs : CancelEventArgs
    {
        public ShutdownEventArgs(byte exitCode)
        {
            ApplicationExitCode = exitCode;
        }

        public byte ApplicationExitCode { get; set; }
    }

    /// <summary>
    /// Data of the Startup event: the command-line arguments, the program path first.
    /// </summary>
    public class StartupEventArgs : EventArgs
    {
        public StartupEventArgs(string[] args)
        {
            Args = args;
        }

        public string[] Args { get; private set; }
    }
}
