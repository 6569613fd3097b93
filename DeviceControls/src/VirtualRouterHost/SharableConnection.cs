/*
 * Carries one shareable connection's name, device name and GUID as a WCF data contract, copying
 * them from an IcsConnection; the empty constructor leaves all three unset.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Net.Sockets;
using System.Net.NetworkInformation;
using System.Management;
using System.Runtime.Serialization;
using VmControls;
using IcsMgr;

namespace VirtualRouterHost
{
	[DataContract]
	public class SharableConnection
	{
		public SharableConnection()
		{
		}
		public SharableConnection(IcsConnection conn)
		{
			Name = conn.Name;
			DeviceName = conn.DeviceName;
			Guid = conn.Guid;
		}

		[DataMember]
		public string Name { get; set; }

		[DataMember]
		public string DeviceName { get; set; }

		[DataMember]
		public Guid Guid { get; set; }
	}
}
