/*
 * State entered after a disconnection has completed, which decides whether to reconnect or stay
 * disconnected. Its entry action immediately queues the completion step, which either starts a
 * delayed reconnection or clears the request.
 */
namespace MbnConnection
{
    using System.Threading.Tasks;
    using MbnApi;

    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateStabilizingDisconnection : ConnectionState
    {
        /// <summary>
        /// Executes an entry action.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        internal override void ExecEntryAction(ConnectionContext context)
        {
            base.ExecEntryAction(context);

            // The completion runs on a pool thread, so the entry action returns before the state
            // changes again; it goes back through the context rather than calling the override
            // directly.
            Task.Run(() => { context.CompleteStabilizingDisconnection(null); });
        }

        /// <summary>
        /// Completes a giving a delay for stabilizing a disconnection.
        /// </summary>
        /// <param name="context">ConnectionContext.</param>
        internal override void CompleteStabilizingDisconnection(ConnectionContext context)
        {
            bool isRetrying = false;

            // A null request and the empty profile both mean nothing to reconnect, so neither
            // retries.
            if ((context.RequestedProfile != null)
                && (context.RequestedProfile != ConnectionProfile.EmptyProfile))
            {
                // The count is compared before it is incremented: with a limit of 3, counts 0, 1
                // and 2 retry and the fourth pass stops.
                if (context.CurrentRetryCount++ < MAXIMUM_RETRY_COUNT)
                {
                    isRetrying = true;
                }
            }

            if (isRetrying)
            {
                PutMessage(context, "Retry: " + context.CurrentRetryCount.ToString());
                context.CurrentState = new ConnectionStateRequestingConnection(RETRY_INTERVAL);
                return;
            }
            else
            {
                // Clearing the request and the counter lets a later connection request start from
                // zero retries.
                context.RequestedProfile = null;
                context.CurrentRetryCount = 0;
                context.CurrentState = new ConnectionStateDisconnected();
            }
        }
    }
}
