namespace VmControls
{
	/// <summary>
	/// Pairs a CPU state ID with the name shown for it.
	/// </summary>
	public class CpuStatusData
	{
		/// <summary>
		/// CPU動作状態ID
		/// </summary>
		public int CpuStatusId { get; set; }
		/// <summary>
		/// CPU動作状態名
		/// </summary>
		public string CpuStatusName { get; set; }
	}
}
