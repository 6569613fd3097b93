// Stand-in for the IMbnConnectionEvents connection point of the Windows Mobile Broadband
// service's connection manager (see MbnService.cs).
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices.ComTypes;

    internal class MbnServiceConnectionPoint : IConnectionPoint
    {
        public void Advise(object pUnkSink, out int pdwCookie)
        {
            pdwCookie = MbnService.Advise((IMbnConnectionEvents)pUnkSink);
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            throw new NotImplementedException();
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            throw new NotImplementedException();
        }

        public void Unadvise(int dwCookie)
        {
            // The real connection point drops the sink with this cookie; this stub throws instead.
            throw new NotImplementedException();
        }
    }
}
