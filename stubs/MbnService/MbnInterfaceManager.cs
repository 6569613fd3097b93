// Stand-in for the MbnInterfaceManager coclass of the Windows Mobile Broadband service (see
// MbnService.cs): enumerates the one simulated interface.
namespace MbnApi
{
    using System;

    public class MbnInterfaceManager : IMbnInterfaceManager
    {
        public IMbnInterface GetInterface(string interfaceID)
        {
            throw new NotImplementedException();
        }

        public Array GetInterfaces()
        {
            return new IMbnInterface[] { MbnService.Interface };
        }
    }
}
