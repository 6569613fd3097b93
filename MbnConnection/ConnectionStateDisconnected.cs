namespace MbnConnection
{
    /// <summary>
    /// ConnectionState.
    /// </summary>
    internal class ConnectionStateDisconnected : ConnectionState
    {
    }
}
