using System;
using System.Collections.Generic;
using System.Runtime.InteropServices.ComTypes;

namespace IcsMgr
{
	/// <summary>
	/// Internet Connection Sharing through the HNetCfg.HNetShare COM object.
	/// </summary>
	public class IcsManager
	{
		private static readonly Guid CLSID_HNetShare = new Guid("5C63C1AD-3956-4FF8-8486-40034758315B");

		private readonly INetSharingManager mSharingManager;

		public IcsManager()
		{
			mSharingManager = (INetSharingManager)Activator.CreateInstance(Type.GetTypeFromCLSID(CLSID_HNetShare, true));
		}

		/// <summary>
		/// Every network connection, read afresh on each call.
		/// </summary>
		public List<IcsConnection> Connections
		{
			get
			{
				List<IcsConnection> list = new List<IcsConnection>();
				IEnumVARIANT e = (IEnumVARIANT)mSharingManager.EnumEveryConnection._NewEnum;
				object[] item = new object[1];
				while (e.Next(1, item, IntPtr.Zero) == 0)
				{
					INetConnection connection = (INetConnection)item[0];
					list.Add(new IcsConnection(mSharingManager.get_NetConnectionProps(connection),
						mSharingManager.get_INetSharingConfigurationForINetConnection(connection)));
				}
				return list;
			}
		}

		/// <summary>
		/// Shares publicGuid's connection to privateGuid's. ICS allows one pair only, so sharing is
		/// first turned off wherever it is on.
		/// </summary>
		public void EnableIcs(Guid publicGuid, Guid privateGuid)
		{
			IcsConnection publicConnection = null;
			IcsConnection privateConnection = null;
			foreach (IcsConnection connection in Connections)
			{
				if (connection.Configuration.SharingEnabled)
				{
					connection.Configuration.DisableSharing();
				}
				if (connection.Guid == publicGuid)
				{
					publicConnection = connection;
				}
				else if (connection.Guid == privateGuid)
				{
					privateConnection = connection;
				}
			}
			if (publicConnection == null || privateConnection == null)
			{
				throw new ArgumentException("Connection not found");
			}

			publicConnection.Configuration.EnableSharing(SHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PUBLIC);
			privateConnection.Configuration.EnableSharing(SHARINGCONNECTIONTYPE.ICSSHARINGTYPE_PRIVATE);
		}
	}
}
