namespace MbnApi
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// Coclass of the connection manager of the Mobile Broadband service; its connection point
    /// container delivers IMbnConnectionEvents.
    /// </summary>
    [Guid("BDFEE05C-4418-11DD-90ED-001C257CCFF1")]
    [ComImport]
    public class MbnConnectionManager
    {
    }
}
