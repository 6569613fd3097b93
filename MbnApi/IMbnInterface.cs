namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Member order mirrors the native interface; inserting a method shifts every later slot.
    /// </summary>
    [Guid("DCBBBAB6-2001-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnInterface
    {
        string InterfaceID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        // Not called; declared without its MBN_INTERFACE_CAPS result only to hold its slot.
        void GetInterfaceCapability();

        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnSubscriberInformation GetSubscriberInformation();

        MBN_READY_STATE GetReadyState();

        [return: MarshalAs(UnmanagedType.VariantBool)]
        bool InEmergencyMode();

        // Not called; the four provider members are declared without their MBN_PROVIDER
        // parameters only to hold their slots.
        void GetHomeProvider();

        void GetPreferredProviders();

        void SetPreferredProviders();

        void GetVisibleProviders();

        void ScanNetwork(
            [Out]
            out uint requestID);

        [return: MarshalAs(UnmanagedType.Interface)]
        IMbnConnection GetConnection();
    }
}
