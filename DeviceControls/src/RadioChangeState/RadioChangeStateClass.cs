/*
 * Declares the entry points of the native RadioChangeState.dll that read and set the state of the
 * wireless LAN and NFC radios, passing states as plain ints. The getters take no arguments and
 * return an int; the setters take an int and return nothing.
 */
namespace RadioChangeState
{
	class RadioChangeStateClass
	{
		/// <summary>
		/// Names the radio states 0 through 6 in declared order, from DRS_RADIO_ON as 0 to
		/// DRS_HW_RADIO_OFF_UNCONTROLLABLE as 6.
		/// </summary>
		public enum DEVICE_RADIO_STATE
		{
			DRS_RADIO_ON = 0,
			DRS_SW_RADIO_OFF,
			DRS_HW_RADIO_OFF,
			DRS_SW_HW_RADIO_OFF,
			DRS_HW_RADIO_ON_UNCONTROLLABLE,
			DRS_RADIO_INVALID,
			DRS_HW_RADIO_OFF_UNCONTROLLABLE
		};

		[System.Runtime.InteropServices.DllImport("RadioChangeState.dll", EntryPoint = "getWlanState", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
		public static extern int getWlanState();

		[System.Runtime.InteropServices.DllImport("RadioChangeState.dll", EntryPoint = "setWlanState", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void setWlanState(int state);

		[System.Runtime.InteropServices.DllImport("RadioChangeState.dll", EntryPoint = "getNfcState", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true)]
		public static extern int getNfcState();

		[System.Runtime.InteropServices.DllImport("RadioChangeState.dll", EntryPoint = "setNfcState", CharSet = System.Runtime.InteropServices.CharSet.Unicode, SetLastError = true, CallingConvention = System.Runtime.InteropServices.CallingConvention.Cdecl)]
		public static extern void setNfcState(int state);
	}
}
