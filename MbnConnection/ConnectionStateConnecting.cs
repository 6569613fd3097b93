namespace MbnConnection
{
    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateConnecting : ConnectionState
    {
        /// <summary>
        /// Completes a connection.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        /// <param name="requestId">Request ID.</param>
        /// <param name="status">Status code.</param>
        internal override void CompleteConnection(ConnectionContext context, uint requestId, int status)
        {
            if ((HRESULT)(uint)status == HRESULT.S_OK)
            {
                context.CurrentState = new ConnectionStateConnected();
                return;
            }

            // A failed connection goes on like a dropped one, so the retry rule applies.
            PutMessage(context, "Connection failed: 0x" + status.ToString("X8"));
            context.CurrentState = new ConnectionStateStabilizingDisconnection();
        }
    }
}
