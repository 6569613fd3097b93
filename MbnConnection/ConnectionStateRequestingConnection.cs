namespace MbnConnection
{
    using System;
    using System.Threading;
    using MbnApi;

    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateRequestingConnection : ConnectionState
    {
        /// <summary>
        /// Entry action interval.
        /// </summary>
        private TimeSpan entryActionInterval = TimeSpan.Zero;

        /// <summary>
        /// Initializes a new instance of the ConnectionStateRequestingConnection class.
        /// </summary>
        /// <param name="interval">Entry action interval.</param>
        internal ConnectionStateRequestingConnection(TimeSpan interval)
        {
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

            context.EventTimer = new Timer((state) => { context.RequestConnection(); }, null, this.entryActionInterval, NEVER_TIMEOUT);
        }

        internal override void ForceStateTransition(ConnectionContext context, MBN_ACTIVATION_STATE state)
        {
            base.ForceStateTransition(context, state, MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_ACTIVATING);
        }
    }
}
