/*
 * COM interface that finds one interface by its ID, passed as a wide string, or lists all of them
 * as a SAFEARRAY surfaced as System.Array; declaration order fixes vtable slots.
 */
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("DCBBBAB6-201B-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnInterfaceManager
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnInterface GetInterface(
            [In, MarshalAs(UnmanagedType.LPWStr)]
            string interfaceID);

        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN, SafeArrayUserDefinedSubType = typeof(IMbnInterface))]
        Array GetInterfaces();
    }
}
