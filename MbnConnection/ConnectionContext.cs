namespace MbnConnection
{
    using System;
    using System.Runtime.InteropServices;
    using System.Threading;
    using MbnApi;

    /// <summary>
    /// Holds the current connection state and receives the connection events of the service.
    /// Timer, task and service threads all enter through the same lock.
    /// </summary>
    internal class ConnectionContext : IMbnConnectionEvents
    {
        private readonly object syncRoot = new object();

        private readonly IMbnInterface mbnInterface;

        private readonly IMbnConnection connection;

        private ConnectionState currentState;

        private Timer eventTimer;

        /// <summary>
        /// Initializes a new instance of the ConnectionContext class.
        /// </summary>
        /// <param name="mbnInterface">Mobile broadband interface.</param>
        /// <param name="connection">Connection of the interface.</param>
        internal ConnectionContext(IMbnInterface mbnInterface, IMbnConnection connection)
        {
            this.mbnInterface = mbnInterface;
            this.connection = connection;
            this.RequestedProfile = ConnectionProfile.EmptyProfile;
        }

        internal event EventHandler<ConnectionLogEventArgs> ConnectionLog;

        /// <summary>
        /// Gets or sets the current state; setting it stops a pending entry action timer and runs
        /// the entry action of the new state.
        /// </summary>
        internal ConnectionState CurrentState
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.currentState;
                }
            }

            set
            {
                lock (this.syncRoot)
                {
                    this.EventTimer = null;
                    this.currentState = value;
                    value.ExecEntryAction(this);
                    Monitor.PulseAll(this.syncRoot);
                }
            }
        }

        /// <summary>
        /// Gets or sets the entry action timer; a replaced timer is disposed.
        /// </summary>
        internal Timer EventTimer
        {
            get
            {
                lock (this.syncRoot)
                {
                    return this.eventTimer;
                }
            }

            set
            {
                lock (this.syncRoot)
                {
                    if (this.eventTimer != null)
                    {
                        this.eventTimer.Dispose();
                    }

                    this.eventTimer = value;
                }
            }
        }

        internal ConnectionProfile RequestedProfile { get; set; }

        internal int CurrentRetryCount { get; set; }

        /// <summary>
        /// Starts a connection with a profile, after a disconnection when connected.
        /// </summary>
        /// <param name="profile">Requested profile.</param>
        internal void StartConnection(ConnectionProfile profile)
        {
            lock (this.syncRoot)
            {
                this.RequestedProfile = profile;
                this.CurrentRetryCount = 0;

                if (this.currentState is ConnectionStateConnected)
                {
                    this.CurrentState = new ConnectionStateRequestingDisconnection(TimeSpan.Zero);
                }
                else
                {
                    this.CurrentState = new ConnectionStateRequestingConnection(TimeSpan.Zero);
                }
            }
        }

        /// <summary>
        /// Waits until the state machine settles in the connected or disconnected state.
        /// </summary>
        /// <param name="timeout">Timeout.</param>
        /// <returns>True when connected.</returns>
        internal bool WaitForConnection(TimeSpan timeout)
        {
            DateTime limit = DateTime.UtcNow + timeout;

            lock (this.syncRoot)
            {
                while (!(this.currentState is ConnectionStateConnected) && !(this.currentState is ConnectionStateDisconnected))
                {
                    TimeSpan remaining = limit - DateTime.UtcNow;
                    if ((remaining <= TimeSpan.Zero) || !Monitor.Wait(this.syncRoot, remaining))
                    {
                        this.PutMessage("Timed out");
                        return false;
                    }
                }

                return this.currentState is ConnectionStateConnected;
            }
        }

        /// <summary>
        /// Requests a connection with the requested profile.
        /// </summary>
        internal void RequestConnection()
        {
            lock (this.syncRoot)
            {
                // A timer that fired after its state was left does nothing.
                if (!(this.currentState is ConnectionStateRequestingConnection))
                {
                    return;
                }

                uint requestId;
                try
                {
                    string profileXml = this.RequestedProfile.GetProfileXmlData(this.mbnInterface.GetSubscriberInformation());
                    this.connection.Connect(MBN_CONNECTION_MODE.MBN_CONNECTION_MODE_TMP_PROFILE, profileXml, out requestId);
                }
                catch (COMException e)
                {
                    this.PutMessage("Connect: 0x" + e.HResult.ToString("X8"));
                    this.CurrentState = new ConnectionStateStabilizingDisconnection();
                    return;
                }

                this.PutMessage("Request ID = " + requestId.ToString());
                this.CurrentState = new ConnectionStateConnecting();
            }
        }

        /// <summary>
        /// Requests a disconnection.
        /// </summary>
        internal void RequestDisconnection()
        {
            lock (this.syncRoot)
            {
                // A timer that fired after its state was left does nothing.
                if (!(this.currentState is ConnectionStateRequestingDisconnection))
                {
                    return;
                }

                uint requestId;
                try
                {
                    this.connection.Disconnect(out requestId);
                }
                catch (COMException e)
                {
                    this.PutMessage("Disconnect: 0x" + e.HResult.ToString("X8"));
                    this.CurrentState = new ConnectionStateStabilizingDisconnection();
                    return;
                }

                this.PutMessage("Request ID = " + requestId.ToString());
                this.CurrentState = new ConnectionStateDisconnecting();
            }
        }

        /// <summary>
        /// Completes a giving a delay for stabilizing a disconnection.
        /// </summary>
        /// <param name="state">Not used.</param>
        internal void CompleteStabilizingDisconnection(object state)
        {
            lock (this.syncRoot)
            {
                this.currentState.CompleteStabilizingDisconnection(this);
            }
        }

        /// <summary>
        /// Puts a log message.
        /// </summary>
        /// <param name="message">Message.</param>
        internal void PutMessage(string message)
        {
            EventHandler<ConnectionLogEventArgs> handler = this.ConnectionLog;
            if (handler != null)
            {
                handler(this, new ConnectionLogEventArgs(message));
            }
        }

        public void OnConnectComplete(IMbnConnection newConnection, uint requestID, int status)
        {
            lock (this.syncRoot)
            {
                this.currentState.CompleteConnection(this, requestID, status);
            }
        }

        public void OnDisconnectComplete(IMbnConnection newConnection, uint requestID, int status)
        {
            lock (this.syncRoot)
            {
                this.currentState.CompleteDisconnection(this, requestID, status);
            }
        }

        public void OnConnectStateChange(IMbnConnection newConnection)
        {
            MBN_ACTIVATION_STATE state;
            string profileName;
            newConnection.GetConnectionState(out state, out profileName);

            lock (this.syncRoot)
            {
                this.currentState.ForceStateTransition(this, state);
            }
        }

        public void OnVoiceCallStateChange(IMbnConnection newConnection)
        {
        }
    }
}
