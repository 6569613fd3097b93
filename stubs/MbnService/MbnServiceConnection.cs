// Stand-in for the connection object (IMbnConnection) of the Windows Mobile Broadband service:
// requests go to the simulated service, results come back through the event sinks (see
// MbnService.cs).
namespace MbnApi
{
    internal class MbnServiceConnection : IMbnConnection
    {
        public string ConnectionID
        {
            get
            {
                return MbnService.INTERFACE_ID;
            }
        }

        public string InterfaceID
        {
            get
            {
                return MbnService.INTERFACE_ID;
            }
        }

        public void Connect(MBN_CONNECTION_MODE connectionMode, string strProfile, out uint requestID)
        {
            requestID = MbnService.Connect(connectionMode, strProfile);
        }

        public void Disconnect(out uint requestID)
        {
            requestID = MbnService.Disconnect();
        }

        public void GetConnectionState(out MBN_ACTIVATION_STATE ConnectionState, out string ProfileName)
        {
            MbnService.GetConnectionState(out ConnectionState, out ProfileName);
        }
    }
}
