/*
 * Authentication protocols; Program.GetAuthProtocol maps argument text to these, falling back to
 * NONE (0).
 */
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("E24B42EF-BDCD-11DC-A8A8-001321F1405F")]
    public enum MBN_AUTH_PROTOCOL
    {
        MBN_AUTH_PROTOCOL_NONE = 0,
        MBN_AUTH_PROTOCOL_PAP = 1,
        MBN_AUTH_PROTOCOL_CHAP = 2,
        MBN_AUTH_PROTOCOL_MSCHAPV2 = 3
    }
}
