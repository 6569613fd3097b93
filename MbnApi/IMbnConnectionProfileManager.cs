/*
 * COM interface listing the profiles of one interface; the SAFEARRAY of IUnknown arrives as a
 * System.Array whose elements callers cast to IMbnConnectionProfile.
 */
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("DCBBBAB6-200F-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnConnectionProfileManager
    {
        [return: MarshalAs(UnmanagedType.SafeArray, SafeArraySubType = VarEnum.VT_UNKNOWN, SafeArrayUserDefinedSubType = typeof(IMbnConnectionProfile))]
        Array GetConnectionProfiles(
            [In, MarshalAs(UnmanagedType.Interface)]
            IMbnInterface mbnInterface);
    }
}
