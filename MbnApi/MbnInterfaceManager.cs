namespace MbnApi
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass of the interface manager of the Mobile Broadband service; an instance is used as
    /// IMbnInterfaceManager.
    /// </summary>
    [Guid("BDFEE05B-4418-11DD-90ED-001C257CCFF1")]
    [ComImport]
    public class MbnInterfaceManager
    {
    }
}
