namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order mirrors the native interface; inserting a method shifts every later slot.
    /// </summary>
    [Guid("DCBBBAB6-2001-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [TypeIdentifier]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnInterface
    {
        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnSubscriberInformation GetSubscriberInformation();

        MBN_READY_STATE GetReadyState();

        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnConnection GetConnection();
    }
}
