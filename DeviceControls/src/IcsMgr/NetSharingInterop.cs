using System;
using System.Runtime.InteropServices;

namespace IcsMgr
{
	// Internet Connection Sharing COM interfaces (netcon.h), declared in vtable order up to the
	// last member used. HNetCfg.HNetShare implements INetSharingManager.

	[ComImport]
	[Guid("C08956A1-1CD3-11D1-B1C5-00805FC1270E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	internal interface INetConnection
	{
	}

	[ComImport]
	[Guid("F4277C95-CE5B-463D-8167-5662D9BCAA72")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface INetConnectionProps
	{
		string Guid { [return: MarshalAs(UnmanagedType.BStr)] get; }
		string Name { [return: MarshalAs(UnmanagedType.BStr)] get; }
		string DeviceName { [return: MarshalAs(UnmanagedType.BStr)] get; }
		NETCON_STATUS Status { get; }
	}

	internal enum NETCON_STATUS
	{
		NCS_DISCONNECTED = 0,
		NCS_CONNECTING,
		NCS_CONNECTED
	}

	internal enum SHARINGCONNECTIONTYPE
	{
		ICSSHARINGTYPE_PUBLIC = 0,
		ICSSHARINGTYPE_PRIVATE
	}

	[ComImport]
	[Guid("C08956B6-1CD3-11D1-B1C5-00805FC1270E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface INetSharingConfiguration
	{
		bool SharingEnabled { [return: MarshalAs(UnmanagedType.VariantBool)] get; }
		SHARINGCONNECTIONTYPE SharingConnectionType { get; }
		void DisableSharing();
		void EnableSharing(SHARINGCONNECTIONTYPE type);
	}

	[ComImport]
	[Guid("33C4643C-7811-46FA-A89A-768597BD7223")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface INetSharingEveryConnectionCollection
	{
		// IEnumVARIANT of INetConnection
		object _NewEnum { [return: MarshalAs(UnmanagedType.IUnknown)] get; }
	}

	[ComImport]
	[Guid("C08956B7-1CD3-11D1-B1C5-00805FC1270E")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	internal interface INetSharingManager
	{
		bool SharingInstalled { [return: MarshalAs(UnmanagedType.VariantBool)] get; }
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_EnumPublicConnections(int flags);
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object get_EnumPrivateConnections(int flags);
		INetSharingConfiguration get_INetSharingConfigurationForINetConnection(INetConnection connection);
		INetSharingEveryConnectionCollection EnumEveryConnection { get; }
		INetConnectionProps get_NetConnectionProps(INetConnection connection);
	}
}
