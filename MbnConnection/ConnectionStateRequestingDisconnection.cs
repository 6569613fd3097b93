namespace MbnConnection
{
    using System;
    using System.Threading;
    using MbnApi;

    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateRequestingDisconnection : ConnectionState
    {
        /// <summary>
        /// Entry action interval.
        /// </summary>
        private TimeSpan entryActionInterval = TimeSpan.Zero;

        /// <summary>
        /// Initializes a new instance of the ConnectionStateRequestingDisconnection class.
        /// </summary>
        /// <param name="interval">Entry action interval.</param>
        internal ConnectionStateRequestingDisconnection(TimeSpan interval)
        {
            // Zero and negative intervals are ignored, so the field stays at TimeSpan.Zero and the
            // request fires immediately on entry.
            if (TimeSpan.Zero < interval)
            {
                this.entryActionInterval = interval;
            }
        }

        /// <summary>
        /// Executes an entry action.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        internal override void ExecEntryAction(ConnectionContext context)
        {
            base.ExecEntryAction(context);

            PutMessage(context, "Waiting time = " + this.entryActionInterval.ToString());

            // One-shot timer: the disconnection request runs on a thread-pool thread after the
            // interval, and the NEVER_TIMEOUT period keeps it from repeating.
            context.EventTimer = new Timer((state) => { context.RequestDisconnection(); }, null, this.entryActionInterval, NEVER_TIMEOUT);
        }

        internal override void ForceStateTransition(ConnectionContext context, MBN_ACTIVATION_STATE state)
        {
            // Transitions forced from here are checked against the deactivating activation state.
            base.ForceStateTransition(context, state, MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATING);
        }
    }
}
