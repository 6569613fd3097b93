using System;

namespace IcsMgr
{
	/// <summary>
	/// One network connection as Internet Connection Sharing sees it.
	/// </summary>
	public class IcsConnection
	{
		internal IcsConnection(INetConnectionProps props, INetSharingConfiguration configuration)
		{
			Name = props.Name;
			DeviceName = props.DeviceName;
			Guid = new Guid(props.Guid);
			IsConnected = props.Status == NETCON_STATUS.NCS_CONNECTED;
			Configuration = configuration;
		}

		public string Name { get; private set; }

		public string DeviceName { get; private set; }

		public Guid Guid { get; private set; }

		public bool IsConnected { get; private set; }

		internal INetSharingConfiguration Configuration { get; private set; }
	}
}
