/*
 * Connection modes: a stored profile (0) or a temporary profile (1).
 */
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("F601E1EB-BDCD-11DC-A8A8-001321F1405F")]
    public enum MBN_CONNECTION_MODE
    {
        MBN_CONNECTION_MODE_PROFILE = 0,
        MBN_CONNECTION_MODE_TMP_PROFILE = 1
    }
}
