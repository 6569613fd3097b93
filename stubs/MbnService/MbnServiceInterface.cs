// Stand-in for the interface object (IMbnInterface) of the Windows Mobile Broadband service: the
// one simulated modem, always ready (see MbnService.cs).
namespace MbnApi
{
    using System;

    internal class MbnServiceInterface : IMbnInterface
    {
        private readonly MbnServiceConnection connection;

        internal MbnServiceInterface(MbnServiceConnection connection)
        {
            this.connection = connection;
        }

        public string InterfaceID
        {
            get
            {
                return MbnService.INTERFACE_ID;
            }
        }

        public void GetInterfaceCapability()
        {
            throw new NotImplementedException();
        }

        public IMbnSubscriberInformation GetSubscriberInformation()
        {
            return new MbnServiceSubscriberInformation();
        }

        public MBN_READY_STATE GetReadyState()
        {
            // Always initialized here, whereas the real interface reports the modem's actual ready
            // state, for example when no SIM is inserted or the radio is off.
            return MBN_READY_STATE.MBN_READY_STATE_INITIALIZED;
        }

        public bool InEmergencyMode()
        {
            throw new NotImplementedException();
        }

        public void GetHomeProvider()
        {
            throw new NotImplementedException();
        }

        public void GetPreferredProviders()
        {
            throw new NotImplementedException();
        }

        public void SetPreferredProviders()
        {
            throw new NotImplementedException();
        }

        public void GetVisibleProviders()
        {
            throw new NotImplementedException();
        }

        public void ScanNetwork(out uint requestID)
        {
            throw new NotImplementedException();
        }

        public IMbnConnection GetConnection()
        {
            return this.connection;
        }
    }
}
