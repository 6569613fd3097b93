/*
 * Activation states of a connection; the explicit numbers cross the COM boundary, so they must
 * stay unchanged.
 */
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;
    
    [Guid("EFB7C00D-BDCD-11DC-A8A8-001321F1405F")]
    public enum MBN_ACTIVATION_STATE
    {
        MBN_ACTIVATION_STATE_NONE = 0,
        MBN_ACTIVATION_STATE_ACTIVATED = 1,
        MBN_ACTIVATION_STATE_ACTIVATING = 2,
        MBN_ACTIVATION_STATE_DEACTIVATED = 3,
        MBN_ACTIVATION_STATE_DEACTIVATING = 4
    }
}
