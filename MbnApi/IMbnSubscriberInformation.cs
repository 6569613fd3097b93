namespace MbnApi
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Members keep the native vtable order; TelephoneNumbers, the last one, is not called and not
    /// declared.
    /// </summary>
    [Guid("DCBBBAB6-2002-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnSubscriberInformation
    {
        string SubscriberID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        string SimIccID
        {
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }
}
