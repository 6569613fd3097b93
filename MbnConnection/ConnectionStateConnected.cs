namespace MbnConnection
{
    using MbnApi;

    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateConnected : ConnectionState
    {
        internal override void ForceStateTransition(ConnectionContext context, MBN_ACTIVATION_STATE state)
        {
            // A dropped connection is stabilized and then retried.
            base.ForceStateTransition(context, state, MBN_ACTIVATION_STATE.MBN_ACTIVATION_STATE_DEACTIVATED);
        }
    }
}
