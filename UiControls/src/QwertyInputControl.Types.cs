/*
 * Declares nested types for the partial control: an integer x/y pair and a three-value shift mode.
 */
using System.Windows.Controls;
using System.Windows;
using log4net;
using System.Timers;

namespace UiControls {
	public partial class QwertyInputControl : UserControl {

		public struct POINT {
			public int x;
			public int y;
		}

		/// <summary>
		/// Explicit values let integer casts map 0, 1 and 2 to these modes.
		/// </summary>
		public enum SHIFT_MODE {
			NORMAL = 0,
			ONCE = 1,
			ALWAYS = 2
		}
	}
}
