/*
 * COM interface that returns a connection profile's XML, marshaled from a BSTR into a string.
 */
namespace MbnApi
{
    using System.Runtime.InteropServices;

    [Guid("DCBBBAB6-2010-4BBB-AAEE-338E368AF6FA")]
    [ComImport]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IMbnConnectionProfile
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        string GetProfileXmlData();
        
    }
}
