/*
 * COM callback interface, based on IUnknown, through which connection operations report back:
 * connect and disconnect completions carry the connection, a request ID and an HRESULT status
 * marshaled as an int, and state changes carry only the connection. Declaration order sets the
 * vtable slots, so methods must not be reordered.
 */
namespace MbnApi
{
    using System.Runtime.InteropServices;

    [Guid("DCBBBAB6-200E-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnConnectionEvents
    {
        void OnConnectComplete(
            [In, MarshalAs(UnmanagedType.Interface)]
            IMbnConnection newConnection,
            [In]
            uint requestID,
            [In, MarshalAs(UnmanagedType.Error)]
            int status);

        void OnDisconnectComplete(
            [In, MarshalAs(UnmanagedType.Interface)]
            IMbnConnection newConnection, 
            [In] 
            uint requestID, 
            [In, MarshalAs(UnmanagedType.Error)] 
            int status);

        void OnConnectStateChange(
            [In, MarshalAs(UnmanagedType.Interface)]
	        IMbnConnection newConnection);

        void OnVoiceCallStateChange(
            [In, MarshalAs(UnmanagedType.Interface)]
	        IMbnConnection newConnection);
    }
}
