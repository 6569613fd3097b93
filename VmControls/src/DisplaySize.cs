using System.Windows;
using System.Windows.Controls;

namespace VmControls
{
	/// <summary>
	/// Display size with a settable width and height. Nothing here checks the values or limits them
	/// to positive numbers.
	/// </summary>
	public class DisplaySize
	{
		public DisplaySize()
		{
		}

		/// <summary>
		/// ディスプレイ幅
		/// </summary>
		public double Width { get; set; }

		/// <summary>
		/// ディスプレイ高さ
		/// </summary>
		public double Height { get; set; }
	}
}
