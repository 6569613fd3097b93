using System;
using System.Collections.Generic;
using System.Linq;
using IcsMgr;
using VirtualRouter.Wlan;

namespace VirtualRouterHost
{
	/// <summary>
	/// Hosts the soft AP in this process: hosted network settings through WlanManager and
	/// Internet Connection Sharing through IcsManager. Failures are returned as false.
	/// </summary>
	public class VirtualRouterHost
	{
		// Also keeps the hosted network started by Start running while this object lives.
		private readonly WlanManager mWlanManager = new WlanManager();

		/// <summary>
		/// Allows the hosted network; a failure shows in the calls that follow.
		/// </summary>
		public void setNetworkEnable()
		{
			try
			{
				mWlanManager.SetEnable(true);
			}
			catch
			{
			}
		}

		public bool SetConnectionSettings(string ssid, int maxNumberOfPeers)
		{
			try
			{
				mWlanManager.SetConnectionSettings(ssid, maxNumberOfPeers);
			}
			catch
			{
				return false;
			}
			return true;
		}

		public bool SetPassword(string password)
		{
			try
			{
				mWlanManager.SetSecondaryKey(password);
			}
			catch
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Connected network connections that can be shared; empty when ICS cannot be reached.
		/// </summary>
		public IEnumerable<SharableConnection> GetSharableConnections()
		{
			try
			{
				return new IcsManager().Connections.Where(c => c.IsConnected).Select(c => new SharableConnection(c)).ToList();
			}
			catch
			{
				return new List<SharableConnection>();
			}
		}

		public bool isHostedNetworkStateIdle()
		{
			try
			{
				return mWlanManager.isHostedNetworkStateIdle;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Starts the hosted network and, with useIcs, shares sharedConnection to its adapter.
		/// </summary>
		public bool Start(bool useIcs, SharableConnection sharedConnection)
		{
			try
			{
				mWlanManager.StartHostedNetwork();
				if (useIcs)
				{
					new IcsManager().EnableIcs(sharedConnection.Guid, mWlanManager.HostedNetworkInterfaceGuid);
				}
			}
			catch
			{
				return false;
			}
			return true;
		}
	}
}
