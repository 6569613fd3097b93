// Stand-in for the Windows Mobile Broadband service (WwanSvc) and its modem, used off Windows in
// place of the service's COM objects. One interface with a SIM that is always ready; the simulated
// network accepts the APNs listed in the MBN_STUB_ACCEPTED_APNS environment variable (comma
// separated, default "internet") and rejects others with an error status. The activation state and
// the connected profile name are kept between runs in MbnServiceStub.state in the temp folder.
// Results arrive asynchronously through the registered IMbnConnectionEvents sinks.
namespace MbnApi
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Threading.Tasks;
    using System.Xml;
    using System.Xml.Linq;

    internal static class MbnService
    {
        internal const string ACCEPTED_APNS_VARIABLE = "MBN_STUB_ACCEPTED_APNS";

        internal const string DEFAULT_ACCEPTED_APNS = "internet";

        internal const string INTERFACE_ID = "{3D4C1A52-8E47-4C1B-9B0E-2F5D6A7C8B90}";

        // Identity of the simulated SIM (test network MCC 001, MNC 01).
        internal const string SUBSCRIBER_ID = "001010123456789";

        internal const string SIM_ICC_ID = "8900101234567890123";

        private const string STATE_FILE_NAME = "MbnServiceStub.state";

        private const int S_OK = 0;

        private const int E_INVALIDARG = unchecked((int)0x80070057);

        // HRESULT_FROM_WIN32(ERROR_NOT_FOUND): no stored profile of that name.
        private const int E_NOT_FOUND = unchecked((int)0x80070490);

        private const int E_MBN_CONTEXT_NOT_ACTIVATED = unchecked((int)0x80548201);

        private static readonly XNamespace PROFILE_NAMESPACE = "http://www.microsoft.com/networking/WWAN/profile/v1";

        private static readonly object syncRoot = new object();

        private static readonly Dictionary<int, IMbnConnectionEvents> sinks = new Dictionary<int, IMbnConnectionEvents>();

        private static readonly MbnServiceConnection connection = new MbnServiceConnection();

        private static readonly MbnServiceInterface mbnInterface = new MbnServiceInterface(connection);

        private static int lastCookie;

        private static int lastRequestId;

        internal static MbnServiceInterface Interface
        {
            get
            {
                return mbnInterface;
            }
        }

        internal static int Advise(IMbnConnectionEvents sink)
        {
            lock (syncRoot)
            {
                int cookie = ++lastCookie;
                sinks.Add(cookie, sink);
                return cookie;
            }
        }

        internal static uint Connect(MBN_CONNECTION_MODE connectionMode, string strProfile)
        {
            string apn = null;
            string profileName = null;
            if (connectionMode == MBN_CONNECTION_MODE.MBN_CONNECTION_MODE_TMP_PROFILE)
            {
                try
                {
                    XElement profile = XElement.Parse(strProfile);
                    // Only the profile's Name and Context/AccessString are read; any user name,
                    // password or authentication protocol in the profile is ignored, so every
                    // credential connects, whereas the real service passes them to the network.
                    profileName = (string)profile.Element(PROFILE_NAMESPACE + "Name");
                    apn = (string)profile.Element(PROFILE_NAMESPACE + "Context")?.Element(PROFILE_NAMESPACE + "AccessString");
                }
                catch (XmlException)
                {
                    throw new COMException("Invalid profile XML.", E_INVALIDARG);
                }

                if (string.IsNullOrEmpty(profileName) || string.IsNullOrEmpty(apn))
                {
                    throw new COMException("Profile without Name or AccessString.", E_INVALIDARG);
                }
            }

            uint requestId = (uint)Interlocked.Increment(ref lastRequestId);

            Task.Run(() =>
            {
                int status;
                bool changed = false;
                lock (syncRoot)
                {
                    if (apn == null)
                    {
                        // The stand-in keeps no stored profiles.
                        status = E_NOT_FOUND;
                    }
                    else if (GetAcceptedApns().Contains(apn, StringComparer.OrdinalIgnoreCase))
                    {
                        status = S_OK;
                        changed = WriteState(MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATED, profileName);
                    }
                    else
                    {
                        status = E_MBN_CONTEXT_NOT_ACTIVATED;
                    }
                }

                foreach (IMbnConnectionEvents sink in GetSinks())
                {
                    if (changed)
                    {
                        sink.OnConnectStateChange(connection);
                    }

                    sink.OnConnectComplete(connection, requestId, status);
                }
            });

            return requestId;
        }

        internal static uint Disconnect()
        {
            uint requestId = (uint)Interlocked.Increment(ref lastRequestId);

            Task.Run(() =>
            {
                int status;
                bool changed;
                lock (syncRoot)
                {
                    MBN_ACTIVATION_STATE state;
                    string profileName;
                    ReadState(out state, out profileName);
                    changed = (state == MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATED)
                        && WriteState(MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATED, string.Empty);
                    status = changed ? S_OK : E_MBN_CONTEXT_NOT_ACTIVATED;
                }

                foreach (IMbnConnectionEvents sink in GetSinks())
                {
                    if (changed)
                    {
                        sink.OnConnectStateChange(connection);
                    }

                    sink.OnDisconnectComplete(connection, requestId, status);
                }
            });

            return requestId;
        }

        internal static void GetConnectionState(out MBN_ACTIVATION_STATE state, out string profileName)
        {
            lock (syncRoot)
            {
                ReadState(out state, out profileName);
            }
        }

        private static IMbnConnectionEvents[] GetSinks()
        {
            lock (syncRoot)
            {
                return sinks.Values.ToArray();
            }
        }

        private static string[] GetAcceptedApns()
        {
            string setting = Environment.GetEnvironmentVariable(ACCEPTED_APNS_VARIABLE);
            if (string.IsNullOrWhiteSpace(setting))
            {
                setting = DEFAULT_ACCEPTED_APNS;
            }

            return setting.Split(',').Select(s => s.Trim()).Where(s => s.Length != 0).ToArray();
        }

        private static string GetStateFilePath()
        {
            return Path.Combine(Path.GetTempPath(), STATE_FILE_NAME);
        }

        private static void ReadState(out MBN_ACTIVATION_STATE state, out string profileName)
        {
            state = MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATED;
            profileName = string.Empty;

            string path = GetStateFilePath();
            if (!File.Exists(path))
            {
                return;
            }

            string[] lines = File.ReadAllLines(path);
            if ((lines.Length == 2) && Enum.TryParse(lines[0], out state))
            {
                profileName = lines[1];
            }
            else
            {
                state = MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATED;
            }
        }

        /// <summary>
        /// Writes the state and tells whether the activation state changed.
        /// </summary>
        private static bool WriteState(MBN_ACTIVATION_STATE state, string profileName)
        {
            MBN_ACTIVATION_STATE oldState;
            string oldProfileName;
            ReadState(out oldState, out oldProfileName);

            File.WriteAllLines(GetStateFilePath(), new string[] { state.ToString(), profileName });
            return oldState != state;
        }
    }
}
