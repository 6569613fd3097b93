/*
 * Device ready states, as returned by IMbnInterface.GetReadyState; the values are numeric codes
 * exchanged with COM, so renumbering would misread them.
 */
namespace MbnApi
{
    using System;
    using System.Runtime.InteropServices;

    [Guid("DCBBBAB6-6003-4BBB-AAEE-338E368AF6FA")]
    public enum MBN_READY_STATE
    {
        MBN_READY_STATE_OFF = 0,
        MBN_READY_STATE_INITIALIZED = 1,
        MBN_READY_STATE_SIM_NOT_INSERTED = 2,
        MBN_READY_STATE_BAD_SIM = 3,
        MBN_READY_STATE_FAILURE = 4,
        MBN_READY_STATE_NOT_ACTIVATED = 5,
        MBN_READY_STATE_DEVICE_LOCKED = 6,
        MBN_READY_STATE_DEVICE_BLOCKED = 7
    }
}
