namespace MbnConnection
{
    using System;
    using System.Diagnostics;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using MbnApi;

    /// <summary>
    /// Connects the first mobile broadband interface and reads its connection state.
    /// </summary>
    public class ConnectionInterface
    {
        /// <summary>
        /// Longest time a connection, with its retries, may take.
        /// </summary>
        private static readonly TimeSpan CONNECTION_TIMEOUT = TimeSpan.FromMinutes(2);

        private static readonly ConnectionInterface instance = new ConnectionInterface();

        private IMbnConnection connection;

        private ConnectionContext context;

        private ConnectionInterface()
        {
        }

        public static ConnectionInterface Instance
        {
            get
            {
                return instance;
            }
        }

        /// <summary>
        /// Connects with a temporary profile and waits for the result, retries included.
        /// </summary>
        /// <param name="apn">Access point name.</param>
        /// <param name="username">User name.</param>
        /// <param name="password">Password.</param>
        /// <param name="authProtocol">Authentication protocol.</param>
        /// <returns>True when connected.</returns>
        public bool Connect(string apn, string username, string password, MBN_AUTH_PROTOCOL authProtocol)
        {
            if (!this.Initialize())
            {
                return false;
            }

            this.context.StartConnection(new ConnectionProfile(apn, username, password, authProtocol));
            return this.context.WaitForConnection(CONNECTION_TIMEOUT);
        }

        /// <summary>
        /// Gets the connection status.
        /// </summary>
        /// <param name="isConnected">True when connected.</param>
        /// <param name="profileName">Name of the connected profile.</param>
        /// <returns>False when no interface or service is available.</returns>
        public bool GetStatus(out bool isConnected, out string profileName)
        {
            isConnected = false;
            profileName = null;

            if (!this.Initialize())
            {
                return false;
            }

            try
            {
                MBN_ACTIVATION_STATE state;
                this.connection.GetConnectionState(out state, out profileName);
                isConnected = (state == MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATED);
            }
            catch (COMException)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Gets the first ready interface and its connection, and registers for its connection
        /// events.
        /// </summary>
        /// <returns>False when no interface or service is available.</returns>
        private bool Initialize()
        {
            if (this.context != null)
            {
                return true;
            }

            try
            {
                var interfaceManager = (IMbnInterfaceManager)new MbnInterfaceManager();
                Array interfaces = interfaceManager.GetInterfaces();
                if ((interfaces == null) || (interfaces.Length == 0))
                {
                    return false;
                }

                var mbnInterface = (IMbnInterface)interfaces.GetValue(0);
                if (mbnInterface.GetReadyState() != MBN_READY_STATE.MBN_READY_STATE_INITIALIZED)
                {
                    return false;
                }

                IMbnConnection connection = mbnInterface.GetConnection();
                var context = new ConnectionContext(mbnInterface, connection);
                context.ConnectionLog += (sender, e) => { Trace.WriteLine(e.Message); };

                MBN_ACTIVATION_STATE state;
                string profileName;
                connection.GetConnectionState(out state, out profileName);
                if (state == MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATED)
                {
                    context.CurrentState = new ConnectionStateConnected();
                }
                else
                {
                    context.CurrentState = new ConnectionStateDisconnected();
                }

                var container = (IConnectionPointContainer)new MbnConnectionManager();
                Guid eventsId = typeof(IMbnConnectionEvents).GUID;
                IConnectionPoint connectionPoint;
                container.FindConnectionPoint(ref eventsId, out connectionPoint);
                int cookie;
                connectionPoint.Advise(context, out cookie);

                this.connection = connection;
                this.context = context;
            }
            catch (COMException)
            {
                return false;
            }

            return true;
        }
    }
}
