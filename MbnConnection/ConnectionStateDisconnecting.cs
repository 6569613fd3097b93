namespace MbnConnection
{
    using MbnApi;

    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateDisconnecting : ConnectionState
    {
        /// <summary>
        /// Completes a disconnection.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="requestId">Request ID.</param>
        /// <param name="status">Status code.</param>
        internal override void CompleteDisconnection(ConnectionContext context, uint requestId, int status)
        {
            // The request ID and status are not examined, so a failed disconnection also moves on
            // to stabilizing.
            context.CurrentState = new ConnectionStateStabilizingDisconnection();
        }
    }
}
