/*
 * Command-line tool that either prints the mobile broadband connection status or asks the
 * ConnectionInterface singleton to connect with an APN, username, password and authentication
 * protocol. An optional leading -d or --debug flag sends Trace output to the console and is
 * removed before the other checks. After that, a lone -s or --status prints the status, exactly
 * four arguments start a connection, and anything else prints usage and returns -1. The outcome of
 * status and connection runs is printed rather than returned, so both return 0.
 */
namespace DeviceControlMbn
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Reflection;
    using MbnConnection;
    using MbnApi;

    /// <summary>
    /// Main program.
    /// </summary>
    internal class Program
    {
        /// <summary>
        /// Number of command arguments.
        /// </summary>
        private static readonly int NUM_OF_ARGS = 4;

        /// <summary>
        /// Main program.
        /// </summary>
        /// <param name="args">Arguments specified for executing this command.</param>
        /// <returns>Zero.</returns>
        private static int Main(string[] args)
        {
            var argsList = new List<string>(args);

            ////  Check for debug flag.
            if (1 <= argsList.Count)
            {
                // The debug flag is recognised only in the first position, so "apn -d ..." treats
                // -d as data.
                if (argsList[0].Equals("--debug", StringComparison.OrdinalIgnoreCase)
                    || argsList[0].Equals("-d", StringComparison.OrdinalIgnoreCase))
                {
                    // Removing the flag keeps the count positional, e.g. "-d myapn user pass
                    // MBN_AUTH_PROTOCOL_PAP" leaves exactly 4 arguments.
                    argsList.RemoveAt(0);
                    Trace.Listeners.Add(new TextWriterTraceListener(Console.Out));
                }
            }

            ////  Check for status flag.
            if (argsList.Count == 1)
            {
                // With the count fixed at 1, these Any calls only test that single argument, so
                // "-d -s" also reaches WriteStatus.
                if (argsList.Any(s => s.Equals("--status", StringComparison.OrdinalIgnoreCase))
                    || argsList.Any(s => s.Equals("-s", StringComparison.OrdinalIgnoreCase)))
                {
                    ////  Write status.
                    WriteStatus();
                    return 0;
                }
            }

            // For example, three arguments, or -s combined with other arguments, end here with
            // usage and -1.
            if (argsList.Count != NUM_OF_ARGS)
            {
                WriteUsage();
                return -1;
            }

            string apn = argsList[0];
            string username = argsList[1];
            string password = argsList[2];
            // An unrecognised protocol name is not an error; it silently becomes
            // MBN_AUTH_PROTOCOL_NONE.
            MBN_AUTH_PROTOCOL authProtocol = GetAuthProtocol(argsList[3]);

            bool result;
            result = ConnectionInterface.Instance.Connect(apn, username, password, authProtocol);

            {
                ////  Report connection result.
                if (result)
                {
                    Console.WriteLine("Result: Succeeded");
                }
                else
                {
                    Console.WriteLine("Result: Failed");
                }
            }

            // A failed connection still returns 0; only the printed Result line tells success from
            // failure.
            return 0;
        }

        /// <summary>
        /// Writes connection status.
        /// </summary>
        private static void WriteStatus()
        {
            bool isConnected;
            string profileName;
            bool result;
            // The out values are read only when GetStatus returns true; a false result is reported
            // as Unavailable.
            result = ConnectionInterface.Instance.GetStatus(out isConnected, out profileName);

            if (!result)
            {
                Console.WriteLine("Status: Unavailable");
                return;
            }

            if (!isConnected)
            {
                Console.WriteLine("Status: Disconnected");
                return;
            }

            Console.WriteLine("Status: Connected");
            // A profile name is printed only in the connected case.
            Console.WriteLine("Profile: " + profileName);

        }

        /// <summary>
        /// Writes usage of this command.
        /// </summary>
        private static void WriteUsage()
        {
            Console.WriteLine("usage:");
            // The usage text uses the assembly name, so it follows the built executable's name.
            Console.WriteLine("  " + Assembly.GetExecutingAssembly().GetName().Name + ".exe -s");
            Console.WriteLine("  " + Assembly.GetExecutingAssembly().GetName().Name + ".exe [-d] <APN> <Username> <Password> <Auth Protocol>");
        }

        /// <summary>
        /// Gets an authentication protocol.
        /// </summary>
        /// <param name="str">An authentication protocol in string.</param>
        /// <returns>An authentication protocol value for API.</returns>
        private static MBN_AUTH_PROTOCOL GetAuthProtocol(string str)
        {
            MBN_AUTH_PROTOCOL authProtocol = MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_NONE;

            // Upper-casing makes the match case-insensitive, so "mbn_auth_protocol_chap" matches,
            // but short forms such as "PAP" fall through to the default.
            switch (str.ToUpper())
            {
                case "MBN_AUTH_PROTOCOL_PAP":
                    authProtocol = MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_PAP;
                    break;
                case "MBN_AUTH_PROTOCOL_CHAP":
                    authProtocol = MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_CHAP;
                    break;
                case "MBN_AUTH_PROTOCOL_MSCHAPV2":
                    authProtocol = MBN_AUTH_PROTOCOL.MBN_AUTH_PROTOCOL_MSCHAPV2;
                    break;
                // Empty or unknown text keeps the NONE value set above.
                default:
                    ////  Use a default value.
                    break;
            }

            return authProtocol;
        }
    }
}
