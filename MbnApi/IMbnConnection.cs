namespace MbnApi
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members keep the native vtable order; the members after GetConnectionState are not called
    /// and not declared.
    /// </summary>
    [Guid("DCBBBAB6-200D-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnConnection
    {
        string ConnectionID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        string InterfaceID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// The result arrives later through IMbnConnectionEvents.OnConnectComplete with the same
        /// request ID.
        /// </summary>
        void Connect(
            [In]
            MBN_CONNECTION_MODE connectionMode,
            [In, MarshalAs(UnmanagedType.LPWStr)]
            string strProfile,
            [Out]
            out uint requestID);

        void Disconnect(
            [Out]
            out uint requestID);

        void GetConnectionState(
            [Out]
            out MBN_ACTIVATION_STATE ConnectionState,
            [Out, MarshalAs(UnmanagedType.BStr)]
            out string ProfileName);
    }
}
