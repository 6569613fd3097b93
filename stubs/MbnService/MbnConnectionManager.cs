// Stand-in for the MbnConnectionManager coclass of the Windows Mobile Broadband service (see
// MbnService.cs): its connection point registers IMbnConnectionEvents sinks with the service.
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;

    public class MbnConnectionManager : IConnectionPointContainer
    {
        // CONNECT_E_NOCONNECTION
        private const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotImplementedException();
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (riid != typeof(IMbnConnectionEvents).GUID)
            {
                throw new COMException("No connection point for this interface.", CONNECT_E_NOCONNECTION);
            }

            ppCP = new MbnServiceConnectionPoint();
        }
    }
}
