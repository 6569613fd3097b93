namespace MbnConnection
{
    using System;
    using System.Threading;
    using MbnApi;

    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal abstract class ConnectionState
    {
        /// <summary>
        /// Timer period that keeps an entry action timer from repeating.
        /// </summary>
        protected static readonly TimeSpan NEVER_TIMEOUT = Timeout.InfiniteTimeSpan;

        /// <summary>
        /// Maximum retry count.
        /// </summary>
        protected static readonly int MAXIMUM_RETRY_COUNT = 3;

        /// <summary>
        /// Waiting time before a connection is requested again.
        /// </summary>
        protected static readonly TimeSpan RETRY_INTERVAL = TimeSpan.FromSeconds(1);

        /// <summary>
        /// Executes an entry action.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        internal virtual void ExecEntryAction(ConnectionContext context)
        {
            PutMessage(context, "State: " + this.GetType().Name);
        }

        /// <summary>
        /// Completes a connection.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="requestId">Request ID.</param>
        /// <param name="status">Status code.</param>
        internal virtual void CompleteConnection(ConnectionContext context, uint requestId, int status)
        {
        }

        /// <summary>
        /// Completes a disconnection.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="requestId">Request ID.</param>
        /// <param name="status">Status code.</param>
        internal virtual void CompleteDisconnection(ConnectionContext context, uint requestId, int status)
        {
        }

        /// <summary>
        /// Completes a giving a delay for stabilizing a disconnection.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        internal virtual void CompleteStabilizingDisconnection(ConnectionContext context)
        {
        }

        /// <summary>
        /// Handles an activation state reported by the service; states without an expected
        /// activation state ignore it.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="state">Reported activation state.</param>
        internal virtual void ForceStateTransition(ConnectionContext context, MBN_ACTIVATION_STATE state)
        {
        }

        /// <summary>
        /// Forces the state that the reported activation state stands for, when it is the
        /// expected one.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="state">Reported activation state.</param>
        /// <param name="expectedState">Expected activation state.</param>
        protected void ForceStateTransition(ConnectionContext context, MBN_ACTIVATION_STATE state, MBN_ACTIVATION_STATE expectedState)
        {
            if (state != expectedState)
            {
                return;
            }

            PutMessage(context, "Activation state = " + state.ToString());

            switch (state)
            {
                case MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATING:
                    context.CurrentState = new ConnectionStateConnecting();
                    break;
                case MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATED:
                    context.CurrentState = new ConnectionStateConnected();
                    break;
                case MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATING:
                    context.CurrentState = new ConnectionStateDisconnecting();
                    break;
                case MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATED:
                    context.CurrentState = new ConnectionStateStabilizingDisconnection();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Puts a log message.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="message">Message.</param>
        protected static void PutMessage(ConnectionContext context, string message)
        {
            context.PutMessage(message);
        }
    }
}
